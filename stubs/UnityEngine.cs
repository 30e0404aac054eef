// Stand-in for the Unity engine: only the members that src/ calls and that the host needs to do
// the engine's part (a scene, a frame loop, coroutines and messages). It is not Unity.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public class Object
    {
        /// <summary>Clones a GameObject with its name, tag and components; the clone joins the scene.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var clone = new GameObject(source.name) { tag = source.tag };
            clone.transform.position = position;
            foreach (var component in source.components)
                clone.components.Add(component.Clone(clone));
            return clone;
        }

        /// <summary>Takes an object out of the scene; null or an object already gone does nothing.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
                Engine.scene.Remove(gameObject);
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();

        /// <summary>A new GameObject joins the scene, as in Unity.</summary>
        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            if (inScene)
                Engine.scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (var component in components)
                if (component is T found)
                    return found;
            return null;
        }

        /// <summary>Calls the method of that name on each component, with the value when it takes one parameter.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var component in components.ToArray())
                component.Call(methodName, value);
        }

        /// <summary>A live scene object with that tag, or null; prefabs are never found.</summary>
        public static GameObject FindWithTag(string tag)
        {
            return Engine.scene.Find(obj => obj.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal virtual Component Clone(GameObject owner)
        {
            var clone = (Component)MemberwiseClone();
            clone.gameObject = owner;
            return clone;
        }

        internal MethodInfo Method(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

        internal object Call(string methodName, object value)
        {
            var method = Method(methodName);
            if (method == null)
                return null;
            return method.Invoke(this, method.GetParameters().Length == 1 ? new[] { value } : null);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        internal override Component Clone(GameObject owner)
        {
            var clone = (MonoBehaviour)base.Clone(owner);
            clone.started = false;
            return clone;
        }

        /// <summary>
        /// Runs the coroutine of that name at once up to its first yield. As in Unity, a value for a
        /// coroutine that takes no parameter is refused, and nothing starts.
        /// </summary>
        public void StartCoroutine(string methodName, object value = null)
        {
            if (value != null && Method(methodName).GetParameters().Length == 0)
                Debug.Log($"Failed to call function {methodName} of class {GetType().Name}: it takes no parameter");
            else
                Engine.Resume(new Engine.Coroutine { routine = (IEnumerator)Call(methodName, value) });
        }
    }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed) => random = new System.Random(seed);

        /// <summary>An int from min up to, but not including, max.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    /// <summary>The host's side of the engine: the scene, game time and the frame loop.</summary>
    public static class Engine
    {
        internal class Coroutine
        {
            public IEnumerator routine;
            public double resumeAt;
        }

        internal static List<GameObject> scene = new List<GameObject>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        public static double time;

        public static IReadOnlyList<GameObject> Objects => scene;

        /// <summary>A prefab is an asset: it is never in the scene.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        /// <summary>Unloads the scene and its coroutines, as loading a new scene does.</summary>
        public static void Clear()
        {
            scene.Clear();
            coroutines.Clear();
        }

        /// <summary>
        /// One frame of the given game time: Start on each behaviour new to the scene, then Update on
        /// each live behaviour, then the coroutines whose wait is over.
        /// </summary>
        public static void Frame(double seconds)
        {
            time += seconds;
            var behaviours = new List<MonoBehaviour>();
            foreach (var obj in scene.ToArray())
                foreach (var component in obj.components)
                    if (component is MonoBehaviour behaviour)
                        behaviours.Add(behaviour);
            foreach (var behaviour in behaviours)
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start", null);
                }
            foreach (var behaviour in behaviours)
                if (scene.Contains(behaviour.gameObject))
                    behaviour.Call("Update", null);
            foreach (var coroutine in coroutines.ToArray())
                if (coroutine.resumeAt <= time)
                {
                    coroutines.Remove(coroutine);
                    Resume(coroutine);
                }
        }

        internal static void Resume(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
                return;
            coroutine.resumeAt = time + (coroutine.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
            coroutines.Add(coroutine);
        }
    }
}
