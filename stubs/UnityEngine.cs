// Stand-in for the Unity engine (not the engine itself): only the members this project's scripts
// call, plus Engine, through which the example host builds scenes, runs frames and delivers
// trigger messages. What the real engine would show or play is printed as one line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static float Distance(Vector3 a, Vector3 b) {
            float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
            return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }
    }

    public class GameObject {
        public string name;
        public string tag;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool active;

        // The host builds scenes with it; an object the scene starts hidden passes active false.
        public GameObject(string name, bool active = true) {
            this.name = name;
            this.active = active;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) {
            if (value == active) return;
            active = value;
            Console.WriteLine((value ? "shown " : "hidden ") + name);
            if (!value) Engine.coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
    }

    public class Transform : Component {
        public Vector3 position;
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent {
            get => parentTransform;
            set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
        }

        public Transform GetChild(int index) => children[index];
    }

    public class Collider : Component { }

    public class MonoBehaviour : Component {
        internal bool awoken, started;

        // Messages are called by name, private ones too, as the engine does. An exception is
        // printed and the game goes on.
        internal void Send(string message, params object[] args) {
            try {
                GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
            }
            catch (TargetInvocationException e) {
                Console.WriteLine("exception: " + e.InnerException.Message);
            }
        }

        internal void Wake() {
            if (!awoken) { awoken = true; Send("Awake"); }
            if (!started) { started = true; Send("Start"); }
        }

        public void StartCoroutine(IEnumerator routine) {
            Engine.Advance(new Routine { owner = this, body = routine, frame = Engine.frameCount });
        }
    }

    internal class Routine {
        public MonoBehaviour owner;
        public IEnumerator body;
        public int frame;
        public float wait;
    }

    public class WaitForSeconds {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time {
        public static float timeScale = 1;
    }

    public class NavMeshAgent : Component {
        public float speed = 3.5f;
        public Vector3 destination;
        bool stopped;

        /// <summary>
        /// Straight-line distance to destination, whereas Unity measures what is left of the path
        /// along the navigation mesh.
        /// </summary>
        public float remainingDistance => Vector3.Distance(transform.position, destination);

        /// <summary>
        /// Once stopped, the agent never moves again in this stub; Unity's agent can be set going
        /// again through Resume or isStopped.
        /// </summary>
        public void Stop() { stopped = true; }

        // Straight toward destination; no path finding.
        internal void Move(float seconds) {
            float distance = remainingDistance;
            if (stopped || distance == 0) return;
            // Moves at full speed from the first frame and lands exactly on the destination,
            // unlike Unity's agent, which accelerates, brakes by its acceleration and
            // stoppingDistance and steers around obstacles. At speed 1.5 over one 0.02 s frame, 40
            // away, part is 0.03 / 40 = 0.00075 of the gap.
            float part = Math.Min(speed * seconds, distance) / distance;
            Vector3 p = transform.position;
            transform.position = new Vector3(p.x + (destination.x - p.x) * part, p.y + (destination.y - p.y) * part, p.z + (destination.z - p.z) * part);
        }
    }

    public class Animation : Component {
        public void Play(string animation) { Console.WriteLine(gameObject.name + " plays " + animation); }

        public void Blend(string animation) { Console.WriteLine(gameObject.name + " blends " + animation); }
    }

    public class AudioSource : Component {
        public void Play() { Console.WriteLine("sound " + gameObject.name); }
    }

    public static class AudioListener {
        public static float volume = 1;
    }

    public static class Debug {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Handheld {
        public static void Vibrate() { Console.WriteLine("vibrate"); }
    }

    public static class Application {
        public static void OpenURL(string url) { Console.WriteLine("open " + url); }

        // Tells the host to stop; it does not end the process.
        public static void Quit() { Console.WriteLine("quit"); Engine.quit = true; }
    }

    /// <summary>
    /// Kept in memory and, once the host names a file, saved to it as key=value lines.
    /// </summary>
    public static class PlayerPrefs {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        static string file;

        public static int GetInt(string key) => values.TryGetValue(key, out var v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? i : 0;

        public static float GetFloat(string key) => values.TryGetValue(key, out var v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : 0;

        public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }

        public static void SetFloat(string key, float value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }

        public static void DeleteAll() { values.Clear(); Save(); }

        public static void Load(string path) {
            file = path;
            if (!File.Exists(path)) return;
            foreach (var line in File.ReadAllLines(path)) {
                int equals = line.IndexOf('=');
                if (equals > 0) values[line.Substring(0, equals)] = line.Substring(equals + 1);
            }
        }

        /// <summary>
        /// Every change rewrites the whole file at once, unlike Unity, which keeps changes in
        /// memory until PlayerPrefs.Save is called or the application quits.
        /// </summary>
        static void Set(string key, string value) { values[key] = value; Save(); }

        static void Save() {
            if (file != null) File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    /// <summary>
    /// The engine's own part, for the host: scene builders by index, frames, trigger messages.
    /// </summary>
    public static class Engine {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Routine> coroutines = new List<Routine>();
        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static int pending = -1;
        internal static int frameCount;
        public static int scene = -1;
        public static bool quit;

        public static void Reset() {
            objects.Clear();
            coroutines.Clear();
            builders.Clear();
            pending = scene = -1;
            quit = false;
        }

        public static void Register(int index, Action build) { builders[index] = build; }

        internal static void Load(int index) { pending = index; }

        static List<MonoBehaviour> Behaviours() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        public static void Frame(float seconds) {
            frameCount++;
            if (pending >= 0) LoadPending();
            float scaled = seconds * Time.timeScale;
            foreach (var behaviour in Behaviours()) {
                if (!behaviour.gameObject.activeInHierarchy) continue;
                behaviour.Wake();
                behaviour.Send("Update");
            }
            foreach (var agent in objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<NavMeshAgent>()).ToList()) {
                agent.Move(scaled);
            }
            // A coroutine started during this frame first counts its wait from the next one.
            foreach (var routine in coroutines.ToList()) {
                if (coroutines.Contains(routine) && routine.frame < frameCount && (routine.wait -= scaled) <= 1e-4f) Advance(routine);
            }
        }

        static void LoadPending() {
            int index = pending;
            pending = -1;
            if (!builders.TryGetValue(index, out var build)) {
                Console.WriteLine("no scene " + index);
                return;
            }
            // The old scene goes first: each behaviour whose Awake ran gets OnDestroy.
            foreach (var behaviour in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.awoken).ToList()) behaviour.Send("OnDestroy");
            objects.Clear();
            coroutines.Clear();
            scene = index;
            Console.WriteLine("scene " + index);
            build();
            var behaviours = Behaviours();
            foreach (var behaviour in behaviours) { behaviour.awoken = true; behaviour.Send("Awake"); }
            foreach (var behaviour in behaviours) { behaviour.started = true; behaviour.Send("Start"); }
        }

        internal static void Advance(Routine routine) {
            if (!routine.body.MoveNext()) {
                coroutines.Remove(routine);
                return;
            }
            routine.wait = (routine.body.Current as WaitForSeconds)?.seconds ?? 0;
            if (!coroutines.Contains(routine)) coroutines.Add(routine);
        }

        // OnTriggerStay(other) on each behaviour of target, as physics delivers it.
        public static void Trigger(GameObject target, Collider other) {
            foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToList()) {
                if (target.activeInHierarchy) behaviour.Send("OnTriggerStay", other);
            }
        }
    }
}

namespace UnityEngine.SceneManagement {

    public static class SceneManager {
        // The load happens at the start of the next frame.
        public static void LoadScene(int sceneBuildIndex) { Engine.Load(sceneBuildIndex); }
    }
}

namespace UnityEngine.UI {

    public class Text : Component {
        public string text {
            // Setting text only prints it; nothing is stored and there is no getter, unlike
            // Unity's Text, whose text can be read back.
            set { Console.WriteLine(gameObject.name + ": " + value); }
        }
    }
}
