// Stand-in for the Unity engine: the members that the scripts call, and Engine.Frame for the player
// loop. With no screen, it prints each object shown or hidden, parameter changed and scene loaded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
    }

    public struct Vector3
    {
        public float x, y, z;
        public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
    }

    public enum KeyCode { A }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public static class Engine
    {
        public static readonly List<GameObject> objects = new();
        public static string scene;
        internal static readonly List<(float at, object target, string method)> invokes = new();

        // Start for active components not yet started, Update for all active ones, then due Invokes.
        public static void Frame(float seconds = 0)
        {
            Time.time += seconds;
            foreach (var b in Live().OfType<MonoBehaviour>().Where(b => !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (var c in Live())
                Send(c, "Update");
            foreach (var i in invokes.Where(i => i.at <= Time.time).OrderBy(i => i.at).ToList())
            {
                invokes.Remove(i);
                Send(i.target, i.method);
            }
        }

        static List<Component> Live() => objects.Where(o => o.activeSelf).SelectMany(o => o.components).ToList();

        internal static void Send(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
    }

    public class GameObject
    {
        public string name, tag;
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new();
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Awake is never sent here, unlike Unity, which calls it when a component is added to
            // an active object.
            var c = new T { gameObject = this };
            components.Add(c);
            if (activeSelf)
                Engine.Send(c, "OnEnable");
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            if (value == activeSelf)
                return;
            activeSelf = value;
            Console.WriteLine($"{name} {(value ? "shown" : "hidden")}");
            foreach (var c in components.ToList())
                Engine.Send(c, value ? "OnEnable" : "OnDisable");
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (var c in components.ToList())
                Engine.Send(c, methodName, value);
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Collider : Component { }

    public class MonoBehaviour : Component
    {
        internal bool started;
        public static void print(object message) => Debug.Log(message);
        public void Invoke(string methodName, float time) => Engine.invokes.Add((Time.time + time, this, methodName));
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new();

        public bool GetBool(string name) => bools.GetValueOrDefault(name);

        public void SetBool(string name, bool value)
        {
            if (GetBool(name) != value)
                Console.WriteLine($"{gameObject.name} {name} {value}");
            bools[name] = value;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public static class Input
    {
        /// <summary>
        /// Always false here, unlike Unity, which reports the key pressed in that frame.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => false;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new();
        public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);
        /// <summary>
        /// Values live only in memory, unlike Unity, which keeps them between sessions.
        /// </summary>
        public static void SetInt(string key, int value) => ints[key] = value;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { }

    public class Image : Component
    {
        public float fillAmount = 1;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            // Clears at once, unlike Unity, which finishes a scene load in the next frame.
            Engine.objects.Clear();
            Engine.invokes.Clear();
            Engine.scene = sceneName;
            Console.WriteLine($"scene {sceneName} loaded");
        }
    }
}
