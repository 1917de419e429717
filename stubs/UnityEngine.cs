// Stand-in for the Unity engine: a plain replacement for the parts of UnityEngine, UnityEngine.UI
// and UnityEngine.SceneManagement that the game's scripts and the player call. No rendering,
// physics or sound: objects, components, frames, timers, scene loads and PlayerPrefs, kept small.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Drives the stand-in: the build list, the loaded scene's objects and the frames.</summary>
    public static class Engine
    {
        public const double Step = 0.02;
        public static (string name, Action build)[] BuildList = [];
        public static int LoadedScene;
        public static bool Quitting;
        public static readonly List<GameObject> Objects = [];
        internal static double time;
        static readonly List<(MonoBehaviour owner, double at, string method)> invokes = [];
        static readonly List<(MonoBehaviour owner, double at, IEnumerator routine)> coroutines = [];
        static int? pending;

        /// <summary>A new run: engine statics as at launch, then scene 0.</summary>
        public static void Boot(params (string name, Action build)[] buildList)
        {
            BuildList = buildList;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            AudioListener.pause = Quitting = false;
            time = 0;
            Load(0);
        }

        internal static void RequestLoad(int index) => pending = index;
        internal static void RequestLoad(string name) => pending = Array.FindIndex(BuildList, s => s.name == name);

        static void Load(int index)
        {
            Objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            LoadedScene = index;
            BuildList[index].build();
        }

        static List<MonoBehaviour> Behaviours() =>
            Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>One frame: Awake, Start and Update, then timers on scaled time, then a pending load.</summary>
        public static void Frame()
        {
            // Awake runs only at the next frame, for behaviours on active objects; Unity calls
            // Awake as soon as an active object gets the component or is activated.
            foreach (var b in Behaviours().Where(b => !b.awoken)) { b.awoken = true; Call(b, "Awake"); }
            foreach (var b in Behaviours().Where(b => b.enabled && !b.started)) { b.started = true; Call(b, "Start"); }
            foreach (var b in Behaviours().Where(b => b.enabled && b.started)) Call(b, "Update");
            time += Step * Time.timeScale;
            foreach (var i in invokes.Where(i => i.at <= time).ToList()) { invokes.Remove(i); Call(i.owner, i.method); }
            foreach (var c in coroutines.Where(c => c.at <= time).ToList()) { coroutines.Remove(c); Resume(c.owner, c.routine); }
            if (pending is int next) { pending = null; Load(next); }
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay) => invokes.Add((owner, time + delay, method));

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add((owner, time + (routine.Current is WaitForSeconds w ? w.seconds : 0), routine));
        }

        /// <summary>Calls a method by name, private ones too, as Unity does; an exception is logged, not thrown.</summary>
        public static void Call(object target, string method, params object[] args)
        {
            var m = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
            try { m?.Invoke(target, args); }
            catch (TargetInvocationException e) { Console.WriteLine($"Exception in {target.GetType().Name}.{method}: {e.InnerException!.GetType().Name}: {e.InnerException.Message}"); }
        }

        /// <summary>Two objects meet only when both have an enabled collider; the message goes to both.</summary>
        public static void Contact(GameObject a, GameObject b, string message)
        {
            // Any two enabled colliders meet, with no Rigidbody or isTrigger check; Unity sends
            // trigger messages only when one collider is a trigger and a Rigidbody is involved.
            var ca = a.components.OfType<Collider>().FirstOrDefault(c => c.enabled);
            var cb = b.components.OfType<Collider>().FirstOrDefault(c => c.enabled);
            if (ca == null || cb == null) return;
            a.SendMessage(message, message == "OnCollisionEnter" ? new Collision(b) : cb);
            b.SendMessage(message, message == "OnCollisionEnter" ? new Collision(a) : ca);
        }
    }

    public struct Vector3(float x, float y, float z)
    {
        public float x = x, y = y, z = z;
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = [];
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

        public void SendMessage(string methodName, object value)
        {
            // A message that no behaviour has is ignored here; Unity's SendMessage logs an error
            // for it by default.
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) Engine.Call(b, methodName, value);
        }

        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
        /// <summary>
        /// An undefined tag gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position, eulerAngles;
        readonly List<Transform> children = [];
        Transform _parent;

        public Transform parent
        {
            get => _parent;
            set { _parent?.children.Remove(this); _parent = value; value?.children.Add(this); }
        }

        public Transform GetChild(int index) => children[index];
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
        public static void print(object message) => Debug.Log(message);
    }

    public class Rigidbody : Component { public bool isKinematic; }
    public class Collider : Component { public bool enabled = true; }
    public class BoxCollider : Collider { }
    public class CapsuleCollider : Collider { }
    public class Animator : Behaviour { }
    public class AudioSource : Behaviour { public float volume = 1; }

    public class Collision(GameObject gameObject)
    {
        public GameObject gameObject = gameObject;
    }

    public class WaitForSeconds(float seconds)
    {
        public readonly float seconds = seconds;
    }

    public static class Time { public static float timeScale = 1; }

    public static class AudioListener
    {
        public static bool pause;
        public static float volume = 1;
    }

    public static class Application
    {
        public static void LoadLevel(int index) => Engine.RequestLoad(index);
        public static void LoadLevel(string name) => Engine.RequestLoad(name);
        public static void LoadLevelAsync(int index) => Engine.RequestLoad(index);
        /// <summary>
        /// Prints the address instead of opening it, as Unity does.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
        /// <summary>
        /// Only sets the flag that the player's command loop checks; Unity closes the application.
        /// </summary>
        public static void Quit() => Engine.Quitting = true;
    }

    /// <summary>key=value lines in PlayerPrefs.txt in the working directory, read and written on each call.</summary>
    public static class PlayerPrefs
    {
        const string path = "PlayerPrefs.txt";

        static Dictionary<string, string> Read() => !File.Exists(path) ? [] :
            File.ReadAllLines(path).Select(l => l.Split('=', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);

        public static int GetInt(string key) => Read().TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : 0;
        public static void SetInt(string key, int value) => SetString(key, value.ToString());

        public static void SetString(string key, string value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Screen { public static int sleepTimeout; }
    public static class SleepTimeout { public const int NeverSleep = -1; }
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { }
    public class Button : MonoBehaviour { public bool interactable = true; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadSceneAsync(string sceneName) => Engine.RequestLoad(sceneName);
    }
}
