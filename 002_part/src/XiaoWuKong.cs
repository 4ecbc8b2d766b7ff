/*
 * A timed attacker. Update raises Attack whenever the timer reaches interval, counting time only
 * while zombieNum is above zero, and fireEvent runs the base attack and resets the timer. Attack
 * start moves the sprite to the PlantBullet sorting layer, and idle and death restore it to layer.
 * Attack end stops the sound and clears the flag.
 */
using UnityEngine;

public class XiaoWuKong : LongZhuPlant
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
        audioSource.Stop();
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
    
}
