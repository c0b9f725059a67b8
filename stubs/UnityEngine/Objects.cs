// Plain stand-in for the Unity engine, not the engine: objects, components and the frame loop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
#pragma warning disable 660, 661
    public class Object {
        bool destroyed;

        /// <summary>
        /// Unity destroys at the end of the frame and the components go with the object; here only
        /// this object counts as destroyed, and at once.
        /// </summary>
        public static void Destroy(Object obj) {
            obj.destroyed = true;
            if (obj is GameObject go) go.activeSelf = false;
        }

        // A destroyed object compares equal to null, as in the engine.
        static bool Dead(Object obj) => ReferenceEquals(obj, null) || obj.destroyed;
        public static bool operator ==(Object a, Object b) => Dead(a) ? Dead(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
    }

    public class GameObject : Object {
        readonly List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf { get; internal set; } = true;

        public GameObject() { transform = AddComponent<Transform>(); }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour) {
                Engine.behaviours.Add(behaviour);
                if (activeSelf) behaviour.Enable();
            }
            return component;
        }

        /// <summary>
        /// Deactivating sends no OnDisable here, unlike Unity.
        /// </summary>
        public void SetActive(bool value) {
            bool wakes = value && !activeSelf;
            activeSelf = value;
            if (wakes) foreach (var behaviour in components.OfType<MonoBehaviour>()) behaviour.Enable();
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component {
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public class Animator : Behaviour {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) => parameters.GetValueOrDefault(name);
        /// <summary>
        /// The trigger stays set here; in Unity a transition that uses a trigger resets it.
        /// </summary>
        public void SetTrigger(string name) { parameters[name] = true; }
    }

    public class MonoBehaviour : Behaviour {
        bool awake;
        internal bool started;
        internal bool Live => enabled && gameObject.activeSelf;

        public void StartCoroutine(IEnumerator routine) { Engine.Step(new Engine.Routine { owner = this, body = routine }); }

        internal void Enable() {
            if (!awake) { awake = true; Send("Awake"); }
            Send("OnEnable");
        }

        // Messages such as Start and OnGUI are private in the scripts, so they are found by name.
        internal void Send(string message, params object[] args) {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
        }
    }

    public static class Engine {
        internal class Routine { public MonoBehaviour owner; public IEnumerator body; public float wait; }
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();

        internal static List<MonoBehaviour> Live() => behaviours.Where(b => b.Live).ToList();

        // Runs a coroutine up to its next yield; WaitForSeconds holds it for that long, null for a frame.
        internal static void Step(Routine routine) {
            routines.Remove(routine);
            if (!routine.body.MoveNext()) return;
            routine.wait = (routine.body.Current as WaitForSeconds)?.seconds ?? 0;
            routines.Add(routine);
        }

        /// <summary>Plays one frame: Start where it has not run, the coroutines that are due, then OnGUI.</summary>
        public static void Frame(float deltaTime) {
            // No Update or LateUpdate is sent, unlike a Unity frame.
            Time.deltaTime = deltaTime;
            foreach (var behaviour in Live().Where(b => !b.started)) {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            foreach (var routine in routines.ToList()) {
                if (routine.owner.Live && (routine.wait -= deltaTime) <= 0) Step(routine);
            }
            foreach (var behaviour in Live()) behaviour.Send("OnGUI");
        }
    }
}
