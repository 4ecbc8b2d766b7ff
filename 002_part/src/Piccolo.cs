/*
 * A zombie that never walks. It attacks every _interval seconds, then jumps to a random row at the
 * right edge, and it spawns other zombies while few remain. Its targets come from the relay's
 * trigger callbacks, fed by a separate attack collider, into the inherited plants list that attack
 * hits. The idle event fades it back in after a jump and re-enables damage. On death it shows
 * _text before reporting the win.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Piccolo : LongZhuZombies
{
    /// <summary>
    /// canhut starts false and is true only between an idle start and the next attack start, so
    /// hits before the first idle or during an attack do nothing.
    /// </summary>
    private bool canhut;
    private float timer;
    private bool _attackFlag;
    [SerializeField] private GameObject _text;
    [SerializeField] private float _bulidInterval = 5f;
    [SerializeField] private int _bulidForNumber = 3;
    private Color _color = new Color(1, 1, 1, 0);
    private bool isMove = true;

    private List<int> _ignore = new List<int> { 3 };

    protected override void Update()
    {
        // The attack loop stops for good once health reaches zero.
        if (_attackFlag || bloodVolume <= 0)
            return;
        if (timer >= _interval)
        {
            myAnimator.SetBool("Attack", true);
            _attackFlag = true;
        }

        timer += Time.deltaTime;
    }

    protected override void Start()
    {
        _event.OnIdleStart += () =>
        {
            canhut = true;
            _img.sortingLayerName = layer;
            if (isMove)
            {
                _img.color = _color;
                _img.DOColor(Color.white, 0.5f);
            }

            isMove = false;
        };

        _event.OnAttackStart += () =>
        {
            canhut = false;
            _img.sortingLayerName = "PlantBullet";
        };

        _event.OnAttackEnd += () =>
        {
            timer = 0;
            _attackFlag = false;
            myAnimator.SetBool("Attack", false);
            isMove = true;
            if (_initPosY == null)
                return;
            // Integer Range excludes 5, so rows 0 to 4 are chosen, and _initPosY needs at least
            // five entries.
            pos_row = UnityEngine.Random.Range(0, 5);
            layer = "Zombie-" + pos_row;
            transform.position = new Vector2(4.3f, _initPosY[pos_row]);
        };

        _event.OnDieStart += () =>
        {
            _img.sortingLayerName = layer;
        };

        _event.OnTriggerEnter = (collider =>
        {
            if (collider.isTrigger || !collider.tag.Equals("Plant"))
                return;
            var plant = collider.GetComponent<Plant>();
            if (!plant || plant.row != pos_row)
                return;
            plants.AddLast(plant);
        });

        _event.OnTriggerExit = (collider =>
        {
            if (collider.isTrigger || !collider.tag.Equals("Plant"))
                return;
            var plant = collider.GetComponent<Plant>();
            if (plant)
                plants.Remove(plant);
        });
    }

    public override void Init()
    {
        // Init always starts in row 2, overriding the row set by setPosRow, so initPosY must
        // already be stored there.
        pos_row = 2;
        transform.position = new Vector2(4.3f, _initPosY[pos_row]);
        if (ZombieManagement.Instance != null)
        {
            StartCoroutine(Build());
        }
    }

    private IEnumerator Build()
    {
        while (bloodVolume > 0)
        {
            yield return new WaitForSeconds(_bulidInterval);
            // Every 5 seconds by default, while three or fewer zombies exist, one spawn request is
            // made. The loop stops once health is at or below zero.
            if (ZombieManagement.Instance.zombieNum_now <= _bulidForNumber)
            {
                ZombieManagement.Instance.RangeBulid(ZombieManagement.Instance.NodeCount - 1, _ignore);
            }
        }
    }


    protected override void OnTriggerEnter2D(Collider2D collision)
    {
    }

    protected override void OnTriggerExit2D(Collider2D collision)
    {
    }

    public override void beAttacked(int hurt)
    {
        if (!canhut)
            return;
        base.beAttacked(hurt);
        StartCoroutine(BeHitEffect());
    }

    protected override void die()
    {
        speed = 0;
        _collider.enabled = false;
        StartCoroutine(Die());
    }

    private IEnumerator Die()
    {
        myAnimator.SetBool("Attack", false);
        // The dying zombie moves back to row 2 and shows _text for one second before the death
        // animation, then waits five more seconds before the win.
        transform.position = new Vector2(4.3f, _initPosY[2]);
        _text.SetActive(true);
        yield return new WaitForSeconds(1f);
        myAnimator.SetTrigger("Die");
        yield return new WaitForSeconds(5f);
        if (ZombieManagement.Instance)
        {
            GameManagement.Instance.win();
        }

        Destroy(gameObject);
    }
}
