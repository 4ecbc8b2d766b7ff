/*
 * A zombie that walks its row and stops to hit up to _attackCount plants at once, collected into
 * the inherited plants list as they touch it. First contact starts an attack immediately. Later
 * attacks wait _interval seconds after each attack end, and the zombie walks on once the list
 * empties.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Tambourine : LongZhuZombies
{
    [SerializeField] private int _attackCount = 1;
    private bool _attackFlag;
    private float timer;

    protected override void Start()
    {
        base.Start();
        _event.OnIdleStart += () =>
        {
            _img.sortingLayerName = layer;
        };

        _event.OnAttackStart += () => { _img.sortingLayerName = "PlantBullet"; };

        // Walking resumes only if no plant remains; otherwise Update waits out the interval.
        _event.OnAttackEnd += () =>
        {
            timer = 0;
            myAnimator.SetBool("Attack", false);
            _attackFlag = false;
            if (plants.Count <= 0)
            {
                myAnimator.SetBool("Walk", true);
            }
        };

        _event.OnDieStart += () =>
        {
            _img.sortingLayerName = layer;
        };
    }

    protected override void Update()
    {
        base.Update();
        if (_attackFlag || plants.Count <= 0)
            return;


        // Unity's == treats destroyed plants as null, so plants removed from the scene without a
        // trigger exit are pruned here.
        for (var n = plants.First; n != null;)
        {
            var next = n.Next;
            if (n.Value == null)
                plants.Remove(n);

            n = next;
        }

        if (timer >= _interval && plants.Count > 0)
        {
            myAnimator.SetBool("Attack", true);
            _attackFlag = true;
        }
        else if (plants.Count <= 0)
        {
            myAnimator.SetBool("Walk", true);
            return;
        }

        timer += Time.deltaTime;
    }


    protected override void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "GameOverLine")
        {
            GameManagement.Instance.gameOver();
        }
        else
        {
            // With the default count of 1, a second plant touching it is ignored until the first
            // one leaves.
            if (collision.isTrigger || !collision.tag.Equals("Plant")  || plants.Count >= _attackCount)
                return;
            var plant = collision.GetComponent<Plant>();
            if (!plant || plant.row != pos_row)
                return;
            plants.AddLast(plant);
            if (!_attackFlag)
            {
                myAnimator.SetBool("Walk", false);
                myAnimator.SetBool("Attack", true);
                _attackFlag = true;
            }
        }
    }

    protected override void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.isTrigger || !collision.tag.Equals("Plant"))
            return;
        var plant = collision.GetComponent<Plant>();
        if (plant)
            plants.Remove(plant);
        // When the last plant leaves, any attack in progress is cancelled and walking resumes.
        if (plants.Count <= 0)
        {
            timer = 0;
            _attackFlag = false;
            myAnimator.SetBool("Attack", false);
            myAnimator.SetBool("Walk", true);
        }
    }

    public override void beAttacked(int hurt)
    {
        base.beAttacked(hurt);
        StartCoroutine(BeHitEffect());
    }
}
