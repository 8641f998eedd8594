// A plain stand-in for the Unity engine: only what src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class MonoBehaviour : Component { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class GameObject
    {
        public int layer;
        internal readonly List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // The engine calls Awake, Start and OnCollisionEnter by name, private ones included.
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no component has is skipped silently here, while Unity's SendMessage
            // by default logs an error when no receiver is found.
            foreach (Component component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, value == null ? null : new[] { value });
            }
        }
    }

    public static class LayerMask
    {
        // Layer names; the index is the layer number
        public static string[] layers = { "Default" };

        public static int NameToLayer(string layerName) => Array.IndexOf(layers, layerName);
    }

    public class HideInInspectorAttribute : Attribute { }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private UnityAction listeners;

        public void AddListener(UnityAction call) => listeners += call;

        public void Invoke() => listeners?.Invoke();
    }
}
