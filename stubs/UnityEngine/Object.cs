// Stand-in for the Unity engine's object model (UnityEngine.Object, Component, MonoBehaviour,
// GameObject, Transform): only the members that the game's scripts and the example host call.
// The host (example/) creates the objects, activates them and sends the engine's messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        // The engine's null test: an object reads as false when it is missing.
        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        // There is no hierarchy: an object's local position is its position in the world.
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Vector3 localPosition
        {
            get => position;
            set => position = value;
        }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        private readonly HashSet<Component> awoken = new HashSet<Component>();

        public Transform transform { get; }
        public int layer { get; set; }
        // A new object is inactive, as a scene's object before the scene loads: the host sets its
        // inspector values, then activates it.
        public bool activeSelf { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
            {
                return;
            }

            activeSelf = value;
            foreach (Component component in components.ToArray())
            {
                if (value && awoken.Add(component))
                {
                    Send(component, "Awake");
                }
                Send(component, value ? "OnEnable" : "OnDisable");
            }
        }

        // Calls the method of that name and those parameters, public or not, on every component that
        // has one.
        public void SendMessage(string methodName, params object[] arguments)
        {
            foreach (Component component in components.ToArray())
            {
                Send(component, methodName, arguments);
            }
        }

        private static void Send(Component component, string methodName, params object[] arguments)
        {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.GetTypeArray(arguments));
            if (method == null)
            {
                return;
            }

            method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }
    }
}
