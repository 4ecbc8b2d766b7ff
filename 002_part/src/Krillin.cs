/*
 * A plant that attacks zombies in its own row on a repeating timer. A zombie entering the trigger
 * is recorded, and if it is the first one it starts the Attack animation at once. After that,
 * Update raises Attack each time the timer reaches interval; the timer runs only while zombieNum
 * is above zero, and fireEvent resets it. Animation events move the sprite to the PlantBullet
 * sorting layer during an attack and restore it on idle or death.
 */
using UnityEngine;

public class Krillin : LongZhuPlant
{
    [SerializeField]private float interval = 2f;

    private float timer;
    public override void fireEvent()
    {
        base.fireEvent();
        timer = 0;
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

    protected override void Start()
    {
        base.Start();
        Event.OnAttackStart += AttackStart;
        Event.OnAttackEnd += AttackEnd;
        Event.OnIdleStart += Reset;
        Event.OnDieStart += Reset;
    }

    private void AttackEnd()
    {
       
        animator.SetBool("Attack", false);
        audioSource.Stop();
    }
    private void Reset()
    {
        img.sortingLayerName = layer;
    }
    private void AttackStart()
    {
        img.sortingLayerName = "PlantBullet";
    }
    
    protected override void OnTriggerEnter2D(Collider2D other)
    {
        // Colliders already touching the plant's own hit box are ignored.
        if (other.IsTouching(beHitBox)) return;
        var z = other.GetComponent<Zombie>();
        if (other.tag == "Zombie" && z.pos_row == row)
        {
            if (zombieNum == 0)
            {
                animator.SetBool("Attack", true);
            }

            zombieNum++;
            zombies.AddLast(z);
        }
    }
}
