// Stand-in for the Unity engine, not the engine: only the members that the scripts in src/ and the
// example host call, enough for the scripts to run in a console program. Engine is the host's entry:
// it runs the clock, loads scenes and sends Awake and Start.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => ReferenceEquals(Live(a), Live(b));
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();
        static Object Live(Object o) => o is null || o.destroyed ? null : o;

        public static Object FindObjectOfType(Type type) =>
            Engine.Objects.Where(o => o.activeSelf).SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is not GameObject gameObject) return;
            Engine.objects.Remove(gameObject);
            gameObject.components.ForEach(c => c.destroyed = true);
        }

        // Keeps the whole object, also when a component is named.
        public static void DontDestroyOnLoad(Object target) =>
            ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public readonly Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // The placeholders have no children, so only the object itself is searched.
        public T GetComponentInChildren<T>() => GetComponent<T>();

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.Objects.Where(o => o.tag == tag && o.activeSelf).ToArray();
    }

    public class Transform
    {
        public Vector3 localPosition;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T[] GetComponents<T>() => gameObject.components.OfType<T>().ToArray();
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Engine.Schedule(this, time, () => method.Invoke(this, null));
        }

        public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>The engine's loop, driven by the host: the clock, scene loads, Awake and Start.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(float time, MonoBehaviour owner, Action action)> timers = new List<(float, MonoBehaviour, Action)>();
        internal static string sceneToLoad;
        static float time;

        // As Unity's main thread context: work posted to it from any thread runs in the engine's loop.
        sealed class MainThread : SynchronizationContext
        {
            readonly Queue<(SendOrPostCallback work, object state)> posted = new();

            public override void Post(SendOrPostCallback work, object state) { lock (posted) posted.Enqueue((work, state)); }

            internal bool Take(out (SendOrPostCallback work, object state) next) { lock (posted) return posted.TryDequeue(out next); }
        }
        static readonly MainThread mainThread = new MainThread();

        /// <summary>Builds the named scene's objects; set by the host.</summary>
        public static Action<string> BuildScene;

        public static string Scene { get; private set; }

        public static IEnumerable<GameObject> Objects => objects;

        /// <summary>
        /// Moves the clock on by some seconds: loads the scene asked for, sends Awake and then Start to
        /// new scripts, runs the work posted to the main thread, and the Invokes and coroutine steps that
        /// fall due, in time order.
        /// </summary>
        public static void Advance(float seconds)
        {
            float end = time + seconds;
            var outer = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(mainThread);
            try
            {
                while (true)
                {
                    if (sceneToLoad != null) Load();
                    var scripts = Objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
                    foreach (var script in scripts.Where(s => !s.awoken)) { script.awoken = true; Send(script, "Awake"); }
                    foreach (var script in scripts.Where(s => !s.started)) { script.started = true; Send(script, "Start"); }
                    while (mainThread.Take(out var next)) next.work(next.state);

                    var due = timers.Where(t => t.time <= end).OrderBy(t => t.time).Take(1).ToList();
                    if (due.Count == 0) break;
                    timers.Remove(due[0]);
                    time = due[0].time;
                    if (!due[0].owner.destroyed) due[0].action();
                }
                time = end;
            }
            finally { SynchronizationContext.SetSynchronizationContext(outer); }
        }

        static void Load()
        {
            Scene = sceneToLoad;
            sceneToLoad = null;
            foreach (var o in Objects.Where(o => !o.kept).ToList()) Object.Destroy(o);
            BuildScene(Scene);
        }

        static void Send(MonoBehaviour script, string message)
        {
            if (!script.destroyed)
                script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
        }

        internal static void Schedule(MonoBehaviour owner, float delay, Action action) => timers.Add((time + delay, owner, action));

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.destroyed && routine.MoveNext())
                Schedule(owner, routine.Current is WaitForSeconds wait ? wait.seconds : 0f, () => Step(owner, routine));
        }
    }

    public record struct Vector3(float x, float y, float z);

    public record struct Color(float r, float g, float b, float a);

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        /// <summary>The names of the clips played, in order: what a player would have heard.</summary>
        public static readonly List<string> Played = new List<string>();

        public AudioClip clip;

        public void PlayOneShot(AudioClip clip) => Played.Add(clip.name);
    }

    /// <summary>Saved keys, kept in a file in the working directory that the next process reads back.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static readonly Dictionary<string, int> prefs = File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static void SetInt(string key, int value) => prefs[key] = value;

        public static int GetInt(string key, int defaultValue) => prefs.TryGetValue(key, out int value) ? value : defaultValue;

        public static void DeleteAll() => prefs.Clear();

        public static void Save() => File.WriteAllLines(FileName, prefs.Select(p => $"{p.Key}={p.Value}"));
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>The pages asked for; no browser is opened.</summary>
        public static readonly List<string> OpenedUrls = new List<string>();

        /// <summary>Set by the host.</summary>
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static void OpenURL(string url) => OpenedUrls.Add(url);
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f, 1f);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Loaded when the engine's clock next moves, as Unity loads it on the next frame.
        public static void LoadScene(string sceneName) => Engine.sceneToLoad = sceneName;
    }
}

namespace UnityEngine.Advertisements
{
    // Named only by AdMobReward's using line.
    public static class Advertisement { }
}
