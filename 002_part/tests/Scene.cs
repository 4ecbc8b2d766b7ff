using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the engine's part for the tests: builds objects as a scene holds them, sets their fields
/// and runs frames. Each test starts from an empty engine and a fresh save folder.
/// </summary>
public abstract class Scene : IDisposable
{
    protected ZombieManagement zm;
    protected GameManagement gm;
    protected GameObject prefabs;

    protected Scene()
    {
        Engine.Reset();
        UnityEngine.Random.InitState(7);
        ES3.folder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        PlayerDatas.Instanse = null;
        PlayerDatas.cur = null;
        MenuScene.isFirstEnter = true;
    }

    public void Dispose()
    {
        Engine.Reset();
        if (Directory.Exists(ES3.folder)) Directory.Delete(ES3.folder, true);
    }

    /// <summary>A new object under parent (an object or a component of it).</summary>
    protected static GameObject Obj(string name, UnityEngine.Object parent = null, bool active = true, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.SetParent(parent is GameObject g ? g.transform : (parent as Component)?.transform);
        go.SetActive(active);
        return go;
    }

    protected static void Click(Component c) => Assert.True(Engine.Click(c.gameObject), c.name + " not clickable");

    /// <summary>
    /// Gives every empty object field of a script a new part under it: windows start hidden,
    /// arrays of parts get four, arrays of values none. Fields holding scripts are left to the test.
    /// </summary>
    protected static T Wire<T>(T script) where T : MonoBehaviour
    {
        for (var t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.GetValue(script) != null) continue;
                var type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
                if (typeof(MonoBehaviour).IsAssignableFrom(type) || !typeof(UnityEngine.Object).IsAssignableFrom(type))
                {
                    if (f.FieldType.IsArray) f.SetValue(script, Array.CreateInstance(type, 0));
                    continue;
                }
                if (!f.FieldType.IsArray) { f.SetValue(script, Part(type, f.Name, script)); continue; }
                var parts = Array.CreateInstance(type, 4);
                for (int i = 0; i < 4; i++) parts.SetValue(Part(type, f.Name + i, script), i);
                f.SetValue(script, parts);
            }
        return script;
    }

    private static object Part(Type type, string name, Component parent)
    {
        if (type == typeof(Sprite)) return new Sprite { name = name };
        if (type == typeof(GameObject)) return Obj(name, parent, false);
        var go = new GameObject(name, type == typeof(RectTransform) ? new[] { type } : new Type[0]);
        go.transform.SetParent(parent.transform);
        return type == typeof(Transform) || type == typeof(RectTransform) ? go.transform : go.AddComponent(type);
    }

    /// <summary>The save slots window: six hidden toggles of one group, each with its label.</summary>
    protected static SaveWindow SaveSlots(Component parent)
    {
        var window = Obj("SaveWindow", parent, false).AddComponent<SaveWindow>();
        window.group = Obj("group", window).transform;
        var toggleGroup = window.group.gameObject.AddComponent<ToggleGroup>();
        for (int i = 0; i < 6; i++)
        {
            var slot = Obj("slot" + i, window.group, false);
            slot.AddComponent<Toggle>().group = toggleGroup;
            Obj("label", slot).AddComponent<Text>();
        }
        return Wire(window);
    }

    protected static void SavePlayers(int current, params string[] names)
    {
        foreach (var name in names) PlayerDatas.Add(new PlayerSave(name));
        PlayerDatas.Select(current);
        ES3.Save("Players", PlayerDatas.Instanse);
    }

    /// <summary>A battle lane: rows at y = 0, 2, 4, 6, 8 and a game over line at x = -3.</summary>
    protected void Lane()
    {
        gm = Wire(Obj("GameManagement").AddComponent<GameManagement>());
        zm = Obj("ZombieManagement").AddComponent<ZombieManagement>();
        zm.initPosY = new List<float> { 0, 2, 4, 6, 8 };
        Obj("line", null, true, "GameOverLine").AddComponent<BoxCollider2D>().transform.position = new Vector2(-3, 0);
        prefabs = Obj("prefabs", null, false);
        Engine.Frame(0);
    }

    /// <summary>Idle plays once per entry, so IdleEnd follows IdleStart (attackers regain speed).</summary>
    protected static void Clips(Animator animator, string die = "Die")
    {
        animator.AddClip("Idle", 1, false, (0, "IdleStart"), (1, "IdleEnd"));
        animator.AddClip("Walk", 1, true);
        animator.AddClip("Attack", 1, true, (0, "AttackStart"), (0.5f, "Attack"), (1, "AttackEnd"));
        animator.AddClip("Die", 1, false, (0, "DieStart"), (1, die));
    }

    /// <summary>An attacker prefab: trigger body on the unit, animator with its relay on a child.</summary>
    protected T Prefab<T>(float width = 1, string die = "Die") where T : LongZhuZombies
    {
        var go = Obj(typeof(T).Name, prefabs, true, "Zombie");
        go.AddComponent<AudioSource>();
        var body = go.AddComponent<BoxCollider2D>();
        body.isTrigger = true;
        body.size = new Vector2(width, 1);
        var anim = Obj("anim", go);
        Clips(anim.AddComponent<Animator>(), die);
        anim.AddComponent<SpriteRenderer>();
        anim.AddComponent<ZombiesEvent>();
        var z = go.AddComponent<T>();
        z.speed = 1;
        z.bloodVolume = 100;
        z.attackPower = 10;
        Engine.Set(z, "_collider", body);
        Engine.Set(z, "_shadow", Obj("shadow", go));
        return z;
    }

    protected T Spawn<T>(float x, int row, float width = 1) where T : LongZhuZombies
    {
        zm.bornX = x;
        return (T)zm.Bulid(Prefab<T>(width), row);
    }

    /// <summary>A defender: solid body (its hit box) and a trigger reaching range to the right.</summary>
    protected static T Plant<T>(float x, int row, int health = 100, float range = 10) where T : Plant
    {
        var go = Obj(typeof(T).Name, null, true, "Plant");
        go.transform.position = new Vector2(x, row * 2);
        var body = go.AddComponent<BoxCollider2D>();
        var reach = go.AddComponent<BoxCollider2D>();
        reach.isTrigger = true;
        reach.size = new Vector2(range, 1);
        reach.offset = new Vector2(range / 2, 0);
        var p = go.AddComponent<T>();
        p.row = row;
        p.bloodVolume = p.bloodVolumeMax = health;
        p.halo = Obj("halo", go, false);
        p.myGrid = Obj("cell").AddComponent<GridCell>();
        p.myGrid.hasPlant = true;
        if (p is LongZhuPlant l)
        {
            var anim = Obj("anim", go);
            l.animator = anim.AddComponent<Animator>();
            Clips(l.animator);
            l.img = anim.AddComponent<SpriteRenderer>();
            l.Event = anim.AddComponent<PlantsEvent>();
            l.audioSource = go.AddComponent<AudioSource>();
            l.beHitBox = body;
            l.hitPower = 30;
        }
        return p;
    }
}
