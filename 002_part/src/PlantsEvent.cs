using System;
using UnityEngine;

/// <summary>
/// Receives the plant's animation events by method name and rebroadcasts them to the parent plant's
/// subscribers; the attack frame fires the plant's attack.
/// </summary>
public class PlantsEvent : MonoBehaviour
{
    private LongZhuPlant plant;
    public event Action OnAttackStart;
    public event Action OnAttackEnd;
    public event Action OnIdleStart;
    public event Action OnDieStart;

    private void Awake()
    {
        // The plant is expected on the direct parent of the animated object.
        plant = transform.parent.GetComponent<LongZhuPlant>();
    }

    private void Attack()
    {
        plant?.fireEvent();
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

    private void DieStart()
    {
        OnDieStart?.Invoke();
    }
}
