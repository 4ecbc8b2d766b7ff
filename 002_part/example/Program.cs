/*
 * A text console drives the game scripts. It builds the menu or lane scene, reads one command per
 * line, turns each command into a pointer or input action followed by a single frame, and then
 * prints what is new, gone or changed on the screen. Snapshot and Walk keep a map from each active
 * object to its path, depth and a text summary, and Report compares that map with the one from the
 * previous command to produce the '+', '-' and '~' lines. A scene load that a script requests is
 * only noticed in Report, which then rebuilds the scene from scratch through Load.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Plays the engine's part for the game scripts on the stand-ins of stubs/: builds a scene
/// (Scenes.cs), reads typed commands from standard input, runs the frame loop and prints what the
/// screen shows (after each command, what changed on it) and what happened.
/// </summary>
public static class Program
{
    /// <summary>
    /// Every command that acts advances the game by exactly one step of this length, and wait runs
    /// as many steps as fit in the time it is given.
    /// </summary>
    private const float Step = 0.02f;
    /// <summary>
    /// Command finds the usage line for a command by looking for the command word followed by "
    /// &lt;", so every command that takes arguments needs a line written in that form here.
    /// </summary>
    private const string Help = @"Commands (objects by the names that show lists, or by their path):
  show                          the screen: active objects, texts, units
  click <object>                a button or a toggle
  type <field> <text>           text into an input field
  hover <object>, leave <object>  the pointer enters or leaves an object
  mouse                         a click on the screen
  wait <seconds>                runs the frames (steps of 0.02 s)
  plant <type> <row> <column>   a defender in a grid cell (GameScene; rows 0..4, columns 0..8)
  spawn <type> <row>            an attacker at the start of a row (GameScene)
  load <scene>                  MenuScene or GameScene, as the engine loads a scene
  help; quit (or the end of the input)
Defenders: Bulma JiiaoZi Krillin Shinhan XiaoWuKong Yamcha. Attackers: Cymbal Drum Tambourine Piccolo.
Lines: '+' shown, '-' gone, '~' changed, '*' what happened.";

    /// <summary>
    /// The minimum number of words, counting the command itself. "plant Bulma 0", for example, has
    /// three words, fewer than four, so only the usage line is printed.
    /// </summary>
    private static readonly Dictionary<string, int> _arguments = new Dictionary<string, int>
    {
        ["click"] = 2, ["type"] = 2, ["hover"] = 2, ["leave"] = 2, ["wait"] = 2, ["plant"] = 4, ["spawn"] = 3, ["load"] = 2,
    };
    /// <summary>
    /// The screen as it stood after the last report, which serves as the baseline for the next '+',
    /// '-' and '~' lines.
    /// </summary>
    private static Dictionary<GameObject, (string path, int depth, string text)> _shown;
    /// <summary>
    /// Numbers units in the order they are first seen, so a unit keeps its #n across reports. Load
    /// clears it, so numbering starts again at 1.
    /// </summary>
    private static readonly Dictionary<GameObject, int> _numbers = new Dictionary<GameObject, int>();
    /// <summary>
    /// The last opened address that was already reported, so each new one is printed only once.
    /// </summary>
    private static string _url;

    public static void Main()
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        // The ES3_SAVE_FOLDER environment variable takes precedence. Without it, saves go to a
        // "saves" folder under the current directory.
        ES3.folder = Environment.GetEnvironmentVariable("ES3_SAVE_FOLDER") ?? Path.GetFullPath("saves");
        Console.WriteLine("Save file: " + ES3.filePath + ". Type help for the commands.");
        Load("MenuScene");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Blank lines and lines starting with '#' are skipped, so a script file can carry
            // comments.
            if (words.Length == 0 || words[0].StartsWith("#")) continue;
            // When input comes from a file, the command is echoed so that the output reads as a
            // transcript.
            if (Console.IsInputRedirected) Console.WriteLine("> " + string.Join(" ", words));
            if (words[0] == "quit" || words[0] == "exit") break;
            try
            {
                Command(words);
            }
            catch (Exception e)
            {
                // The engine does not catch script exceptions; each command reports its own.
                var at = e.TargetSite == null ? "" : " in " + e.TargetSite.DeclaringType?.Name + "." + e.TargetSite.Name;
                Console.WriteLine("* error" + at + ": " + e.GetType().Name + ": " + e.Message);
            }
            // Report runs even after a failed command, because the command may have changed the
            // screen before it threw.
            if (Report()) break;
        }
    }

    private static void Command(string[] words)
    {
        // help and show are not in the table, so they never get this check.
        if (_arguments.TryGetValue(words[0], out var count) && words.Length < count)
        {
            Console.WriteLine(Help.Split('\n').First(l => l.Contains(words[0] + " <")).Trim());
            return;
        }
        string problem = null;
        // help, show, wait and load return early and run no extra frame. load only records the
        // request here, and Report performs it.
        switch (words[0])
        {
            case "help":
                Console.WriteLine(Help);
                return;
            case "show":
                Show();
                return;
            case "wait":
                // The invariant culture makes "0.5" parse the same way on every system locale.
                Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture), Step);
                return;
            case "load":
                if (words[1] == "MenuScene" || words[1] == "GameScene") SceneManager.LoadScene(words[1]);
                else Console.WriteLine("no scene " + words[1]);
                return;
            case "mouse":
                Engine.PressMouseButton(0);
                break;
            case "click":
                if (!Engine.Click(Find(words[1]))) problem = "nothing to click: " + words[1];
                break;
            case "hover":
            case "leave":
                if (!Engine.Hover(Find(words[1]), words[0] == "hover")) problem = "nothing to hover: " + words[1];
                break;
            case "type":
                var field = Find(words[1])?.GetComponent<InputField>();
                // All words after the field name are joined with single spaces, so runs of spaces
                // in the typed text collapse.
                if (field) field.text = string.Join(" ", words.Skip(2));
                else problem = "no input field " + words[1];
                break;
            case "plant":
                problem = Scenes.Plant(words[1], int.Parse(words[2]), int.Parse(words[3]));
                break;
            case "spawn":
                problem = Scenes.Spawn(words[1], int.Parse(words[2]));
                break;
            default:
                problem = "unknown command " + words[0] + " (help lists them)";
                break;
        }
        // A frame runs only when the action took place, so a failed click leaves the game time
        // where it was.
        if (problem != null) Console.WriteLine(problem);
        else Engine.Frame(Step);
    }

    /// <summary>An active object by name, or by the end of its path.</summary>
    private static GameObject Find(string name)
        => GameObject.Find(name) ?? Object.FindObjectsOfType<Transform>().FirstOrDefault(t => PathOf(t).EndsWith("/" + name))?.gameObject;

    /// <summary>
    /// Builds the slash-separated path from the root down. Find matches on "/" + name, so a name
    /// only matches a whole final segment.
    /// </summary>
    private static string PathOf(Transform t) => t.parent ? PathOf(t.parent) + "/" + t.name : t.name;

    /// <summary>Builds a scene on an emptied engine and shows it.</summary>
    private static void Load(string scene)
    {
        // Emptying the engine first means no object from the previous scene survives into the new
        // one.
        Engine.Reset();
        _url = null;
        _numbers.Clear();
        if (scene == "GameScene") Scenes.Lane();
        else Scenes.Menu();
        // A zero-length frame lets the new scripts initialise without any game time passing, so
        // the first listing shows the scene as it is set up.
        Engine.Frame(0);
        _shown = Snapshot();
        Console.WriteLine("* scene " + scene);
        Show();
    }

    /// <summary>Prints what happened and what changed on the screen; true when the program ends.</summary>
    private static bool Report()
    {
        // Checked before the quit test, so an address opened by the same command as the quit is
        // still reported.
        if (Application.openedURL != _url) Console.WriteLine("* address asked for: " + (_url = Application.openedURL));
        if (Application.quitRequested)
        {
            Console.WriteLine("* quit asked for: the program ends");
            return true;
        }
        // A requested scene replaces the whole screen. Load already lists it, so no diff is
        // printed.
        if (SceneManager.loadedScene != null)
        {
            Load(SceneManager.loadedScene);
            return false;
        }
        // Runs before the snapshot, so its result is part of the screen that gets compared.
        Scenes.JoinLevelItems();
        var now = Snapshot();
        // A window that closes is one line, not one for each of its parts.
        var gone = _shown.Where(e => !now.ContainsKey(e.Key)).Select(e => e.Value.path).ToList();
        // A path is printed only if no gone ancestor covers it. If "Menu/Select" and
        // "Menu/Select/Top" both vanish, only "- Menu/Select" appears, and the trailing "/" keeps
        // "Menu/Sel" from covering "Menu/Select".
        foreach (var path in gone.Where(p => !gone.Any(g => p.StartsWith(g + "/"))))
            Console.WriteLine("- " + path);
        foreach (var (o, entry) in now)
        {
            // Only the text is compared. Since the text includes "at …", a moved object is
            // reported as changed.
            if (!_shown.TryGetValue(o, out var old)) Console.WriteLine(("+ " + entry.path + " " + entry.text).TrimEnd());
            else if (old.text != entry.text) Console.WriteLine(("~ " + entry.path + " " + entry.text).TrimEnd());
        }
        // The new map replaces the baseline even when nothing was printed.
        _shown = now;
        return false;
    }

    private static void Show()
    {
        // Free grid cells are left out of the listing because there are many of them. Taken cells
        // are still shown.
        foreach (var entry in Snapshot().Values.Where(e => e.text != "free"))
            Console.WriteLine((new string(' ', 2 * entry.depth) + entry.path.Split('/').Last() + " " + entry.text).TrimEnd());
    }

    /// <summary>Every active object with what it shows; a unit's parts go into its own line.</summary>
    private static Dictionary<GameObject, (string path, int depth, string text)> Snapshot()
    {
        var shown = new Dictionary<GameObject, (string, int, string)>();
        // Only roots are walked, and Walk descends from there. Roots whose names start with "["
        // are left out of the screen.
        foreach (var t in Object.FindObjectsOfType<Transform>().Where(t => !t.parent && !t.name.StartsWith("[")))
            Walk(t.gameObject, "", 0, shown);
        return shown;
    }

    private static void Walk(GameObject o, string parent, int depth, Dictionary<GameObject, (string, int, string)> shown)
    {
        // An inactive object is skipped along with everything under it, matching what the screen
        // shows.
        if (!o.activeSelf) return;
        bool unit = o.GetComponent<Plant>() || o.GetComponent<Zombie>();
        if (unit && !_numbers.ContainsKey(o)) _numbers[o] = _numbers.Count + 1;
        // A unit is named after the type of its first MonoBehaviour and its number, for example
        // "Drum#3", not after its object name.
        var name = unit ? o.GetComponent<MonoBehaviour>().GetType().Name + "#" + _numbers[o] : o.name;
        var path = parent + name;
        shown[o] = (path, depth, unit ? Unit(o) : Describe(o));
        // A unit's children are not listed separately. Unit folds the ones that matter into the
        // unit's line.
        if (unit) return;
        for (int i = 0; i < o.transform.childCount; i++) Walk(o.transform.GetChild(i).gameObject, path + "/", depth + 1, shown);
    }

    private static string Describe(GameObject o)
    {
        var parts = new List<string>();
        var text = o.GetComponent<Text>();
        // The colour is only printed when it is not white, so a coloured or hover state stands
        // out.
        if (text) parts.Add("\"" + text.text + "\"" + (text.color.Equals(Color.white) ? "" : " " + text.color));
        var field = o.GetComponent<InputField>();
        if (field) parts.Add("[" + field.text + "]");
        var toggle = o.GetComponent<Toggle>();
        if (toggle) parts.Add(toggle.isOn ? "(on)" : "(off)");
        var image = o.GetComponent<Image>();
        if (image && image.sprite) parts.Add("sprite " + image.sprite.name);
        // Fill is only printed below 1, so a full image adds nothing to the line.
        if (image && image.fillAmount < 1) parts.Add("fill " + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture));
        if (o.GetComponent<Button>()) parts.Add("button");
        if (o.GetComponent<EventTrigger>()) parts.Add("hover");
        // UI objects report their anchored position. Other objects report local position, except
        // when it is zero or the object is a grid cell.
        if (o.transform is RectTransform rect) parts.Add("at " + rect.anchoredPosition);
        else if (!o.transform.localPosition.Equals(default(Vector3)) && !o.GetComponent<GridCell>()) parts.Add("at " + (Vector2)o.transform.localPosition);
        if (o.transform.localScale.x != 1) parts.Add("scale " + o.transform.localScale.x.ToString("0.00", CultureInfo.InvariantCulture));
        var cell = o.GetComponent<GridCell>();
        // A cell shows exactly "free" when empty, and Show relies on that exact text to hide it.
        if (cell) parts.Add(cell.hasPlant ? "taken" : "free");
        var zm = o.GetComponent<ZombieManagement>();
        if (zm) parts.Add("alive " + zm.zombieNum_now);
        return string.Join(" ", parts);
    }

    /// <summary>A unit: health, row, position, speed, clip, draw layer, hit flash and its shown parts.</summary>
    private static string Unit(GameObject o)
    {
        var plant = o.GetComponent<Plant>();
        var zombie = o.GetComponent<Zombie>();
        var animator = o.GetComponentInChildren<Animator>();
        // Takes the renderer from the object that holds the Animator, so both the clip and the
        // layer come from the same child.
        var img = animator.GetComponent<SpriteRenderer>();
        var s = plant
            ? $"hp {plant.bloodVolume}/{plant.bloodVolumeMax} row {plant.row}"
            : $"hp {zombie.bloodVolume}/{zombie.bloodVolumeMax} row {zombie.pos_row}";
        s += " at " + (Vector2)o.transform.position;
        if (zombie) s += " speed " + zombie.speed.ToString("0.00", CultureInfo.InvariantCulture);
        // Attackers also show their sorting order, which tells apart several attackers that share
        // a row's layer.
        s += " " + animator.currentClip + " layer " + img.sortingLayerName + (zombie ? "/" + img.sortingOrder : "");
        // Red 1 with green 0 matches the (1, 0, 0) colour a unit is tinted when it is hit.
        if (img.color.r == 1 && img.color.g == 0) s += " HIT";
        for (int i = 0; i < o.transform.childCount; i++)
        {
            var part = o.transform.GetChild(i).gameObject;
            // "anim" and "reach" are left out, so only the other active parts show, each as
            // "+name".
            if (part.activeSelf && part.name != "anim" && part.name != "reach") s += " +" + part.name;
        }
        return s;
    }
}
