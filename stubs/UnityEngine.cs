// Stand-in for the Unity engine (UnityEngine), which cannot run here. It is not the engine: it holds
// only the types and members that the game's scripts call, and the lifecycle Unity gives them
// (Awake, OnEnable, OnDisable, Start, FixedUpdate, Update, coroutines and asynchronous scene loading).
// Host is the stand-in's own: it is not Unity's, and only a host calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Host.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy) Host.Wake(this);
            if (was && !activeInHierarchy) Host.Sleep(this);
        }

        /// <summary>
        /// Unity runs Awake inside AddComponent; here, while Host.building is set, nothing runs
        /// until the builder returns and Host wakes the active roots, so fields set after
        /// AddComponent are already filled when Awake and OnEnable run.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (activeInHierarchy && component is MonoBehaviour behaviour && !Host.building) behaviour.Enable();
            return component;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public sealed class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; }
        public Vector3 localEulerAngles => localRotation.eulerAngles;

        /// <summary>
        /// Unlike Unity, parent rotation and scale are ignored: world position is just the sum of
        /// the local positions up the chain.
        /// </summary>
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        /// <summary>
        /// Unity's SetParent keeps the world position by default; this one keeps localPosition, so
        /// a moved child shifts with its new parent.
        /// </summary>
        public void SetParent(Transform value)
        {
            parent?.children.Remove(this);
            parent = value;
            value?.children.Add(this);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started, on;

        /// <summary>
        /// Returns nothing, where Unity returns a Coroutine. A yielded WaitForSeconds waits that
        /// much game time, and any other yielded value, null included, waits one frame.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Host.Run(this, routine);

        internal void Enable()
        {
            if (on) return;
            on = true;
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
            Call("OnEnable");
        }

        // As in Unity, an exception ends only the call it came from: it is logged and the frame goes on.
        internal void Call(string method)
        {
            MethodInfo magic = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try { magic?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null); }
            catch (Exception e) { Debug.Log(e.GetType().Name + " in " + GetType().Name + "." + method + ": " + e.Message); }
        }
    }

    /// <summary>The stand-in's own, not Unity's: the player loop, the scene list and the device, for a host to drive.</summary>
    public static class Host
    {
        private const float FixedStep = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool building;
        private static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
        private static readonly List<(MonoBehaviour owner, IEnumerator body, int frame, float resumeAt)> routines = new List<(MonoBehaviour, IEnumerator, int, float)>();
        private static (AsyncOperation operation, Action build) loading;
        private static float fixedTime;

        public static bool quitRequested { get; internal set; }
        public static IEnumerable<GameObject> Roots => objects.Where(o => o.transform.parent == null);

        /// <summary>Registers the scene that LoadSceneAsync opens by this build index or name.</summary>
        public static void AddScene(int buildIndex, string name, Action build) => scenes[buildIndex] = (name, build);

        /// <summary>Opens the player at a scene, as a launch does.</summary>
        public static void LoadScene(int buildIndex)
        {
            quitRequested = false;
            loading = default;
            Build(scenes[buildIndex].build);
        }

        public static void Tilt(Vector3 acceleration) => Input.acceleration = acceleration;

        public static void KeepPrefsIn(string path) => PlayerPrefs.Open(path);

        /// <summary>Runs one frame that lasts the given unscaled seconds.</summary>
        public static void Step(float seconds)
        {
            Time.frameCount++;
            AsyncOperation operation = loading.operation;
            if (operation?.progress < 0.9f) operation.progress = ++operation.steps / 10f;
            else if (operation?.allowSceneActivation == true)
            {
                Build(loading.build);
                loading = default;
                operation.progress = 1f;
                operation.isDone = true;
            }
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started).ToList())
            {
                if (!behaviour.on) continue;
                behaviour.started = true;
                behaviour.Call("Start");
            }
            for (fixedTime += seconds * Time.timeScale; fixedTime >= FixedStep; fixedTime -= FixedStep)
            {
                Time.deltaTime = FixedStep;
                Each("FixedUpdate");
            }
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Each("Update");
            foreach (var routine in routines.ToList())
            {
                if (!routines.Contains(routine) || routine.frame == Time.frameCount || Time.time < routine.resumeAt) continue;
                routines.Remove(routine);
                Run(routine.owner, routine.body);
            }
        }

        internal static AsyncOperation LoadAsync(Action build)
        {
            loading = (new AsyncOperation(), build);
            return loading.operation;
        }

        internal static AsyncOperation LoadAsync(int buildIndex) => LoadAsync(scenes[buildIndex].build);

        internal static AsyncOperation LoadAsync(string name) => LoadAsync(scenes.Values.First(s => s.name == name).build);

        internal static void Run(MonoBehaviour owner, IEnumerator body)
        {
            if (body.MoveNext())
                routines.Add((owner, body, Time.frameCount, body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0f));
        }

        internal static void Wake(GameObject target)
        {
            if (building) return;
            foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToList()) behaviour.Enable();
            foreach (Transform child in target.transform.children.ToList())
                if (child.gameObject.activeSelf) Wake(child.gameObject);
        }

        // Coroutines end with their object, and OnDisable runs, as in Unity when it is turned off.
        internal static void Sleep(GameObject target)
        {
            foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().Where(b => b.on))
            {
                behaviour.on = false;
                behaviour.Call("OnDisable");
            }
            routines.RemoveAll(r => r.owner.gameObject == target);
            foreach (Transform child in target.transform.children) Sleep(child.gameObject);
        }

        private static IEnumerable<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.on);

        private static void Each(string method)
        {
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started).ToList())
                if (behaviour.on) behaviour.Call(method);
        }

        private static void Build(Action build)
        {
            objects.Clear();
            routines.Clear();
            RenderSettings.skybox = null;
            RenderSettings.fogColor = new Color(0.5f, 0.5f, 0.5f, 1f);
            building = true;
            try { build(); }
            finally { building = false; }
            foreach (GameObject root in Roots.Where(o => o.activeSelf).ToList()) Wake(root);
        }
    }

    public sealed class AsyncOperation
    {
        /// <summary>
        /// Progress here rises by 0.1 each frame up to 0.9, whatever is loading, and the scene
        /// opens in the first later frame that allows activation.
        /// </summary>
        internal int steps;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class Input
    {
        public static Vector3 acceleration { get; internal set; }
    }

    public enum KeyCode { Escape = 27 }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// Fixed at false, as in a built player, never true as in Unity's editor.
        /// </summary>
        public static bool isEditor => false;
        /// <summary>
        /// Only logs the address, where Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("Would open " + url);

        public static void Quit()
        {
            // Unity closes the player; here a log line is written and quitRequested stops the
            // host's loop, but the current frame runs on.
            Debug.Log("Quit");
            Host.quitRequested = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(Convert.ToString(message, CultureInfo.InvariantCulture));
    }

    /// <summary>Keeps ints, and keeps them in a plain text file of key=value lines when the host names one.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        private static string file;

        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int value) ? value : defaultValue;

        /// <summary>
        /// Writes the whole file at every SetInt, where Unity keeps changes until PlayerPrefs.Save
        /// or quit; only int values exist here.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            ints[key] = value;
            if (file != null) File.WriteAllLines(file, ints.Select(p => p.Key + "=" + p.Value));
        }

        internal static void Open(string path)
        {
            file = path;
            ints.Clear();
            if (path == null || !File.Exists(path)) return;
            foreach (string[] pair in File.ReadAllLines(path).Select(l => l.Split('=')).Where(p => p.Length == 2))
                ints[pair[0]] = int.Parse(pair[1], CultureInfo.InvariantCulture);
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
        public static Color fogColor { get; set; }
    }

    public class Material : Object
    {
        public Material(string name) => this.name = name;
    }

    public class Sprite : Object
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    /// <summary>
    /// Unity adds the named component along with the script; here the attribute has no effect.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => Host.LoadAsync(sceneBuildIndex);
        public static AsyncOperation LoadSceneAsync(string sceneName) => Host.LoadAsync(sceneName);
    }
}

// Unity's ads package: the scripts name it in a using, and call nothing in it.
namespace UnityEngine.Advertisements
{
}
