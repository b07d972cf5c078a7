// Stand-in for the game engine: it draws and sounds nothing; a Collider is a 1-unit box.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine imitation keeps every object in the static Engine. It runs Awake on AddComponent.
    /// Each Frame runs Start, Update, due coroutines and overlap checks, and it draws and plays
    /// nothing.
    /// </summary>
    public class Object { public string name; }
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public record WaitForSeconds(float seconds);
    public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow }
    /// <summary>
    /// This is fixed at 0.02 here, unlike Unity, where it is the real duration of the last frame.
    /// </summary>
    public static class Time { public const float deltaTime = .02f; }

    public record struct Vector3(float x, float y, float z)
    {
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public class Transform
    {
        public Vector3 position;
        public void Translate(float x, float y, float z) { position.x += x; position.y += y; position.z += z; }
    }

    public class GameObject : Object
    {
        public string tag;
        public Transform transform = new();
        internal List<Component> components = new();
        public GameObject(string name) { this.name = name; Engine.objects.Add(this); }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            Engine.Send(c, "Awake");
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public static GameObject FindWithTag(string tag) => Engine.objects.Find(o => o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class SpriteRenderer : Component { public Sprite sprite; }
    public class Collider : Component { }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip, float volume) => Console.WriteLine($"sound {clip.name} {volume}");
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
    }

    public static class Input
    {
        public static bool GetKey(string name) => Engine.held.Contains(name);

        public static bool GetKeyDown(KeyCode key)
        {
            var name = key.ToString()[..^5].ToLower();
            return GetKey(name) && !Engine.before.Contains(name);
        }
    }

    public static class Engine
    {
        public static List<GameObject> objects = new();
        internal static string[] held = { }, before = { };
        static List<(float due, IEnumerator routine)> waiting = new();
        static HashSet<(Collider, Collider)> touching = new();
        static float now;

        public static void Clear()
        {
            objects.Clear(); waiting.Clear(); touching.Clear(); held = before = new string[0]; now = 0;
            SceneManagement.SceneManager.loaded = null;
        }

        // Messages are found by name, private methods included.
        internal static void Send(Component c, string message, params object[] args) =>
            c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);

        internal static void Resume(IEnumerator routine)
        {
            // A coroutine that yields null is due at once, so it resumes later in the same frame,
            // unlike Unity, which resumes it next frame.
            if (routine.MoveNext()) waiting.Add((now + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
        }

        public static void Frame(params string[] keys)
        {
            before = held; held = keys; now += Time.deltaTime;
            foreach (var m in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
            {
                if (!m.started) { m.started = true; Send(m, "Start"); }
                Send(m, "Update");
            }
            foreach (var w in waiting.ToList())
                if (w.due <= now) { waiting.Remove(w); Resume(w.routine); }
            var colliders = objects.SelectMany(o => o.components).OfType<Collider>().ToList();
            foreach (var a in colliders)
                foreach (var b in colliders)
                {
                    var (p, q) = (a.transform.position, b.transform.position);
                    // Any two overlapping colliders trigger here, whereas Unity also needs one
                    // trigger collider and a Rigidbody.
                    if (a == b || Math.Abs(p.x - q.x) >= 1 || Math.Abs(p.y - q.y) >= 1 || Math.Abs(p.z - q.z) >= 1) touching.Remove((a, b));
                    else if (touching.Add((a, b)))
                        foreach (var m in a.gameObject.components.OfType<MonoBehaviour>()) Send(m, "OnTriggerEnter", b);
                }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loaded;
        public static void LoadScene(string name) => Console.WriteLine("scene " + (loaded = name));
    }
}
