// Stand-in for Unity's engine, not Unity itself: the objects, components and hierarchy that the
// game's scripts call, in plain .NET. Host (Host.cs) runs their life cycle frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string name_;
        public virtual string name { get { return name_; } set { name_ = value; } }

        // A destroyed object tests false and compares equal to null, as in Unity.
        public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }
        public static bool operator ==(Object a, Object b) { bool x = a, y = b; return x && y ? ReferenceEquals(a, b) : x == y; }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object obj) { Host.Destroy(obj); }
        public static void Destroy(Object obj, float t) { Host.Destroy(obj, t); }

        public static T FindObjectOfType<T>() where T : Object
        {
            return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
        }
    }

    public sealed class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            all.Add(this);
            transform = AddComponent<Transform>();
        }

        public GameObject gameObject { get { return this; } }
        public bool activeInHierarchy
        {
            get { return this && activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        internal IEnumerable<GameObject> Tree()
        {
            return new[] { this }.Concat(transform.children.SelectMany(t => t.gameObject.Tree()));
        }

        internal IEnumerable<Behaviour> Behaviours() { return Tree().SelectMany(g => g.components).OfType<Behaviour>(); }

        public void SetActive(bool value) { Host.Change(Behaviours(), () => activeSelf = value); }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T GetComponentInChildren<T>()
        {
            return Tree().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        /// <summary>Calls the method of that name on each script of this object, private ones too.</summary>
        public void SendMessage(string methodName, object value)
        {
            // A method that no script has is skipped silently, unlike Unity's SendMessage, which
            // by default logs an error when there is no receiver.
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
                Host.Call(b, methodName, value);
        }

        public static GameObject Find(string name)
        {
            // Matches the name only, unlike Unity, which also accepts a hierarchy path with
            // slashes.
            return all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        bool enabled_ = true;
        internal bool awake, started;
        public bool enabled { get { return enabled_; } set { Host.Change(new[] { this }, () => enabled_ = value); } }
        public bool isActiveAndEnabled { get { return this && enabled_ && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) { Host.StartCoroutine(this, routine); }
    }

    public class HideInInspectorAttribute : Attribute { }

    public enum Space { World, Self }

    /// <summary>Plain transform: a child keeps its offset to its parent; rotations are kept as angles.</summary>
    public class Transform : Component, IEnumerable
    {
        internal List<Transform> children = new List<Transform>();
        Transform parent_;
        Vector3 local;
        public Vector3 localEulerAngles;

        public Vector3 position
        {
            // Only offsets add: the parent's rotation and scale do not move a child, unlike Unity.
            get { return parent_ is null ? local : parent_.position + local; }
            set { local = parent_ is null ? value : value - parent_.position; }
        }
        public Quaternion rotation
        {
            get { return new Quaternion { eulerAngles = localEulerAngles }; }
            set { localEulerAngles = value.eulerAngles; }
        }
        public Transform parent
        {
            get { return parent_; }
            set
            {
                Vector3 p = position;
                parent_?.children.Remove(this);
                parent_ = value;
                value?.children.Add(this);
                position = p;
            }
        }

        public Transform GetChild(int index) { return children[index]; }
        public int childCount { get { return children.Count; } }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
        public void Translate(Vector3 translation) { position += translation; }
        /// <summary>
        /// The angles are added as given and relativeTo is ignored, unlike Unity, which can rotate
        /// about the object's own axes.
        /// </summary>
        public void Rotate(float x, float y, float z, Space relativeTo) { localEulerAngles += new Vector3(x, y, z); }
        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            // Only the yaw about y is set, so the object never tilts toward the target as it does
            // in Unity.
            localEulerAngles = new Vector3(0, (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
        }
    }
}
