/*
 * A zombie that walks its row, latches onto the first living plant it touches in that row, strikes
 * it once and then removes itself. The relay's animation events switch its sorting layer and
 * speed, and the end of its attack destroys the object.
 */
using UnityEngine;
public class Cymbal : LongZhuZombies
{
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
            _collider.enabled = false;
            ZombieManagement.Instance?.minusZombieNumAll(this);
            Destroy(gameObject);
        };

        
        // Removes the relay hookup made in the base Awake, so the sound plays from attack() at the
        // hit instead of at attack start.
        _event.OnAttackStart -= audioSource.Play;
    }

    public override void attack()
    {
        if (plant)
        {
            plant.beAttacked(attackPower, "beEated");
        }
        audioSource.Play();
    }


    protected override void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "GameOverLine")
        {
            GameManagement.Instance.gameOver();
        }
        else
        {
            // Once a plant is locked in, any further contacts are ignored.
            if (collision.isTrigger || plant)
            {
                return;
            }

            Plant componet = collision.GetComponent<Plant>();
            if (collision.tag == "Plant" && componet.row == pos_row && !myAnimator.GetBool("Attack") && componet.bloodVolume > 0)
            {
                myAnimator.SetBool("Walk", false);
                myAnimator.SetBool("Attack", true);
                bloodVolume = -1;
                // From here the collider is off, so beAttacked ignores every hit until the zombie
                // is destroyed.
                _collider.enabled = false;
                plant = collision.GetComponent<Plant>();
            }
        }
    }

    protected override void OnTriggerExit2D(Collider2D collision)
    {
    }

    public override void beAttacked(int hurt)
    {
        if (!_collider.enabled)
            return;
        base.beAttacked(hurt);
        StartCoroutine(BeHitEffect());
    }
}
