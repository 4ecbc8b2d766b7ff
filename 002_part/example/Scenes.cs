/*
 * Builds in code the object trees of a menu scene and a battle lane, handing each component to the
 * field its script reads, and private fields through Engine.Set. Three static members are shared:
 * _levels, _cells and _prefabs. Menu clears _cells, so Plant and Spawn refuse until Lane fills the
 * 5×9 grid and the name-keyed prefab table again. JoinLevelItems reads _levels, which Menu sets,
 * so it must follow Menu and the first opening of the level list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Builds the two scenes as their objects would stand: the menu (title, selection screen, level
/// list, save slots) and the battle lane "GameScene" (rows, grid cells, unit prefabs). Objects are
/// named after the script fields that hold them.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The level list from the latest Menu call; JoinLevelItems joins its items' hover handlers to
    /// it.
    /// </summary>
    private static LevelScene _levels;
    /// <summary>
    /// Indexed [row, column]. It is null outside the lane, and Plant and Spawn take null to mean
    /// that no lane is built.
    /// </summary>
    private static GridCell[,] _cells;
    /// <summary>
    /// Keyed by type name, ignoring case, so "bulma" finds the Bulma prefab; each Lane call clears
    /// it first.
    /// </summary>
    private static readonly Dictionary<string, Component> _prefabs = new Dictionary<string, Component>(System.StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// The parent may be a GameObject, a component or null; null makes a root object.
    /// </summary>
    private static GameObject Obj(string name, Object parent = null, bool active = true, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        // A GameObject gives its own transform, a component gives its object's transform, and
        // anything else gives null, which leaves the object at the root.
        go.transform.SetParent(parent is GameObject g ? g.transform : (parent as Component)?.transform);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// A new child object carrying one T; the returned component can in turn parent deeper
    /// children.
    /// </summary>
    private static T Add<T>(string name, Object parent, bool active = true) where T : Component
        => Obj(name, parent, active).AddComponent<T>();

    /// <summary>
    /// A sprite with nothing set but its name.
    /// </summary>
    private static Sprite Sprite(string name) => new Sprite { name = name };

    /// <summary>An event trigger joining pointer enter and exit to the handlers.</summary>
    private static void Hover(Component target, UnityAction enter, UnityAction exit)
    {
        // Each call adds another EventTrigger; JoinLevelItems relies on this, treating any
        // EventTrigger as proof that an item is already joined.
        var trigger = target.gameObject.AddComponent<EventTrigger>();
        trigger.onPointerEnter.AddListener(enter);
        trigger.onPointerExit.AddListener(exit);
    }

    /// <summary>
    /// Clearing _cells first makes Plant and Spawn return their reason until Lane runs again. The
    /// root's single AudioSource is the click sound shared by the star, select, level and save
    /// scripts.
    /// </summary>
    public static void Menu()
    {
        _cells = null;
        var root = Obj("Menu");
        var click = root.AddComponent<AudioSource>();
        var menu = root.AddComponent<MenuScene>();
        var star = menu.starScene = Add<StarScene>("StarScene", root, false);
        var select = menu.selectScene = Add<SelectScene>("SelectScene", root, false);

        star.image = Add<Image>("image", star);
        star.image2 = Add<Image>("image2", star);
        // image2 starts with none of it filled.
        star.image2.fillAmount = 0;
        star.text = Add<Text>("text", star);
        star.sence = select;
        // _audio is not public, so it is written by name.
        Engine.Set(star, "_audio", click);
        Hover(star.text, star.TextEnter, star.TextExit);

        // Top and Lift are created with a RectTransform, because the casts below would fail on a
        // plain Transform.
        var top = new GameObject("Top", typeof(RectTransform));
        top.transform.SetParent(select.transform);
        select.Top = (RectTransform)top.transform;
        select.nameText = Add<Text>("nameText", top);
        select.saveButton = Add<Button>("saveButton", top);
        var lift = new GameObject("Lift", typeof(RectTransform));
        lift.transform.SetParent(select.transform);
        select.Lift = (RectTransform)lift.transform;
        // buttons1 sits under Lift, while buttons2 hangs directly under the select screen.
        select.buttons1 = MenuButtons("buttons1", lift, select);
        select.buttons2 = MenuButtons("buttons2", select, select);
        select.MoreBtn = Add<Button>("MoreBtn", select);
        select.PackageBtn = Add<Button>("PackageBtn", select);
        select.MapBtn = Add<Button>("MapBtn", select);
        select.OtherBtn = Add<Button>("OtherBtn", select);
        select.mapWomdow = Obj("mapWomdow", select, false);
        select.setwindow = Obj("setwindow", select, false);
        select.setWindowRtnBtn = Add<Button>("setWindowRtnBtn", select.setwindow);
        select.setWindowCheckBtn = Add<Button>("setWindowCheckBtn", select.setwindow);
        Engine.Set(select, "_audio", click);
        Engine.Set(select, "levelScene", LevelList(select, click));
        var saves = select.saveWindow = SaveSlots(select, click);
        // The name window and the notices lie over the other windows; the save slots use them too.
        saves.nameWindow = select.Namewindow = Obj("Namewindow", select, false);
        // SaveWindow and SelectScene share one name window and one input field.
        saves.nameInput = select.nameInput = Add<InputField>("nameInput", select.Namewindow);
        select.nameBtn = Add<Button>("nameBtn", select.Namewindow);
        select.window = Obj("window", select, false);
        select.windowBtn = Add<Button>("windowBtn", select.window);
        select.window3 = Obj("window3", select, false);
        select.window3Btn = Add<Button>("window3Btn", select.window3);
        saves.nameWindow3 = select.window3;
    }

    /// <summary>Three buttons, each with a hidden highlight that SelectScene shows on hover.</summary>
    private static Button[] MenuButtons(string name, Object parent, SelectScene select)
    {
        // Children are named "buttons1[0]" and so on. Each iteration's lambdas capture that
        // iteration's own glow, so a button lights only its highlight.
        var buttons = new Button[3];
        for (int i = 0; i < 3; i++)
        {
            buttons[i] = Add<Button>(name + "[" + i + "]", parent);
            var glow = Obj("glow", buttons[i], false);
            Hover(buttons[i], () => select.OnEnter(glow), () => select.OnExit(glow));
        }
        return buttons;
    }

    private static LevelScene LevelList(SelectScene select, AudioSource click)
    {
        var levels = _levels = Add<LevelScene>("LevelScene", select, false);
        levels.scene = select;
        levels.audio = click;
        // Index 0 goes on each item's background, and index 2 on the Rtn and Next images.
        levels.sprites = new[] { Sprite("item"), Sprite("item-lit"), Sprite("image"), Sprite("image-lit") };
        levels.colors = new[] { Color.white, new Color(1, 0.8f, 0.2f) };
        // Three levels and three level pictures.
        levels.level = new[] { 1, 2, 3 };
        levels.levelImg = new[] { Sprite("level-1"), Sprite("level-2"), Sprite("level-3") };
        levels.group = Obj("group", levels).transform;
        levels.Rtn = Add<Button>("Rtn", levels);
        levels.Next = Add<Button>("Next", levels);
        foreach (var button in new[] { levels.Rtn, levels.Next })
        {
            var image = button.gameObject.AddComponent<Image>();
            image.sprite = levels.sprites[2];
            Hover(button, () => levels.OnEnter(image), () => levels.OnExit(image));
        }
        levels.window = Obj("window", levels, false);

        // The template lies under an inactive root, so it stays out of view; LevelScene receives
        // it as prefab.
        var item = levels.prefab = Add<LevelItem>("LevelItem", Obj("prefabs", null, false));
        item.gameObject.AddComponent<AudioSource>();
        item.button = item.gameObject.AddComponent<Button>();
        item.bg = item.gameObject.AddComponent<Image>();
        item.bg.sprite = levels.sprites[0];
        item.image = Add<Image>("picture", item);
        item.text = Add<Text>("label", item);
        return levels;
    }

    /// <summary>
    /// LevelScene makes its items when the list first opens; then each is named after its level and
    /// its hover handlers are joined (a copy keeps no run-time listeners).
    /// </summary>
    public static void JoinLevelItems()
    {
        foreach (var item in Object.FindObjectsOfType<LevelItem>())
        {
            // An item that already has a trigger was joined before; skipping it keeps a repeated
            // call from adding second handlers.
            if (item.GetComponent<EventTrigger>()) continue;
            // An item whose level is 2 becomes "level2".
            item.name = "level" + item.level;
            Hover(item, () => _levels.OnEnter(item), () => _levels.OnExit(item));
        }
    }

    /// <summary>Six hidden slots of one toggle group.</summary>
    private static SaveWindow SaveSlots(SelectScene select, AudioSource click)
    {
        // One ToggleGroup over all six slots allows at most one slot on at a time.
        var saves = Add<SaveWindow>("SaveWindow", select, false);
        saves.group = Obj("group", saves).transform;
        var toggles = saves.group.gameObject.AddComponent<ToggleGroup>();
        for (int i = 0; i < 6; i++)
        {
            var slot = Add<Toggle>("slot" + i, saves.group, false);
            slot.group = toggles;
            Add<Text>("label", slot);
        }
        saves.creatBtn = Add<Button>("creatBtn", saves);
        saves.yes = Add<Button>("yes", saves);
        saves.no = Add<Button>("no", saves);
        saves.reset = Add<Button>("reset", saves);
        saves.delete = Add<Button>("delete", saves);
        saves.nameWindow2 = Obj("nameWindow2", saves, false);
        saves.input = Add<InputField>("input", saves.nameWindow2);
        saves.window2Btn = Add<Button>("window2Btn", saves.nameWindow2);
        saves.audio = click;
        return saves;
    }

    /// <summary>
    /// The battle lane: rows at y = 0, 2, 4, 6, 8; grid columns 0..8 at x = -2..6; attackers enter at
    /// x = 8; the game over line stands at x = -3.
    /// </summary>
    public static void Lane()
    {
        var gm = Add<GameManagement>("GameManagement", null);
        gm.gameOverWindow = Obj("gameOverWindow", gm, false);
        gm.winWindow = Obj("winWindow", gm, false);
        // A 1×10 box centred at (-3, 4) spans y from -1 to 9, covering every row y from 0 to 8
        // with half a unit to spare.
        var line = Obj("GameOverLine", null, true, "GameOverLine").AddComponent<BoxCollider2D>();
        line.size = new Vector2(1, 10);
        line.transform.position = new Vector2(-3, 4);
        var grid = Obj("grid");
        _cells = new GridCell[5, 9];
        for (int row = 0; row < 5; row++)
            for (int column = 0; column < 9; column++)
            {
                _cells[row, column] = Add<GridCell>("cell " + row + "," + column, grid);
                // x = column - 2 and y = 2 * row: cell [3, 8] stands at (6, 6), and cell [0, 0] at
                // (-2, 0).
                _cells[row, column].transform.position = new Vector2(column - 2, 2 * row);
            }

        // The prefab templates sit under an inactive root; clearing the table drops names from an
        // earlier Lane call.
        var prefabs = Obj("prefabs", null, false);
        _prefabs.Clear();
        // Height 5 makes the range centred (see Defender): ±1.5 in x and ±2.5 in y, which reaches
        // the rows just above and below, 2 units away.
        Defender<Bulma>(prefabs, 3, 5);
        var jiaozi = Defender<JiiaoZi>(prefabs);
        jiaozi.group = Obj("group", jiaozi);
        // This overrides the default hit power of 30 that Defender sets.
        jiaozi.hitPower = 300;
        Defender<Krillin>(prefabs);
        Defender<Shinhan>(prefabs);
        Defender<XiaoWuKong>(prefabs);
        Defender<Yamcha>(prefabs);

        var cymbal = Attacker<Cymbal>(prefabs, 100);
        cymbal.attackPower = 50;
        var drum = Attacker<Drum>(prefabs, 100);
        drum.attackPower = 25;
        // Health 500 on a body three units wide.
        var tambourine = Attacker<Tambourine>(prefabs, 500, 3);
        Engine.Set(tambourine, "_attackCount", 2);
        // The boss's Die clip must not destroy it: its own coroutine wins the level 5 s later.
        var piccolo = Attacker<Piccolo>(prefabs, 150, 1, "DieEnd");
        // A hidden text child, passed through the private _text field.
        Engine.Set(piccolo, "_text", Obj("text", piccolo, false));
        var reach = Add<BoxCollider2D>("reach", piccolo);
        reach.isTrigger = true;
        reach.size = new Vector2(3, 1);
        // A 3×1 box offset by -1.5 spans from 3 units left of the boss to its centre, the side it
        // walks toward.
        reach.offset = new Vector2(-1.5f, 0);
        // The boss's event relay is found with inactive children included and handed to the reach
        // trigger's ZombiesAttack through _e.
        Engine.Set(reach.gameObject.AddComponent<ZombiesAttack>(), "_e", piccolo.GetComponentsInChildren<ZombiesEvent>(true)[0]);

        var zm = Add<ZombieManagement>("ZombieManagement", null);
        zm.initPosY = new List<float> { 0, 2, 4, 6, 8 };
        // Attackers enter at x = 8, two units right of the last column at x = 6; the row ys match
        // the grid's.
        zm.bornX = 8;
        zm.nodes.Add(new ZombieManagement.Node { zombies = { cymbal, drum, tambourine } });
        // The boss's reinforcements come from the last node, all but entry 3 (the boss).
        zm.nodes.Add(new ZombieManagement.Node { zombies = { cymbal, drum, tambourine, piccolo } });
    }

    /// <summary>Clips of one second; Idle and Die play once, and Idle's end gives an attacker its speed back.</summary>
    private static void Clips(Animator animator, string die = "Die")
    {
        // Each tuple is (time, event method name) within a one-second clip; Attack hits at its
        // midpoint, and die names the event at the end of Die.
        animator.AddClip("Idle", 1, false, (0, "IdleStart"), (1, "IdleEnd"));
        animator.AddClip("Walk", 1, true);
        animator.AddClip("Attack", 1, true, (0, "AttackStart"), (0.5f, "Attack"), (1, "AttackEnd"));
        animator.AddClip("Die", 1, false, (0, "DieStart"), (1, die));
    }

    /// <summary>A defender: solid hit box and a range trigger (to the right, or around a healer).</summary>
    private static T Defender<T>(GameObject prefabs, float range = 10, float height = 1) where T : LongZhuPlant
    {
        // Tagged "Plant". The first collider is the solid body, and the second, a trigger, is the
        // range.
        var go = Obj(typeof(T).Name, prefabs, true, "Plant");
        var body = go.AddComponent<BoxCollider2D>();
        var reach = go.AddComponent<BoxCollider2D>();
        reach.isTrigger = true;
        reach.size = new Vector2(range, height);
        // With height 1 the box is shifted by range / 2, so it starts at the plant and reaches
        // right: the default 10 covers x 0 to 10 from it. A taller box stays centred.
        reach.offset = new Vector2(height > 1 ? 0 : range / 2, 0);
        var p = go.AddComponent<T>();
        p.bloodVolume = p.bloodVolumeMax = 100;
        p.hitPower = 30;
        p.halo = Obj("halo", go, false);
        var anim = Obj("anim", go);
        p.animator = anim.AddComponent<Animator>();
        Clips(p.animator);
        p.img = anim.AddComponent<SpriteRenderer>();
        p.Event = anim.AddComponent<PlantsEvent>();
        p.audioSource = go.AddComponent<AudioSource>();
        p.beHitBox = body;
        // A later defender of the same type name replaces the earlier entry.
        _prefabs[typeof(T).Name] = p;
        return p;
    }

    /// <summary>An attacker: trigger body on the unit, animator with its event relay on a child.</summary>
    private static T Attacker<T>(GameObject prefabs, int health, float width = 1, string die = "Die") where T : LongZhuZombies
    {
        // LongZhuPlant counts only colliders tagged "Zombie" as attackers in range.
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
        // Zombie.Awake copies speed and bloodVolume into continueSpeed and bloodVolumeMax and
        // finds the child Animator and the AudioSource.
        z.speed = 1;
        z.bloodVolume = health;
        z.attackPower = 10;
        Engine.Set(z, "_collider", body);
        Engine.Set(z, "_shadow", Obj("shadow", go));
        _prefabs[typeof(T).Name] = z;
        return z;
    }

    /// <summary>A defender of that type in a free grid cell; null and a reason when it cannot be.</summary>
    public static string Plant(string type, int row, int column)
    {
        // Checks run in order: lane built, a known defender name, grid range, free cell. Null
        // means success; for example, Plant("bulma", 2, 3) puts a copy in the cell at (1, 4).
        if (_cells == null) return "defenders are planted in GameScene";
        // Attacker names are in the same table, so the type test stops them here.
        if (!(_prefabs.TryGetValue(type, out var prefab) && prefab is Plant)) return "no defender " + type;
        if (row < 0 || row > 4 || column < 0 || column > 8) return "rows are 0..4, columns 0..8";
        var cell = _cells[row, column];
        if (cell.hasPlant) return "cell " + row + "," + column + " is taken";
        // The copy is parented to its cell. Marking the cell makes a second planting there return
        // "is taken" until Plant.beAttacked frees it through myGrid.
        var plant = Object.Instantiate((Plant)prefab, cell.transform);
        plant.row = row;
        plant.myGrid = cell;
        cell.hasPlant = true;
        return null;
    }

    /// <summary>An attacker of that type at the start of the row, through ZombieManagement.Bulid.</summary>
    public static string Spawn(string type, int row)
    {
        if (_cells == null) return "attackers come in GameScene";
        if (!(_prefabs.TryGetValue(type, out var prefab) && prefab is Zombie)) return "no attacker " + type;
        // Five rows, matching the five entries of the manager's initPosY.
        if (row < 0 || row > 4) return "rows are 0..4";
        // Bulid places the copy at (bornX, initPosY[row]) and adds it to the live list.
        ZombieManagement.Instance.Bulid((Zombie)prefab, row);
        return null;
    }
}
