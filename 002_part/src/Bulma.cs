/*
 * Heals friendly plants inside its trigger area on a timer. Trigger enter and exit keep a list of
 * overlapping non-trigger colliders tagged Plant. Update counts time only while that list has
 * entries, and it raises the Attack flag once the timer reaches interval. fireEvent then heals
 * Bulma and each living listed plant and flashes their halos. The OnAttackEnd handler clears the
 * flag and restarts the timer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bulma : LongZhuPlant
{
    [SerializeField]private float interval = 2f;

    private float timer;
    /// <summary>
    /// Holds one entry per overlapping plant collider, so a plant with several such colliders
    /// appears several times; Remove on exit drops only the first match.
    /// </summary>
    private LinkedList<Plant> plants=new LinkedList<Plant>();
    protected override void Start()
    {
        base.Start();
        Event.OnAttackEnd += AttackEnd;
    }
    private void AttackEnd()
    {
        timer = 0;
        animator.SetBool("Attack",false);
    }

    private void Update()
    {
        if (animator.GetBool("Attack")) return;
        if (timer >= interval)
        {
            animator.SetBool("Attack", true);
        }
        if (plants.Count>0)
        {
            timer += Time.deltaTime;
        }
    }

    public override void fireEvent()
    {
        if (plants.Count <= 0) return;
        // The self-heal happens only when at least one plant is in range, because of the return
        // above, and it is capped at bloodVolumeMax.
        bloodVolume += hitPower;
        if (bloodVolume > bloodVolumeMax)
            bloodVolume = bloodVolumeMax;
        var curPlant = plants.First;
        while(curPlant!=null)
        {
            var next = curPlant.Next; 
            // Plants at zero health or below are skipped: they get no heal and no halo.
            if (curPlant.Value.bloodVolume <= 0)
            {
                curPlant=next;
                continue;
            }
            // Healing is capped at full health. With bloodVolume 90, hitPower 20 and max 100, the
            // sum 110 is not below 100, so the value becomes 100.
            if (curPlant.Value.bloodVolume + hitPower < curPlant.Value.bloodVolumeMax)
            {
                curPlant.Value.bloodVolume += hitPower;
            }
            else
            {
                curPlant.Value.bloodVolume = curPlant.Value.bloodVolumeMax;
            }
            StartCoroutine(TreatmentEffect(curPlant.Value));
            curPlant=next;
        }
    }

    private IEnumerator TreatmentEffect(Plant plant)
    {
        plant?.halo.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        plant?.halo.SetActive(false);
    }

    protected override void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag != "Plant"||other.isTrigger) return;
        var p = other.GetComponent<Plant>();
        plants.AddLast(p);
    }
    
    protected override void OnTriggerExit2D(Collider2D collision)
    {
       
        if (collision.tag != "Plant"||collision.isTrigger) return;
        var plant=collision.GetComponent<Plant>();
        plants.Remove(plant);
        
    }
}
