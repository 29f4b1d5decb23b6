// Stand-in for the Unity engine: an object in the scene that holds a Transform and other components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            tag = "Untagged";
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public Transform transform { get; private set; }

        public string tag { get; set; }

        public bool activeSelf
        {
            get { return active; }
        }

        /// <summary>
        /// Calls Awake, then OnEnable when this object is active.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            T component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            components.Add(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null && active)
            {
                Engine.Awaken(behaviour);
            }
            return component;
        }

        /// <summary>
        /// The first component assignable to T, interfaces included.
        /// </summary>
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

        /// <summary>
        /// Calls OnEnable or OnDisable on the enabled behaviours; deactivating stops their coroutines.
        /// </summary>
        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            active = value;
            foreach (Component component in components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour == null)
                {
                    continue;
                }
                if (value)
                {
                    Engine.Awaken(behaviour);
                }
                else
                {
                    if (behaviour.enabled)
                    {
                        Engine.Call(behaviour, "OnDisable");
                    }
                    Engine.StopCoroutines(behaviour);
                }
            }
        }

        /// <summary>
        /// Calls the method on every behaviour of this object that has one.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour)
                {
                    Engine.Call(component, methodName, value);
                }
            }
        }
    }
}
