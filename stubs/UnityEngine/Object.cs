// Stand-in for UnityEngine.Object, GameObject, Component and Behaviour: the engine's object model
// (names, active flags, components, Unity's null for destroyed objects), without rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        private string objectName;

        public virtual string name { get => objectName ?? ""; set => objectName = value; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => !(o == null);

        public override bool Equals(object other) => other is Object o ? this == o : other is null && this == null;

        public override int GetHashCode() => base.GetHashCode();

        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static T Instantiate<T>(T original) where T : Object => (T)Scene.Clone(original, null);

        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Scene.Clone(original, parent);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = (T)Scene.Clone(original, null);
            Transform t = copy is GameObject g ? g.transform : (copy as Component)?.transform;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return copy;
        }

        public static void Destroy(Object obj) => Scene.Destroy(obj, 0f);

        public static void DontDestroyOnLoad(Object target) => Scene.KeepOnLoad(target);

        /// <summary>
        /// When nothing of a concrete component type is found, this stub makes up a new object
        /// holding one, unlike Unity, which returns null.
        /// </summary>
        public static Object FindObjectOfType(Type type) => Scene.FindObjectOfType(type);

        public static T[] FindObjectsOfType<T>() where T : Object => Scene.FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        /// <summary>Made up by the stand-in (or placed by the Player at a scene root): lookups below it make up what the scene held.</summary>
        internal bool madeUp;
        internal bool keepOnLoad;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool madeUp)
        {
            this.name = name;
            this.madeUp = madeUp;
            // Every object gets a RectTransform as its transform in this stub, unlike Unity, where
            // a plain new GameObject has a Transform.
            var t = new RectTransform();
            t.owner = this;
            components.Add(t);
            Scene.AddRoot(this);
        }

        public Transform transform => (Transform)components[0];

        public GameObject gameObject => this;

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parentTransform == null || transform.parentTransform.gameObject.activeInHierarchy);

        public string tag { get; set; } = "Untagged";

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool wasActive = activeInHierarchy;
            active = value;
            bool isActive = activeInHierarchy;
            if (wasActive != isActive) Scene.ActiveChanged(this, isActive);
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        /// <summary>
        /// On a made-up object, a lookup of a component type it lacks adds one in this stub
        /// (Scene.MakeUpComponent), unlike Unity, which returns null.
        /// </summary>
        public Component GetComponent(Type type) => FindAwake(type) ?? (madeUp ? Scene.MakeUpComponent(this, type) : null);

        /// <summary>The first live component of this type, woken as a lookup wakes it in Unity.</summary>
        internal Component FindAwake(Type type)
        {
            Component c = FindComponent(type);
            if (c != null) Scene.Wake(c);
            return c;
        }

        internal Component FindComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        public T[] GetComponents<T>() => components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type) => Scene.AddComponent(this, type, false);

        public T GetComponentInChildren<T>() => transform.GetComponentInChildren<T>();

        public T[] GetComponentsInChildren<T>() => transform.GetComponentsInChildren<T>();

        /// <summary>
        /// A name without '/' that no active object has gives a new made-up root object in this
        /// stub (Scene.FindGameObject), unlike Unity, which returns null.
        /// </summary>
        public static GameObject Find(string name) => Scene.FindGameObject(name);

        public void SendMessage(string methodName) => Messages.Send(this, methodName, null, true);

        public void SendMessage(string methodName, object value) => Messages.Send(this, methodName, value, true);
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject => owner;

        public Transform transform => owner.transform;

        public override string name { get => owner != null ? owner.name : base.name; set { if (owner != null) owner.name = value; else base.name = value; } }

        public T GetComponent<T>() => owner.GetComponent<T>();

        public T GetComponentInChildren<T>() => transform.GetComponentInChildren<T>();

        public T[] GetComponentsInChildren<T>() => transform.GetComponentsInChildren<T>();

        public T GetComponentInParent<T>() => transform.GetComponentInParent<T>();
    }

    public class Behaviour : Component
    {
        internal bool isEnabled = true;
        internal bool awoken;
        internal bool started;
        /// <summary>OnEnable was the last of OnEnable and OnDisable that it got (see Scene.SendEnabled).</summary>
        internal bool toldEnabled;
        /// <summary>Made up for a serialized field and not looked up yet: it gets no messages (see Scene.FieldComponent).</summary>
        internal bool dormant;
        /// <summary>For one made up for a field: the object and the field that it was made up for.</summary>
        internal object origin;
        internal System.Reflection.FieldInfo originField;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (awoken && owner != null && owner.activeInHierarchy) Scene.SendEnabled(this, value);
            }
        }
    }
}
