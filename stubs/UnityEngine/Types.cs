// A plain stand-in for the game engine's scripting API, written from the calls that the scripts in
// 002_part/src make: values, time, input, rendering, sound, 2D colliders, the animator, coroutine
// waits and scene loading. Not the engine's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 one => new Vector2(1, 1);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => $"({x:0.##}, {y:0.##})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float k) => new Vector3(a.x * k, a.y * k, a.z * k);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
        public override string ToString() => $"RGBA({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Random
    {
        private static System.Random _random = new System.Random();
        public static void InitState(int seed) => _random = new System.Random(seed);
        /// <summary>Between min and max, both included.</summary>
        public static float Range(float min, float max) => min + (float)_random.NextDouble() * (max - min);
        /// <summary>From min up to max, max left out.</summary>
        public static int Range(int min, int max) => _random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>The host presses buttons with Engine.PressMouseButton.</summary>
    public static class Input
    {
        internal static readonly HashSet<int> pressed = new HashSet<int>(), down = new HashSet<int>();
        public static bool GetMouseButtonDown(int button) => down.Contains(button);
    }

    /// <summary>Records what the scripts ask for; nothing quits and no browser starts.</summary>
    public static class Application
    {
        public static bool quitRequested { get; internal set; }
        public static string openedURL { get; internal set; }
        public static void Quit() => quitRequested = true;
        public static void OpenURL(string url) => openedURL = url;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public bool enabled = true;
        public Sprite sprite;
        public Color color = Color.white;
        public string sortingLayerName = "Default";
        public int sortingOrder;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        internal virtual Vector2 extent => default;

        /// <summary>Whether the two overlap now (both enabled and on active objects).</summary>
        public bool IsTouching(Collider2D other)
            => isActiveAndEnabled && other && other.isActiveAndEnabled && Overlaps(other);

        internal bool Overlaps(Collider2D other)
        {
            Vector2 a = transform.position, b = other.transform.position;
            return Math.Abs(a.x + offset.x - b.x - other.offset.x) < (extent.x + other.extent.x) / 2
                && Math.Abs(a.y + offset.y - b.y - other.offset.y) < (extent.y + other.extent.y) / 2;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        internal override Vector2 extent => size;
    }

    /// <summary>
    /// Parameters (bools and triggers) choose the clip: the last added clip whose name is a set
    /// parameter plays, else the first added clip. A clip entered through a trigger stays to the end
    /// (and after). Clips advance by deltaTime × speed and send their events, by name, to the
    /// scripts of the animator's object (SendMessage). A looping clip picks again at its end.
    /// </summary>
    public class Animator : Behaviour
    {
        public float speed = 1;
        [SerializeField] private List<Clip> clips = new List<Clip>();
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        private readonly HashSet<string> triggers = new HashSet<string>();
        private Clip _clip;
        private float _time;
        private bool _final;

        [Serializable]
        private class Clip
        {
            public string name;
            public float length;
            public bool loop;
            public (float time, string function)[] events;
        }

        /// <summary>Host set-up: a clip of that length and its animation events (time, method name).</summary>
        public void AddClip(string name, float length, bool loop, params (float time, string function)[] events)
            => clips.Add(new Clip { name = name, length = length, loop = loop, events = events.OrderBy(e => e.time).ToArray() });

        public string currentClip => _clip?.name;
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
        public void SetTrigger(string name) => triggers.Add(name);

        internal void Step(float deltaTime)
        {
            if (clips.Count == 0) return;
            Pick();
            float left = deltaTime * speed;
            for (int guard = 0; left > 0 && guard < 100; guard++)
            {
                if (!_clip.loop && _time >= _clip.length) return;
                float end = _time + left;
                if (end < _clip.length)
                {
                    Fire(end, false);
                    return;
                }
                Fire(_clip.length, true);
                left = end - _clip.length;
                if (!_clip.loop) return;
                _time = 0;
                Pick();
            }
        }

        private void Pick()
        {
            if (_final) return;
            var next = clips.LastOrDefault(c => GetBool(c.name) || triggers.Contains(c.name)) ?? clips[0];
            _final = triggers.Remove(next.name);
            if (next == _clip) return;
            _clip = next;
            _time = 0;
        }

        private void Fire(float to, bool includeEnd)
        {
            var due = _clip.events.Where(e => e.time >= _time && (e.time < to || includeEnd && e.time <= to)).ToArray();
            _time = to;
            foreach (var e in due) gameObject.SendMessage(e.function);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Records the scene asked for; the host builds it.</summary>
    public static class SceneManager
    {
        public static string loadedScene { get; internal set; }
        public static void LoadScene(string sceneName) => loadedScene = sceneName;
    }
}
