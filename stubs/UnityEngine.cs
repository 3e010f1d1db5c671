// Stand-in for the engine (UnityEngine): a plain scene of GameObjects that lets the scripts run.
// Only the members the scripts call, and what the example and the tests need to drive them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Copies a GameObject with its components to the position; the copy is active.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The copy is always active, even when the original is inactive, unlike Unity, where
            // the clone keeps the original's active state.
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            foreach (var component in original.components.Where(c => !(c is Transform)).ToArray())
                copy.Attach(component.CopyTo(copy));
            return copy;
        }

        /// <summary>Removes the object from the scene, OnDisable first, and drops its pending Invokes.</summary>
        public static void Destroy(GameObject obj)
        {
            // The object leaves the scene at once here, unlike Unity, which destroys it only after
            // the current frame's Update loop.
            obj.SetActive(false);
            GameObject.scene.Remove(obj);
            Engine.invokes.RemoveAll(i => i.target.gameObject == obj);
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            scene.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            activeSelf = value;
            foreach (var behaviour in components.OfType<MonoBehaviour>().Where(b => b.enabled).ToArray())
                Engine.Message(behaviour, value ? "OnEnable" : "OnDisable");
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Attach(new T());
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (activeSelf && component is MonoBehaviour behaviour) Engine.Message(behaviour, "OnEnable");
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, object value)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
                Engine.Message(behaviour, methodName, value);
        }

        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.activeSelf && g.name == name);
        public static GameObject FindWithTag(string tag) => scene.FirstOrDefault(g => g.activeSelf && g.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(g => g.activeSelf && g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        internal Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            if (copy is MonoBehaviour behaviour) behaviour.started = false;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localEulerAngles;

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            // Angles are added raw and never wrapped, so they can go negative or past 360, unlike
            // Unity, whose localEulerAngles read back between 0 and 360.
            localEulerAngles = new Vector3(localEulerAngles.x + xAngle, localEulerAngles.y + yAngle, localEulerAngles.z + zAngle);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Engine.clock + time));
        }
    }

    public class Collider : Component { }

    public class Animator : Behaviour { }

    public record struct Vector3(float x, float y, float z);

    public struct Quaternion
    {
        /// <summary>
        /// Left at its default here, so all four components are zero, unlike Unity's identity,
        /// whose w is 1.
        /// </summary>
        public static readonly Quaternion identity;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; } = "";

        /// <summary>Destroys the current scene's objects; the caller builds the scene of that name.</summary>
        public static void LoadLevel(string name)
        {
            foreach (var gameObject in GameObject.scene.ToArray()) Object.Destroy(gameObject);
            loadedLevelName = name;
        }

        /// <summary>
        /// Prints the address instead of opening it, unlike Unity, which opens it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("[open] " + url);
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>The stand-in's own entry: runs frames and delivers messages as the engine does.</summary>
    public static class Engine
    {
        internal static double clock;
        internal static readonly List<(MonoBehaviour target, string method, double due)> invokes =
            new List<(MonoBehaviour target, string method, double due)>();

        /// <summary>Runs frames for the given time: Start once, Update, then the Invokes that are due.</summary>
        public static void Run(float seconds, float frame = 0.05f)
        {
            for (int i = (int)Math.Round(seconds / frame); i > 0; i--)
            {
                Time.deltaTime = frame * Time.timeScale;
                clock += Time.deltaTime;
                foreach (var gameObject in GameObject.scene.ToArray())
                    foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray())
                    {
                        if (!gameObject.activeSelf || !behaviour.enabled || !GameObject.scene.Contains(gameObject)) continue;
                        if (!behaviour.started)
                        {
                            behaviour.started = true;
                            Message(behaviour, "Start");
                        }
                        Message(behaviour, "Update");
                    }
                foreach (var due in invokes.Where(x => x.due <= clock + 1e-6).OrderBy(x => x.due).ToArray())
                    if (invokes.Remove(due)) Message(due.target, due.method);
            }
        }

        /// <summary>Calls a script's method by name, private ones included, when it has one.</summary>
        internal static void Message(MonoBehaviour target, string methodName, params object[] args)
        {
            var method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null || method.GetParameters().Length != args.Length) return;
            try { method.Invoke(target, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}
