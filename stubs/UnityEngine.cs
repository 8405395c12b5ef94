// Stand-in for the Unity engine: only the members the scripts call, plus the engine's part that they rely on
// (messages called by name, frames, coroutines, Instantiate). The host drives it through EngineHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Copies the whole object tree with its components; references inside the copy point at the copied
        /// objects.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Unlike Unity, position and rotation are ignored, only a GameObject can be copied
            // (any other Object fails this cast), and the copy keeps the original's name where
            // Unity appends "(Clone)".
            GameObject source = (GameObject)original;
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            source.copyTree(copies);
            foreach (Object copy in copies.Values)
            {
                copy.pointAt(copies);
            }

            GameObject result = (GameObject)copies[source];
            result.transform.parent = null;
            foreach (Object copy in copies.Values)
            {
                Behaviour behaviour = copy as Behaviour;
                if (behaviour != null)
                {
                    behaviour.awake = false;
                    behaviour.started = false;
                    EngineHost.add(behaviour);
                }
            }
            return result;
        }

        internal Object shallowCopy()
        {
            return (Object)MemberwiseClone();
        }

        void pointAt(Dictionary<Object, Object> copies)
        {
            for (Type type = GetType(); type != typeof(object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(this);
                    Object target = value as Object;
                    if (target != null && copies.ContainsKey(target))
                    {
                        field.SetValue(this, copies[target]);
                    }
                    else if (value is IList && field.FieldType.IsGenericType && typeof(Object).IsAssignableFrom(field.FieldType.GetGenericArguments()[0]))
                    {
                        IList list = (IList)Activator.CreateInstance(field.FieldType);
                        foreach (Object item in (IList)value)
                        {
                            list.Add(item != null && copies.ContainsKey(item) ? copies[item] : item);
                        }
                        field.SetValue(this, list);
                    }
                }
            }
        }
    }

    public class GameObject : Object
    {
        public string name;
        public Transform transform;
        private bool active = true;
        private List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            active = value;
            // Unlike Unity, only this object's own behaviours get OnDisable or OnEnable; children
            // and their behaviours are untouched by a parent's state.
            foreach (Component component in components.ToArray())
            {
                Behaviour behaviour = component as Behaviour;
                if (behaviour == null)
                {
                    continue;
                }
                if (value)
                {
                    behaviour.activate();
                }
                else if (behaviour.enabled)
                {
                    behaviour.send("OnDisable");
                }
            }
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T)
                {
                    return (T)(object)component;
                }
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Behaviour behaviour = component as Behaviour;
            if (behaviour != null)
            {
                EngineHost.add(behaviour);
            }
            return component;
        }

        internal void copyTree(Dictionary<Object, Object> copies)
        {
            copies[this] = shallowCopy();
            foreach (Component component in components)
            {
                copies[component] = component.shallowCopy();
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.copyTree(copies);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        internal Transform parent;
        internal List<Transform> children = new List<Transform>();

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (this.parent != null)
            {
                this.parent.children.Remove(this);
            }
            this.parent = parent;
            if (parent != null)
            {
                parent.children.Add(this);
            }
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: unlike Unity, changing it sends no OnEnable or OnDisable.
        /// </summary>
        public bool enabled = true;
        internal bool awake;
        internal bool started;

        internal void activate()
        {
            if (!awake)
            {
                awake = true;
                send("Awake");
            }
            if (enabled)
            {
                send("OnEnable");
            }
        }

        internal void send(string message)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method != null)
            {
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Runs the routine to its first yield at once, then one step a frame.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            coroutine.step();
            // Unlike Unity, the routine keeps stepping after its object is deactivated.
            EngineHost.coroutines.Add(coroutine);
            return coroutine;
        }
    }

    public class Coroutine
    {
        private IEnumerator routine;
        private Coroutine waitingFor;
        internal bool done;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
        }

        internal void step()
        {
            if (done || (waitingFor != null && !waitingFor.done))
            {
                return;
            }
            done = !routine.MoveNext();
            waitingFor = done ? null : routine.Current as Coroutine;
        }
    }

    /// <summary>
    /// The host's side of the engine: the part a scene and the player loop would play.
    /// </summary>
    public static class EngineHost
    {
        private static List<Behaviour> behaviours = new List<Behaviour>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();

        internal static void add(Behaviour behaviour)
        {
            behaviours.Add(behaviour);
            if (behaviour.gameObject.activeSelf)
            {
                behaviour.activate();
            }
        }

        /// <summary>
        /// One frame: Start once then Update on each enabled behaviour of an active object, then one step of each
        /// running coroutine.
        /// </summary>
        public static void RunFrame()
        {
            foreach (Behaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.enabled && behaviour.gameObject.activeSelf && !behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.send("Start");
                }
                if (behaviour.enabled && behaviour.gameObject.activeSelf)
                {
                    behaviour.send("Update");
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                coroutine.step();
            }
            coroutines.RemoveAll(delegate(Coroutine coroutine) { return coroutine.done; });
        }

        /// <summary>
        /// Drops every object, routine and stored value, as a new start of the engine.
        /// </summary>
        public static void Reset()
        {
            behaviours.Clear();
            coroutines.Clear();
            PlayerPrefs.values.Clear();
            QualitySettings.level = 0;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for this process, unlike Unity, which keeps them on disk
        /// between runs.
        /// </summary>
        internal static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue)
        {
            object value;
            return values.TryGetValue(key, out value) ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            object value;
            return values.TryGetValue(key, out value) ? (float)value : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }
    }

    public static class QualitySettings
    {
        internal static int level;

        public static void SetQualityLevel(int index)
        {
            level = index;
        }

        public static int GetQualityLevel()
        {
            return level;
        }
    }

    public static class Time
    {
        private static System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();

        public static float realtimeSinceStartup
        {
            get { return (float)clock.Elapsed.TotalSeconds; }
        }
    }

    public static class Debug
    {
        public static void LogWarning(object message)
        {
            // Unlike Unity's console log, messages go to Console.Out with this prefix, which the
            // tests read back.
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public struct Vector3
    {
        public static readonly Vector3 zero = new Vector3();
    }

    public struct Quaternion
    {
        /// <summary>
        /// All zero here, where Unity's identity is (0, 0, 0, 1).
        /// </summary>
        public static readonly Quaternion identity = new Quaternion();
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = 1f;
        }
    }
}
