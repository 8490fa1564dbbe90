// Plain stand-in for the Unity engine, which is not rebuilt: the members the scripts call, and
// Engine.Step as the player's frame loop. Nothing is rendered.
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object obj) { return (object)obj != null && !obj.destroyed; }

        public static void Destroy(Object obj)
        {
            // Here Destroy takes effect at once; Unity waits until the end of the current frame.
            obj.destroyed = true;
            if (obj is GameObject go) go.components.ForEach(c => c.destroyed = true);
        }

        // Copies the object and its components; fields that pointed into the original point into the copy.
        public static GameObject Instantiate(GameObject original)
        {
            // Only the object and its components are copied here; Unity also clones every child in
            // the hierarchy.
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.SetActive(false);
            var map = new Dictionary<Object, Object> { [original] = copy };
            copy.components = original.components.ConvertAll(c => (Component)(map[c] = (Component)c.MemberwiseClone()));
            foreach (Component c in copy.components)
            {
                c.awake = false;
                for (System.Type t = c.GetType(); t != null; t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(Engine.Members | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object own)) f.SetValue(c, own);
            }
            copy.SetActive(original.activeSelf);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<RectTransform>();
            Engine.objects.Add(this);
        }

        public Transform transform => GetComponent<Transform>();
        public GameObject gameObject => this;

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) foreach (Component c in components.ToArray()) c.Wake();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            if (activeSelf) c.Wake();
            return c;
        }

        public T GetComponent<T>() where T : Component { return components.Find(c => c is T) as T; }

        public void SendMessage(string method, object value = null)
        {
            // A method that no component has is skipped silently here; Unity logs an error by
            // default.
            foreach (Component c in components.ToArray()) Engine.Call(c, method, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool awake;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        internal void Wake()
        {
            if (awake) return;
            awake = true;
            Engine.Call(this, "Awake");
        }
    }

    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) { Engine.After(time, () => { if (this) Engine.Call(this, methodName); }); }
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 position, eulerAngles, localScale = Vector3.one;
        public void Rotate(float x, float y, float z) { eulerAngles.x += x; eulerAngles.y += y; eulerAngles.z += z; }
    }

    public class RectTransform : Transform { public Vector2 anchoredPosition; }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
        public override string ToString() { return $"({x:0.#}, {y:0.#})"; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 one => new Vector3 { x = 1, y = 1, z = 1 };
    }

    public struct Color
    {
        public float r, g, b, a;
        public static Color white => new Color { r = 1, g = 1, b = 1, a = 1 };
    }

    public static class Mathf { public static float Abs(float f) { return System.Math.Abs(f); } }
    public static class Time { public static float deltaTime; }
    public static class Debug { public static void Log(object message) { System.Console.WriteLine(message); } }
    public static class Application { public static string streamingAssetsPath => Path.Combine(System.AppContext.BaseDirectory, "StreamingAssets"); }
    public class ContextMenu : System.Attribute { public ContextMenu(string itemName) { } }
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class Collider : Component { }
    public class Animator : Behaviour
    {
        public string state;
        /// <summary>
        /// Play only records the state name here, and no animation runs.
        /// </summary>
        public void Play(string stateName) { state = stateName; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop, playOnAwake = true;
        public void Play() { Debug.Log("AudioSource plays " + clip?.name); }
    }

    // The frame loop, the Unity player's part: the clock, the calls that are due, then Update.
    public static class Engine
    {
        internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static List<GameObject> objects = new List<GameObject>();
        static List<(double due, System.Action action)> timers = new List<(double, System.Action)>();
        static double clock;

        public static void After(float delay, System.Action action) { timers.Add((clock + delay, action)); }

        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            clock += deltaTime;
            // A microsecond's slack, so that frames summing to a delay reach it despite rounding.
            foreach (var t in timers.ToArray())
                if (t.due <= clock + 1e-6) { timers.Remove(t); t.action(); }
            foreach (GameObject obj in objects.ToArray())
                if (obj && obj.activeSelf)
                    foreach (Component c in obj.components.ToArray())
                        if (c is Behaviour b && b.enabled && b) Call(b, "Update");
        }

        internal static void Call(object target, string method, object value = null)
        {
            MethodInfo m = target.GetType().GetMethod(method, Members);
            m?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public Color color;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        // With no renderer there is nothing to size.
        public void SetNativeSize() { }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        System.Action listeners;
        public void AddListener(System.Action call) { listeners += call; }
        public void Invoke() { listeners?.Invoke(); }
    }
}
