// Stand-in for the Unity engine (UnityEngine), which cannot run here: only what the game, the example and
// the tests call, plus the engine's own loop (PlayerLoop), which the example drives in Unity's place.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            // This stub marks the object destroyed at once. Unity delays the actual destruction
            // until after the current Update loop.
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                gameObject.components.ForEach(component => component.destroyed = true);
                PlayerLoop.objects.Remove(gameObject);
            }
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => this == other as Object;

        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            PlayerLoop.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            // This stub calls OnEnable only on activation. Unity also calls OnDisable when an
            // active object is deactivated, which this stub never does.
            bool enabling = value && !activeSelf;
            activeSelf = value;
            if (enabling)
            {
                components.Where(component => component.awoken).ToList().ForEach(component => PlayerLoop.Call(component, "OnEnable"));
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool awoken, started;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class Animator : Component
    {
        private Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;

        public void StopPlayback()
        {
        }
    }

    public class Sprite : Object
    {
    }

    public class Font : Object
    {
    }

    public class TextAsset : Object
    {
        public string text { get; }

        public TextAsset(string text) => this.text = text;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Application
    {
        /// <summary>
        /// This stub prints the URL instead of opening it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("open URL " + url);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type)
        {
        }
    }

    /// <summary>
    /// The engine's loop: RunFrame runs one frame of every active object, UnloadScene destroys them all.
    /// </summary>
    public static class PlayerLoop
    {
        internal static List<GameObject> objects = new List<GameObject>();

        public static void RunFrame(float seconds)
        {
            Time.deltaTime = seconds;
            Each(component => !component.awoken, component =>
            {
                component.awoken = true;
                Call(component, "Awake");
                Call(component, "OnEnable");
            });
            Each(component => component.awoken && !component.started, component =>
            {
                component.started = true;
                Call(component, "Start");
            });
            Each(component => component.started, component => Call(component, "Update"));
        }

        public static void UnloadScene() => objects.ToList().ForEach(Object.Destroy);

        internal static void Call(Component component, string method)
        {
            MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            info?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        private static void Each(Func<Component, bool> which, Action<Component> run)
        {
            foreach (Component component in objects.ToList().SelectMany(gameObject => gameObject.components).ToList())
            {
                if (component.gameObject.activeSelf && !component.destroyed && which(component))
                {
                    run(component);
                }
            }
        }
    }
}
