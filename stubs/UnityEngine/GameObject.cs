// Stand-in for the Unity engine's objects, components and frame loop: only what the game's scripts
// call, and what the host (example/) needs to play the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();

        /// <summary>Like the engine, a new object joins the scene that is loaded.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>Calls the method, public or private, on each script of this object.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var script in Scripts())
                script.GetType().GetMethod(methodName, Engine.AnyMethod)?.Invoke(script, new[] { value });
        }

        internal IEnumerable<MonoBehaviour> Scripts() => components.OfType<MonoBehaviour>().ToList();
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 eulerAngles;

        public void Rotate(float x, float y, float z) =>
            eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
    }

    public class MonoBehaviour : Component
    {
        bool started;

        /// <summary>Runs the named method once, after that many seconds of scaled game time.</summary>
        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.time + time));

        internal void Run(bool update)
        {
            if (!started)
            {
                started = true;
                Call("Start");
            }
            if (update)
                Call("Update");
        }

        internal void Call(string methodName) => GetType().GetMethod(methodName, Engine.AnyMethod, Type.EmptyTypes)?.Invoke(this, null);
    }

    /// <summary>The engine's frame loop, which the host drives one frame at a time.</summary>
    public static class Engine
    {
        internal const BindingFlags AnyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public const float FrameLength = 1f / 60;
        /// <summary>The loaded scene's objects, in the order they were made.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour script, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static double time;

        /// <summary>
        /// One frame: a pending scene load; Start on each script of an active object that has not
        /// started; Update on each; then the Invoke calls that are due.
        /// </summary>
        public static void Frame()
        {
            SceneManagement.SceneManager.LoadPending();
            time += Time.deltaTime;
            foreach (var script in ActiveScripts())
                script.Run(false);
            foreach (var script in ActiveScripts())
                script.Run(true);
            foreach (var due in invokes.Where(i => i.due <= time).ToList())
            {
                invokes.Remove(due);
                due.script.Call(due.method);
            }
            Input.pressed.Clear();
        }

        static List<MonoBehaviour> ActiveScripts() => objects.Where(o => o.activeSelf).SelectMany(o => o.Scripts()).ToList();
    }
}
