/*
 * Shared base for these zombies, wiring each one to the Animator, SpriteRenderer and event relay
 * on its child object. Subclasses hook the relay's events in Start, and the animation calls attack
 * through the relay. The plants list holds targets for subclasses that hit several plants at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class LongZhuZombies : Zombie
{
    [SerializeField] protected float _interval = 2f;
    protected readonly LinkedList<Plant> plants = new LinkedList<Plant>();

    protected SpriteRenderer _img; //图层
    [Space(10)] [SerializeField] protected GameObject _shadow; //阴影
    [SerializeField] protected BoxCollider2D _collider; //自身碰撞体
    protected ZombiesEvent _event; //动画事件
    protected string layer; //自身layer
    protected List<float> _initPosY; //初始位置
    protected override void Awake()
    {
        myAnimator = transform.GetComponentInChildren<Animator>();
        audioSource = gameObject.GetComponent<AudioSource>();
        _img = myAnimator.transform.GetComponent<SpriteRenderer>();
        _event = myAnimator.transform.GetComponent<ZombiesEvent>();

        // Each zombie gets one random factor between 1 and 1.5 for both movement and animation.
        // With f = 1.2, a speed of 1 becomes 1.2, and continueSpeed keeps that value so idle
        // handlers can restore it.
        var f = UnityEngine.Random.Range(1, 1.5f);
        continueSpeed = speed *= f;
        animSpeed = myAnimator.speed = myAnimator.speed * f;
        bloodVolumeMax = bloodVolume;
        
        _event.OnAttackStart += audioSource.Play;

    }

    public override void attack()
    {
        if (plants.Count <= 0)
            return;
        var n = plants.First;
        while (n != null)
        {
            // Next is read before the hit, so the loop still advances if beAttacked unlinks the
            // current node.
            var next = n.Next;
            if (n.Value.bloodVolume <= 0)
            {
                n = next;
                continue;
            }

            n.Value.beAttacked(attackPower, "beEated");
            n = next;
        }
    }

    public override void setPosRow(int pos, List<float> initPosY = null)
    {
        _initPosY = initPosY;
        pos_row = pos;
        _img.sortingLayerName = "Zombie-" + pos_row;
        // The offset stacks draw orders: at offset 2 the order rises by 40, and the next call uses
        // 3.
        _img.sortingOrder += orderOffset * 20;

        orderOffset++;
        layer = _img.sortingLayerName;
    }

    protected virtual IEnumerator BeHitEffect()
    {
        _img.color = new Color(1, 0, 0, 1f);
        yield return new WaitForSeconds(0.2f);
        _img.color = new Color(1, 1, 1, 1f);
    }


    protected override void die()
    {
        speed = 0f;
        _collider.enabled = false;
        myAnimator.SetTrigger("Die");
        ZombieManagement.Instance?.minusZombieNumAll(this);
    }
}
