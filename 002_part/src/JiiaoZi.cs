/*
 * A single-use unit that latches onto the first zombie entering its trigger in its own row,
 * strikes it once and removes itself. On entry it hides its sprite, starts the Attack animation,
 * drops its own health below zero and disables its hit box, so beAttacked returns 0 from then on.
 * Update keeps the animator's object at the target's x position until the animation calls
 * fireEvent. fireEvent damages the target, frees the grid cell and destroys the object.
 */
using UnityEngine;

public class JiiaoZi : LongZhuPlant
{
    public GameObject group;
    public override void fireEvent()
    {
        // A destroyed zombie compares equal to null under Unity, so a target that died first is
        // not hit; the unit still removes itself.
        if (zombieNum > 0)
        {
            if (zombies.First.Value != null)
            {
                zombies.First.Value.beAttacked(hitPower);
            }
            myGrid?.plantDie("");
            Destroy(gameObject);
        }
    }

    private void Update()
    {
        if (zombieNum > 0 && zombies.First.Value != null)
        {
            Vector2 pos = animator.transform.position;
            
            pos.x = zombies.First.Value.transform.position.x;
            animator.transform.position = pos;
            
        }
    }

    protected override void OnTriggerEnter2D(Collider2D other)
    {
        // Only one target is taken; any zombie arriving after the first is ignored.
        if (zombieNum > 0) return;
        var z = other.GetComponent<Zombie>();
        if (other.tag == "Zombie" && z.pos_row == row)
        {
            img.enabled = false;
            img.sortingLayerName = "PlantBullet";
            animator.SetBool("Attack", true);
            zombieNum++;
            zombies.AddLast(z);
            // A negative value also means a healer such as Bulma, which skips plants at zero or
            // below, will not restore it.
            bloodVolume = -1;
            beHitBox.enabled = false;
            group.SetActive(false);
        }
    }

    protected override void OnTriggerExit2D(Collider2D collision)
    {
    }

    public override int beAttacked(int hurt, string form)
    {
        if (beHitBox.enabled)
        {
            return base.beAttacked(hurt, form);
        }

        return 0;
    }
}
