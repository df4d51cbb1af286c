// Stand-in for UnityEngine.Transform and RectTransform: the hierarchy (parent, children, Find by
// '/' path, siblings) and plain positions; a lookup below a made-up object makes up what is missing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        private Vector3 local;
        private Vector3 scale = Vector3.one;
        private Quaternion localRot = Quaternion.identity;

        public Transform parent { get => parentTransform; set => SetParent(value); }

        public Transform root => parentTransform == null ? this : parentTransform.root;

        public int childCount
        {
            get
            {
                if (children.Count == 0 && owner.madeUp) Scene.MakeUpChildren(this);
                return children.Count;
            }
        }

        public void SetParent(Transform p) => SetParent(p, true);

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentTransform) return;
            Vector3 world = position;
            bool wasActive = owner.activeInHierarchy;
            if (parentTransform != null) parentTransform.children.Remove(this);
            else Scene.RemoveRoot(owner);
            parentTransform = p;
            if (p != null) p.children.Add(this);
            else Scene.AddRoot(owner);
            if (worldPositionStays) position = world;
            bool isActive = owner.activeInHierarchy;
            if (wasActive != isActive) Scene.ActiveChanged(owner, isActive);
        }

        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = t.children.FirstOrDefault(c => c.owner.name == part);
                if (next == null)
                {
                    // Below a made-up object, a missing name is created rather than failing,
                    // unlike Unity, whose Find returns null when no child matches.
                    if (!t.owner.madeUp) return null;
                    next = Scene.MakeUpChild(t, part).transform;
                }
                t = next;
            }
            return t;
        }

        public Transform GetChild(int index)
        {
            if (index >= children.Count && owner.madeUp)
                while (children.Count <= index) Scene.MakeUpChild(this, children.Count.ToString());
            if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
            return children[index];
        }

        /// <summary>
        /// A root object gives 0 here, and SetSiblingIndex leaves it alone, unlike Unity, where
        /// root objects keep an order among the scene's roots.
        /// </summary>
        public int GetSiblingIndex() => parentTransform == null ? 0 : parentTransform.children.IndexOf(this);

        public void SetSiblingIndex(int index)
        {
            if (parentTransform == null) return;
            parentTransform.children.Remove(this);
            parentTransform.children.Insert(Math.Clamp(index, 0, parentTransform.children.Count), this);
        }

        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        public Vector3 localPosition { get => local; set => local = value; }

        public Vector3 position
        {
            // World position here is only the sum of local positions up the chain, unlike Unity,
            // which also applies each parent's rotation and scale.
            get => parentTransform == null ? local : parentTransform.position + local;
            set => local = parentTransform == null ? value : value - parentTransform.position;
        }

        public Vector3 localScale { get => scale; set => scale = value; }

        public Quaternion localRotation { get => localRot; set => localRot = value; }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRot : parentTransform.rotation * localRot;
            set => localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 up => rotation * Vector3.up;

        /// <summary>
        /// Both overloads add straight to the local position and ignore this object's rotation,
        /// unlike Unity, whose Translate by default moves along the object's own rotated axes.
        /// </summary>
        public void Translate(Vector3 translation) => local += translation;

        public void Translate(float x, float y, float z) => local += new Vector3(x, y, z);

        public void Rotate(Vector3 eulers) => localRot = localRot * Quaternion.Euler(eulers);

        /// <summary>This transform and all below it, depth first; without the inactive ones (and what is below them) unless asked.</summary>
        internal List<Transform> SelfAndDescendants(bool includeInactive)
        {
            var all = new List<Transform>();
            if (includeInactive || owner.activeInHierarchy) Collect(all, includeInactive);
            return all;
        }

        internal void Collect(List<Transform> all, bool includeInactive)
        {
            all.Add(this);
            foreach (Transform c in children.ToArray())
                if (includeInactive || c.owner.active) c.Collect(all, includeInactive);
        }

        public new T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            foreach (Transform t in SelfAndDescendants(includeInactive))
            {
                Component c = t.owner.FindAwake(typeof(T));
                if (c != null) return (T)(object)c;
            }
            return owner.madeUp ? owner.GetComponent<T>() : default;
        }

        public new T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            T[] found = Found<T>(includeInactive);
            if (found.Length > 0 || !owner.madeUp || !(includeInactive || owner.activeInHierarchy)) return found;
            for (int i = 0; i < childCount; i++) GetChild(i).GetComponent<T>();
            return Found<T>(includeInactive);
        }

        private T[] Found<T>(bool includeInactive)
        {
            Component[] found = SelfAndDescendants(includeInactive).SelectMany(t => t.owner.components).Where(c => c is T && !c.destroyed).ToArray();
            foreach (Component c in found) Scene.Wake(c);
            return found.Cast<T>().ToArray();
        }

        public new T GetComponentInParent<T>()
        {
            for (Transform t = this; t != null; t = t.parentTransform)
            {
                Component c = t.owner.FindAwake(typeof(T));
                if (c != null) return (T)(object)c;
            }
            return default;
        }
    }

    public class RectTransform : Transform
    {
        private Vector2 size = new Vector2(100, 100);

        public Vector2 anchoredPosition
        {
            get => new Vector2(localPosition.x, localPosition.y);
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }

        public Vector2 sizeDelta { get => size; set => size = value; }

        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);

        public Rect rect => new Rect(-size.x * pivot.x, -size.y * pivot.y, size.x, size.y);
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }
}
