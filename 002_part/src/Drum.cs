/*
 * A zombie that walks its row, stops at the first plant it touches there, and hits it repeatedly
 * with a pause of _interval seconds between attacks. Update counts the pause. The animation's
 * attack-end event resets the timer and decides whether to walk on. The trigger handler picks the
 * target and starts the first attack at once.
 */
using UnityEngine;

public class Drum : LongZhuZombies
{
    private bool _attackFlag;
    private float timer;
    protected override void Start()
    {
        base.Start();
        _event.OnIdleStart += () =>
        {
            _img.sortingLayerName = layer;
            speed = 0;
        };

        _event.OnIdleEnd += () =>
        {
            speed = continueSpeed;
        };

        _event.OnDieStart += () =>
        {
            _img.sortingLayerName = layer;
        };

        _event.OnAttackStart += () =>
        {
            _img.sortingLayerName = "PlantBullet";
        };

        _event.OnAttackEnd += () =>
        {
            timer = 0;
            myAnimator.SetBool("Attack", false);
            // Walking resumes only when the target is gone or dead; otherwise Update starts the
            // next strike after the pause.
            if (plant == null || plant.bloodVolume <= 0)
            {
                myAnimator.SetBool("Walk", true);
            }

            _attackFlag = false;
        };
    }

    protected override void Update()
    {

        base.Update();
        // The timer runs only while standing at a plant with no attack playing. Walking or
        // mid-attack frames leave it untouched.
        if (_attackFlag || !plant || myAnimator.GetBool("Walk"))
            return;
        // With the default 2 second interval, the next attack starts on the first frame after the
        // summed deltaTime since the last attack end reaches 2.
        if (timer >= _interval)
        {
            myAnimator.SetBool("Attack", true);
            _attackFlag = true;
        }

        timer += Time.deltaTime;
    }

    public override void attack()
    {
        if (plant)
        {
            plant.beAttacked(attackPower, "beEated");
        }
    }


    protected override void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "GameOverLine")
        {
            GameManagement.Instance.gameOver();
        }
        else
        {
            if (collision.isTrigger || plant)
                return;
            if (collision.tag == "Plant" && collision.GetComponent<Plant>().row == pos_row
                && !myAnimator.GetBool("Attack"))
            {
                myAnimator.SetBool("Walk", false);
                myAnimator.SetBool("Attack", true);
                _shadow.SetActive(false);
                plant = collision.GetComponent<Plant>();
            }
        }
    }

    public override void beAttacked(int hurt)
    {
        base.beAttacked(hurt);
        StartCoroutine(BeHitEffect());
    }
}
