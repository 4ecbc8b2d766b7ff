using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of these defenders: it keeps the attackers of its row that are in range and hits them all
/// on the attack frame of its animation.
/// </summary>
public class LongZhuPlant : Plant
{
    public Animator animator;
    public SpriteRenderer img;
    public PlantsEvent Event;
    public AudioSource audioSource;
    public int hitPower;
    public Collider2D beHitBox;
    protected string layer; //自身layer
    protected int zombieNum;
    protected LinkedList<Zombie> zombies = new LinkedList<Zombie>();

    protected virtual void Start()
    {
        layer = img.sortingLayerName;
        // Every subclass plays its sound at attack start unless it unsubscribes.
        Event.OnAttackStart += audioSource.Play;
    }

    /// <summary>
    /// Hits every listed attacker still alive.
    /// </summary>
    public virtual void fireEvent()
    {
        foreach (var zombie in zombies)
        {
            if (zombie)
            {
                zombie.beAttacked(hitPower);
            }
        }
    }

    /// <summary>
    /// Counts an attacker of its row coming into range; the first one starts an attack at once.
    /// A collider touching its hit box is a contact with the body, not the range: it is not counted.
    /// </summary>
    protected virtual void OnTriggerEnter2D(Collider2D other)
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

    /// <summary>
    /// Counts a listed attacker going out of range.
    /// </summary>
    protected virtual void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Zombie" && zombies.Remove(other.GetComponent<Zombie>()))
        {
            zombieNum--;
        }
    }
}
