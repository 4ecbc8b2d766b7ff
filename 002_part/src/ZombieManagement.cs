using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns the attackers and keeps the ones alive.
/// </summary>
public class ZombieManagement : MonoBehaviour
{
    public static ZombieManagement Instance;
    /// <summary>
    /// The attacker types of each spawn node.
    /// </summary>
    public List<Node> nodes = new List<Node>();
    /// <summary>
    /// The y of each row, from row 0.
    /// </summary>
    public List<float> initPosY = new List<float>();
    public float bornX;
    private List<Zombie> _alive = new List<Zombie>();

    [Serializable]
    public class Node
    {
        public List<Zombie> zombies = new List<Zombie>();
    }

    public int zombieNum_now => _alive.Count;
    public int NodeCount => nodes.Count;

    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Spawns each attacker type of the node, except the indexes in ignore, in a random row.
    /// </summary>
    public void RangeBulid(int node, List<int> ignore)
    {
        var list = nodes[node].zombies;
        for (int i = 0; i < list.Count; i++)
        {
            if (ignore != null && ignore.Contains(i)) continue;
            Bulid(list[i], UnityEngine.Random.Range(0, initPosY.Count));
        }
    }

    /// <summary>
    /// Spawns one attacker at the start of the row and counts it alive.
    /// </summary>
    public Zombie Bulid(Zombie prefab, int row)
    {
        Zombie zombie = Instantiate(prefab, transform);
        zombie.transform.position = new Vector2(bornX, initPosY[row]);
        zombie.setPosRow(row, initPosY);
        zombie.Init();
        _alive.Add(zombie);
        return zombie;
    }

    /// <summary>
    /// Counts a dead attacker out; one already counted out is not counted twice.
    /// </summary>
    public void minusZombieNumAll(Zombie zombie)
    {
        _alive.Remove(zombie);
    }
}
