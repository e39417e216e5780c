// Stand-in for the Unity engine, not the engine: the components the scripts in src/ use. No physics
// engine: bodies only move by their velocity, and contacts come from the host through SendMessage.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInParent<T>()
        {
            return gameObject.GetComponentInParent<T>();
        }
    }

    /// <summary>
    /// Holds its place relative to its parent, so a child follows the parent's moves and turns.
    /// </summary>
    public class Transform : Component
    {
        Transform parentTransform;
        internal Vector3 localPosition;
        internal Quaternion localRotation = Quaternion.identity;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 keptPosition = position;
                Quaternion keptRotation = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = keptPosition;
                rotation = keptRotation;
            }
        }

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
            set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        /// <summary>
        /// Moves along the object's own axes.
        /// </summary>
        public void Translate(float x, float y, float z)
        {
            position = position + rotation * new Vector3(x, y, z);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        /// <summary>
        /// Runs the IEnumerator method of that name to its first yield now, and on from there in
        /// the frame loop.
        /// </summary>
        public void StartCoroutine(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Engine.Resume(new Engine.Routine { owner = this, steps = (IEnumerator)method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null) });
        }
    }

    public class Collider : Component
    {
    }

    public class Collider2D : Component
    {
    }

    public enum ForceMode
    {
        Impulse,
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;

        public Quaternion rotation
        {
            get => transform.rotation;
            set => transform.rotation = value;
        }

        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity = velocity + force / mass;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    /// <summary>
    /// Keeps the triggers and layer weights the scripts set, for the host to read; no clips play.
    /// </summary>
    public class Animator : Component
    {
        readonly HashSet<string> triggers = new HashSet<string>();
        readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }

        public bool GetBool(string name)
        {
            return triggers.Contains(name);
        }

        public void SetLayerWeight(int layerIndex, float weight)
        {
            layerWeights[layerIndex] = weight;
        }

        public float GetLayerWeight(int layerIndex)
        {
            return layerWeights.TryGetValue(layerIndex, out float weight) ? weight : 0;
        }
    }
}
