// Stand-in for the Unity engine, not the engine: the part of it that src/ uses, so that the scripts run
// in a plain .NET program. AddComponent runs Awake at once; StandIn.NextFrame, called by the example and
// the tests as the engine's next frame, runs Start; Destroy makes an object compare equal to null.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum HideFlags
    {
        None,
        HideAndDontSave,
    }

    public enum RuntimePlatform
    {
        Android,
    }

    // The stand-in is the Android player.
    public static class Application
    {
        public static bool isEditor { get { return false; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
    }

    public class Object
    {
        public HideFlags hideFlags;
        bool destroyed;

        // The stand-in loads no other scene, so every object lasts.
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject gameObject) {
                foreach (Component component in gameObject.components) {
                    component.destroyed = true;
                }
            }
        }

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object x, Object y)
        {
            if ((object)x == null || (object)y == null) {
                return ((object)x == null || x.destroyed) && ((object)y == null || y.destroyed);
            }
            return (object)x == (object)y;
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            return this == other as Object;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
        }

        public T AddComponent<T>() where T : Component
        {
            T component = Activator.CreateInstance<T>();
            component.gameObject = this;
            components.Add(component);
            StandIn.Run(component, "Awake", null);
            StandIn.starting.Add(component);
            return component;
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null);
        }

        // Calls the method of that name, public or not, on each component, with the value where it takes one.
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray()) {
                StandIn.Run(component, methodName, value);
            }
        }
    }

    // The stand-in's own controls, for the example and the tests: the engine's next frame,
    // the device's density and the record of every Java call (Java.cs).
    public static class StandIn
    {
        public static float density = 1.0f;
        public static readonly List<JavaCall> calls = new List<JavaCall>();
        internal static readonly List<Component> starting = new List<Component>();

        // The engine's next frame: runs Start on each component added since the last one and not destroyed, and returns them.
        public static List<Component> NextFrame()
        {
            List<Component> started = starting.FindAll(component => component != null);
            starting.Clear();
            foreach (Component component in started) {
                Run(component, "Start", null);
            }
            return started;
        }

        internal static void Run(Component component, string methodName, object value)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) {
                method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
            }
        }
    }
}
