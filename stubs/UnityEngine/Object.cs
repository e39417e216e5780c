// Stand-in for the Unity engine, not the engine: objects, copies and removal, written from what the
// scripts in src/ call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Copies a GameObject with its children; each component carries the original's public field
        /// values. The copy's Awake runs inside this call.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only public fields are carried across, and a field that points at an object inside
            // the original still points there in the copy; Unity also copies serialized private
            // fields and redirects references within the copied hierarchy to the copies.
            GameObject copy = (original as GameObject).Clone(null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Awaken(copy);
            return copy as T;
        }

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Only a GameObject is accepted here, so passing a component makes the cast throw;
            // Unity's Destroy also removes a single component.
            Engine.destroyQueue.Add((GameObject)obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, asset, destroyed;

        public GameObject(string name) : this(name, false)
        {
        }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            this.asset = asset;
            transform = new Transform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal bool inScene => !destroyed && (transform.parent == null ? !asset : transform.parent.gameObject.inScene);

        public void SetActive(bool value)
        {
            // Only Awake runs here; Unity also calls OnEnable or OnDisable.
            active = value;
            Engine.Awaken(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            Engine.Awaken(this);
            return component;
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default;
        }

        /// <summary>
        /// Looks at this object first, then up through its parents.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default;
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name && o.inScene && o.activeInHierarchy);
        }

        /// <summary>
        /// Calls the method of that name, private or not, on each script of this object.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null && !destroyed)
                {
                    method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 1 ? new[] { value } : null, null);
                }
            }
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag, active = active };
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            foreach (Component component in components)
            {
                if (component is Transform)
                {
                    continue;
                }
                Component made = (Component)Activator.CreateInstance(component.GetType());
                foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    field.SetValue(made, field.GetValue(component));
                }
                copy.Attach(made);
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Clone(copy.transform);
            }
            return copy;
        }
    }
}
