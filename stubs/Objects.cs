// Stand-in for the Unity engine (not Unity): its objects and components, with only the members that
// this project's scripts call, plus the few that the start and the tests use to build scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Only a GameObject can be destroyed here, while Unity's Destroy takes any Object.
        /// </summary>
        public static void Destroy(GameObject obj, float t = 0f) => Host.Destroy(obj, t);

        /// <summary>Copies the object with its children and components; references inside the copy to
        /// the original's own objects and components point at the copy's.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copies = new Dictionary<object, object>();
            var copy = Copy((GameObject)original, null, copies);
            foreach (var component in copies.Values.OfType<Component>())
                foreach (var field in component.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
                    if (field.GetValue(component) is object value && copies.TryGetValue(value, out var mapped))
                        field.SetValue(component, mapped);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        static GameObject Copy(GameObject original, GameObject parent, Dictionary<object, object> copies)
        {
            var copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name) { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.transform.localScale = original.transform.localScale;
            copy.transform.rotation = original.transform.rotation;
            copy.transform.position = original.transform.position;
            if (parent != null) copy.transform.SetParent(parent.transform);
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            foreach (var component in original.components)
            {
                var clone = component.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
                copies[component] = clone;
            }
            foreach (var child in original.transform.children)
                Copy(child.gameObject, copy, copies);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform(this);
            Host.objects.Add(this);
        }

        public bool activeSelf => active;
        /// <summary>A child of an inactive object is inactive.</summary>
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// No OnEnable or OnDisable is called here, unlike Unity, which calls them on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public static GameObject FindGameObjectWithTag(string tag) =>
            Host.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
    }

    public class Transform
    {
        public readonly GameObject gameObject;
        /// <summary>
        /// position is a world value of its own here, so moving a parent leaves its children where
        /// they are; in Unity, children move with their parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent { get; private set; }
        internal readonly List<Transform> children = new List<Transform>();

        internal Transform(GameObject gameObject) => this.gameObject = gameObject;

        public void SetParent(Transform value)
        {
            parent?.children.Remove(this);
            parent = value;
            value?.children.Add(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal Component Clone() => (Component)MemberwiseClone();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>An upright box of size times localScale, centred on the object.</summary>
    public class Collider : Component
    {
        /// <summary>
        /// Unity's Collider is abstract and cannot be added as a component; a size field belongs to
        /// BoxCollider there.
        /// </summary>
        public Vector3 size = new Vector3(1, 1, 1);
    }

    /// <summary>Moves its object by velocity every frame; no gravity, mass 1.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public bool detectCollisions = true;
        public void AddForce(Vector3 force) => velocity = velocity + force * 0.02f;
        public void AddTorque(Vector3 torque) => angularVelocity = angularVelocity + torque * 0.02f;
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Camera : Component
    {
        public float fieldOfView = 60f;
    }
}
