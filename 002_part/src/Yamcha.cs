/*
 * A timed attacker that plays its sound when the attack fires rather than when the animation
 * starts. It takes audioSource.Play off OnAttackStart and plays the sound in fireEvent instead.
 * The timer is reset when the attack ends. The first zombie entering in its row raises the
 * sprite's sorting layer and starts the attack at once; later ones are only added to the list.
 */
using UnityEngine;

public class Yamcha : LongZhuPlant
{
    [SerializeField]private float interval = 2f;
    private float timer;
    protected override void Start()
    {
        base.Start();
        // Removing a handler that is not subscribed leaves the event unchanged.
        Event.OnAttackStart -= audioSource.Play;
        Event.OnAttackStart += AttackStart;
        Event.OnAttackEnd += AttackEnd;
        Event.OnIdleStart += Reset;
        Event.OnDieStart += Reset;
    }

    private void Update()
    {
        if (animator.GetBool("Attack")) return;
        if (timer >= interval)
        {
            animator.SetBool("Attack", true);
        }

        if (zombieNum>0)
        {
            timer += Time.deltaTime;
        }
    }

    private void Reset()
    {
        img.sortingLayerName = layer;
    }
    private void AttackStart()
    {
        img.sortingLayerName = "PlantBullet";
    }
    private void AttackEnd()
    {
        
        animator.SetBool("Attack", false);
        timer = 0;
    }

    public override void fireEvent()
    {
        audioSource.Play();
        base.fireEvent();
    }

    protected override void OnTriggerEnter2D(Collider2D other)
    {
        if (other.IsTouching(beHitBox)) return;
        var z = other.GetComponent<Zombie>();

        if (other.tag == "Zombie" && z.pos_row == row)
        {
            if (zombieNum == 0)
            {
                // The layer is set here as well as in AttackStart, so the sprite moves before the
                // animation event fires.
                img.sortingLayerName = "PlantBullet";
                animator.SetBool("Attack", true);
            }

            zombieNum++;
            zombies.AddLast(z);
        }
    }
}
