/*
 * Attacks zombies in its own row on a timer, but first removes destroyed zombies from its list
 * each frame. Update stops while Attack is set or the list is empty. Otherwise it drops entries
 * that compare equal to null under Unity, lowering zombieNum for each one. It then raises Attack
 * when the timer reaches interval and zombies are still present. fireEvent resets the timer, and
 * animation events switch the sorting layer during attacks.
 */
using System.Collections.Generic;
using UnityEngine;

public class Shinhan : LongZhuPlant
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
        if (animator.GetBool("Attack") || zombieNum <= 0) return;
        var crrzombie = zombies.First;
        while (crrzombie != null)
        {
            // Next is read before the node may be removed, so the walk continues past removals.
            // For example, with three zombies of which one is destroyed, zombieNum drops to 2.
            var next = crrzombie.Next;
            if (crrzombie.Value==null)
            {
                zombies.Remove(crrzombie);
                zombieNum--;
            }
            crrzombie = next;
        }
        // The zombieNum check matters because pruning may have just emptied the list.
        if (timer >= interval &&zombieNum>0)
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
