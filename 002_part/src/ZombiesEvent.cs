/*
 * Relays between a zombie's child objects and its LongZhuZombies script. ZombiesAttack forwards
 * trigger contacts from its collider, and ZombiesEvent turns parameterless calls, such as
 * animation events, into C# events that the zombie subscribes to.
 */
using System;
using UnityEngine;

public class ZombiesAttack : MonoBehaviour
{
    [SerializeField] private ZombiesEvent _e;


    private void OnTriggerEnter2D(Collider2D other)
    {
        _e.OnTriggerEnter?.Invoke(other);
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        _e.OnTriggerExit?.Invoke(other);
    }
}

public class ZombiesEvent : MonoBehaviour
{
    private LongZhuZombies zombie;
    /// <summary>
    /// These are plain delegate fields rather than events, so a subscriber assigns with = and
    /// replaces any earlier handler.
    /// </summary>
    public Action<Collider2D> OnTriggerEnter;
    public Action<Collider2D> OnTriggerExit;
    public event Action OnAttackStart;
    public event Action OnAttackEnd;

    public event Action OnIdleStart;
    public event Action OnIdleEnd;

    public event Action OnDieStart;
    public event Action OnDieEnd;

    private void Awake()
    {
        // The zombie script must sit on the direct parent, where Attack and Die reach it.
        zombie = transform.parent.GetComponent<LongZhuZombies>();
    }

    private void Attack()
    {
        zombie?.attack();
    }

    private void AttackStart()
    {
        OnAttackStart?.Invoke();
    }

    private void AttackEnd()
    {
        OnAttackEnd?.Invoke();
    }

    private void IdleStart()
    {
        OnIdleStart?.Invoke();
    }

    private void IdleEnd()
    {
        OnIdleEnd?.Invoke();
    }


    private void DieStart()
    {
        OnDieStart?.Invoke();
    }

    private void DieEnd()
    {
        OnDieEnd?.Invoke();
    }

    private void Die()
    {
        Destroy(zombie.gameObject);
    }
}
