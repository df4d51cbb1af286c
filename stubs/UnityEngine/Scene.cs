// Stand-in for the engine's scene runtime: the loaded objects, scene loading by build index, the
// made-up scene content (the scene files are not there), Awake/OnEnable/OnDisable/OnDestroy,
// Destroy, Instantiate and the object searches.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace StandIn
{
    internal static class Scene
    {
        /// <summary>The length of a made-up array.</summary>
        internal const int MadeUpLength = 100;

        /// <summary>The number of children a made-up object holds when it is first counted.</summary>
        internal const int MadeUpChildren = 30;

        internal static readonly List<GameObject> roots = new List<GameObject>();
        private static readonly List<Component> toAwake = new List<Component>();
        private static readonly List<(Object obj, double at)> toDestroy = new List<(Object, double)>();
        /// <summary>The components that the Player placed in the loaded scene.</summary>
        private static readonly List<Component> placed = new List<Component>();
        internal static bool loading;
        private static bool clearing;
        private static bool building;

        internal static void AddRoot(GameObject go)
        {
            if (!roots.Contains(go)) roots.Add(go);
        }

        internal static void RemoveRoot(GameObject go) => roots.Remove(go);

        internal static IEnumerable<GameObject> AllObjects() =>
            roots.ToList().SelectMany(r => r.transform.SelfAndDescendants(true)).Select(t => t.gameObject);

        internal static GameObject MakeUpChild(Transform parent, string name)
        {
            var go = new GameObject(name, true);
            go.transform.SetParent(parent, false);
            return go;
        }

        internal static void MakeUpChildren(Transform parent)
        {
            for (int i = 0; i < MadeUpChildren; i++) MakeUpChild(parent, i.ToString());
        }

        private static bool IsStub(Type t) => t.Assembly == typeof(Scene).Assembly;

        internal static Component MakeUpComponent(GameObject go, Type type)
        {
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type.IsInterface) return null;
            if (typeof(Transform).IsAssignableFrom(type)) return go.transform;
            Component c = AddComponent(go, type, true);
            // A made-up Image shows a blank placeholder sprite, as the scene's images hold one ("none").
            if (c is UnityEngine.UI.Image image) image.sprite = (Sprite)MakeAsset(typeof(Sprite), "none");
            return c;
        }

        /// <summary>
        /// The component that a serialized field refers to: the scene file would have pointed the field at an
        /// object that the game may also look up by another path, so a made-up one sleeps (no messages) until
        /// the game looks it up on its object or shows that object.
        /// </summary>
        private static Component FieldComponent(GameObject go, Type type)
        {
            Component c = go.FindComponent(type);
            if (c != null || type.IsAbstract || IsStub(type)) return c ?? go.GetComponent(type);
            c = (Component)Activator.CreateInstance(type, true);
            c.owner = go;
            go.components.Add(c);
            Fill(c);
            if (c is Behaviour b) b.dormant = true;
            return c;
        }

        /// <summary>A sleeping made-up component that the game has now looked up is awoken as the scene would have.</summary>
        internal static void Wake(Component c)
        {
            if (!(c is Behaviour b) || !b.dormant) return;
            b.dormant = false;
            if (loading) toAwake.Add(c);
            else if (c.gameObject.activeInHierarchy) Awaken(b);
        }

        /// <summary>
        /// Adds a component. A component of the scene's content (placed by the Player, or made up) gets its
        /// serialized fields filled, and during a scene load it is awoken with the scene. An AudioSource of the
        /// scene's content holds its sound, a blank clip.
        /// </summary>
        internal static Component AddComponent(GameObject go, Type type, bool sceneContent)
        {
            if (typeof(Transform).IsAssignableFrom(type)) return go.transform;
            var c = (Component)Activator.CreateInstance(type, true);
            c.owner = go;
            go.components.Add(c);
            if (sceneContent && c is AudioSource source) source.clip = (AudioClip)MakeAsset(typeof(AudioClip), go.name);
            if (sceneContent && !IsStub(type) && !building) Fill(c);
            if (c is Behaviour b)
            {
                if (loading && sceneContent) toAwake.Add(c);
                else if (go.activeInHierarchy) Awaken(b);
            }
            return c;
        }

        private static void Awaken(Behaviour b)
        {
            if (b.awoken || b.destroyed) return;
            b.awoken = true;
            b.dormant = false;
            if (b is MonoBehaviour mb)
            {
                Frames.Woke(mb);
                Messages.Call(mb, "Awake");
                if (b.isEnabled && b.owner.activeInHierarchy && !b.destroyed) SendEnabled(b, true);
            }
        }

        /// <summary>Sends OnEnable or OnDisable where it changes what the behaviour was last told: each once, as in Unity.</summary>
        internal static void SendEnabled(Behaviour b, bool enabled)
        {
            if (b.toldEnabled == enabled || !(b is MonoBehaviour mb)) return;
            b.toldEnabled = enabled;
            Messages.Call(mb, enabled ? "OnEnable" : "OnDisable");
        }

        internal static void ActiveChanged(GameObject go, bool active)
        {
            // The objects whose own flags let the change through: go and all below it that are active themselves.
            var changed = new List<Transform>();
            go.transform.Collect(changed, false);
            foreach (Transform t in changed)
            {
                foreach (Component c in t.gameObject.components.ToList())
                {
                    if (!(c is Behaviour b) || c.destroyed) continue;
                    if (active)
                    {
                        // A sleeping made-up component wakes when its own object is shown, or with one above it while its field still points at it.
                        if (!b.awoken) { if (t == go.transform || Referenced(b)) Awaken(b); }
                        else if (b.isEnabled && t.gameObject.activeInHierarchy) SendEnabled(b, true);
                    }
                    else if (b.awoken && c is MonoBehaviour mb && !t.gameObject.activeInHierarchy)
                    {
                        SendEnabled(b, false);
                        Frames.StopAll(mb);
                    }
                }
            }
        }

        /// <summary>
        /// A component made up for a field wakes with its object only while the field still points at it, on a
        /// component that is not asleep itself: one that the game has pointed elsewhere stays out of the scene.
        /// </summary>
        private static bool Referenced(Behaviour b)
        {
            if (!b.dormant || b.origin == null) return true;
            if (b.origin is Behaviour o && o.dormant) return false;
            object v = b.originField.GetValue(b.origin);
            return ReferenceEquals(v, b) || (v is Array a && Array.IndexOf(a, b) >= 0);
        }

        // ---- serialized fields of scene content ----

        private static readonly Dictionary<Type, List<FieldInfo>> serialized = new Dictionary<Type, List<FieldInfo>>();

        internal static List<FieldInfo> SerializedFields(Type type)
        {
            if (serialized.TryGetValue(type, out var list)) return list;
            list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(object) && !IsStub(t); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && !f.IsInitOnly && !f.IsNotSerialized
                        && !typeof(Delegate).IsAssignableFrom(f.FieldType)
                        && !(f.FieldType.IsArray && (f.FieldType.GetArrayRank() > 1 || f.FieldType.GetElementType().IsArray)))
                        list.Add(f);
            serialized[type] = list;
            return list;
        }

        private static bool IsAsset(Type t) => typeof(Object).IsAssignableFrom(t) && !typeof(Component).IsAssignableFrom(t)
                                               && t != typeof(GameObject) && !t.IsAbstract;

        private static bool IsSerializableClass(Type t) => t.IsClass && !typeof(Object).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false)
                                                           && !IsStub(t) && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;

        /// <summary>Fills the still-null serialized fields of a component that the scene held.</summary>
        internal static void Fill(Component c) => FillObject(c, c.GetType(), c.gameObject, 0);

        private static void FillObject(object target, Type type, GameObject host, int depth)
        {
            foreach (FieldInfo f in SerializedFields(type))
            {
                if (f.GetValue(target) != null) continue;
                object value = MakeUpValue(f.FieldType, f.Name, host, target, depth);
                if (value == null) continue;
                f.SetValue(target, value);
                foreach (object v in value is Array a ? a.Cast<object>() : new[] { value })
                    if (v is Behaviour b && b.dormant && b.origin == null) { b.origin = target; b.originField = f; }
            }
        }

        private static object MakeUpValue(Type ft, string field, GameObject host, object owner, int depth)
        {
            if (ft == typeof(string)) return "";
            if (ft == typeof(TextAsset)) return DataFiles.One(owner.GetType(), field);
            if (ft == typeof(GameObject)) return ChildOf(host, field);
            if (typeof(Component).IsAssignableFrom(ft)) return ComponentFor(ft, field, host);
            if (IsAsset(ft)) return MakeAsset(ft, field);
            if (ft.IsArray)
            {
                Type et = ft.GetElementType();
                if (et == typeof(TextAsset)) return DataFiles.All(owner.GetType(), field);
                GameObject box = et == typeof(GameObject) || typeof(Component).IsAssignableFrom(et) ? ChildOf(host, field) : null;
                // Where the Player placed the elements' container with children, they give the array its length.
                int length = box != null && box.transform.children.Count > 0 ? box.transform.children.Count : MadeUpLength;
                var arr = Array.CreateInstance(et, length);
                if (et.IsValueType) return arr;
                for (int i = 0; i < length; i++)
                {
                    object v = et == typeof(string) ? "" :
                        box != null ? (et == typeof(GameObject) ? box.transform.GetChild(i).gameObject : (object)FieldComponent(box.transform.GetChild(i).gameObject, et)) :
                        MakeUpValue(et, field + i, host, owner, depth + 1);
                    arr.SetValue(v, i);
                }
                return arr;
            }
            if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(ft);
            if (IsSerializableClass(ft) && depth < 4)
            {
                object v = Activator.CreateInstance(ft, true);
                FillObject(v, ft, host, depth + 1);
                return v;
            }
            return null;
        }

        private static GameObject ChildOf(GameObject host, string name) =>
            host.transform.children.FirstOrDefault(t => t.gameObject.name == name)?.gameObject ?? MakeUpChild(host.transform, name);

        private static Component ComponentFor(Type ft, string field, GameObject host)
        {
            if (ft.IsAbstract || ft.IsInterface) return null;
            // A reference to a manager that the scene holds at its root is that object.
            if (!typeof(Transform).IsAssignableFrom(ft))
            foreach (GameObject r in roots)
            {
                Component c = r.FindComponent(ft);
                if (c != null) return c;
            }
            // A reference to a component of a type that the Player placed once in the scene is that component.
            List<Component> ofType = placed.Where(c => c.GetType() == ft && !c.destroyed).ToList();
            if (ofType.Count == 1) return ofType[0];
            // A reference back to a component above it is that component.
            for (Transform t = host.transform; t != null; t = t.parentTransform)
            {
                Component c = t.gameObject.FindComponent(ft);
                if (c != null && ft != typeof(Transform) && ft != typeof(RectTransform)) return c;
            }
            GameObject child = ChildOf(host, field);
            return typeof(Transform).IsAssignableFrom(ft) ? child.transform : FieldComponent(child, ft);
        }

        /// <summary>
        /// Places an object of the scene being built, with these components, as the scene file would hold it:
        /// a path places it below a root (the objects on the way are made up where they are not placed yet).
        /// </summary>
        internal static GameObject Place(string path, Type[] types)
        {
            string[] parts = path.Split('/');
            GameObject go = roots.FirstOrDefault(r => r.name == parts[0] && !r.destroyed) ?? new GameObject(parts[0], true);
            foreach (string part in parts.Skip(1)) go = ChildOf(go, part);
            foreach (Type t in types) placed.Add(AddComponent(go, t, true));
            return go;
        }

        private static Object MakeAsset(Type t, string name)
        {
            var a = (Object)Activator.CreateInstance(t, true);
            a.name = name;
            return a;
        }

        // ---- scenes ----

        /// <summary>Destroys the current scene's objects (but those kept on load) and builds the scene with this build index.</summary>
        internal static void Load(int index)
        {
            if (!Engine.Scenes.TryGetValue(index, out Action build))
                throw new ArgumentException("Scene with build index " + index + " is not in the build");
            Unload(roots.Where(r => !r.keepOnLoad).ToList());
            placed.Clear();
            loading = building = true;
            try
            {
                build();
                building = false;
                // Every root exists before any field is filled, so a reference to a manager finds it.
                foreach (Component c in toAwake.ToList())
                    if (!IsStub(c.GetType())) Fill(c);
                for (int i = 0; i < toAwake.Count; i++)
                {
                    Component c = toAwake[i];
                    if (c is Behaviour b && !b.dormant && !c.destroyed && c.gameObject.activeInHierarchy) Awaken(b);
                }
            }
            finally
            {
                toAwake.Clear();
                loading = building = false;
            }
            Engine.LoadedScene = index;
        }

        internal static void KeepOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }

        // ---- searches ----

        internal static Object FindObjectOfType(Type type)
        {
            // Unity names no order among the objects found: the roots are looked at first.
            Object found = roots.Where(r => r.activeInHierarchy).SelectMany(r => r.components)
                               .FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed)
                           ?? FindObjectsOfType(type).FirstOrDefault();
            if (found is Component c) Wake(c);
            if (found != null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract) return found;
            var go = new GameObject(type.Name, true);
            return go.GetComponent(type);
        }

        internal static IEnumerable<Object> FindObjectsOfType(Type type)
        {
            if (type == typeof(GameObject)) return AllObjects().Where(g => g.activeInHierarchy);
            return AllObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components)
                .Where(c => type.IsInstanceOfType(c) && !c.destroyed).Cast<Object>().ToList();
        }

        internal static GameObject FindGameObject(string name)
        {
            if (name.Contains('/'))
            {
                string[] parts = name.TrimStart('/').Split('/', 2);
                GameObject root = roots.FirstOrDefault(r => r.name == parts[0] && r.activeInHierarchy) ?? new GameObject(parts[0], true);
                return root.transform.Find(parts[1])?.gameObject;
            }
            return roots.FirstOrDefault(g => g.name == name && g.activeInHierarchy)
                   ?? AllObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? new GameObject(name, true);
        }

        // ---- destroying ----

        internal static void Destroy(Object obj, float delay)
        {
            if (obj is null || obj.destroyed) return;
            toDestroy.Add((obj, Time.now + delay));
        }

        internal static void DestroyDue()
        {
            foreach (var d in toDestroy.Where(d => d.at <= Time.now).ToList())
            {
                toDestroy.Remove(d);
                DestroyNow(d.obj);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Transform t in Enumerable.Reverse(go.transform.SelfAndDescendants(true)))
                    foreach (Component c in t.gameObject.components.ToList()) DestroyComponent(c);
                foreach (Transform t in go.transform.SelfAndDescendants(true).ToList()) t.gameObject.destroyed = true;
                if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
                else roots.Remove(go);
            }
            else if (obj is Transform t) DestroyNow(t.gameObject);
            else if (obj is Component c)
            {
                DestroyComponent(c);
                c.owner.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        /// <summary>
        /// Unloads these roots as Unity unloads a scene: every enabled behaviour of an active object gets OnDisable,
        /// then every behaviour OnDestroy, while all of them still stand (a handler that looks up a manager finds it
        /// and makes none up); then they are gone.
        /// </summary>
        private static void Unload(List<GameObject> gone)
        {
            List<MonoBehaviour> live = gone.SelectMany(r => r.transform.SelfAndDescendants(true)).SelectMany(t => t.gameObject.components)
                .OfType<MonoBehaviour>().Where(b => b.awoken && !b.destroyed).ToList();
            foreach (MonoBehaviour b in live)
                if (!b.destroyed) SendEnabled(b, false);
            foreach (MonoBehaviour b in live)
                if (!b.destroyed) Messages.Call(b, "OnDestroy");
            clearing = true;
            foreach (GameObject r in gone) DestroyNow(r);
            clearing = false;
        }

        private static void DestroyComponent(Component c)
        {
            if (c.destroyed) return;
            if (c is MonoBehaviour mb && mb.awoken)
            {
                // An unload has sent its messages already.
                if (!clearing) SendEnabled(mb, false);
                Frames.StopAll(mb);
                Frames.CancelInvokes(mb);
                if (!clearing) Messages.Call(mb, "OnDestroy");
            }
            c.destroyed = true;
        }

        /// <summary>Destroys everything, the kept objects too, as a new start of the program would find it.</summary>
        internal static void Clear()
        {
            Unload(roots.ToList());
            placed.Clear();
            roots.Clear();
            toDestroy.Clear();
            toAwake.Clear();
        }

        // ---- Instantiate ----

        internal static Object Clone(Object original, Transform parent)
        {
            if (original is GameObject go) return CloneObject(go, parent);
            if (original is Component c)
            {
                GameObject copy = CloneObject(c.gameObject, parent);
                return copy.components[c.gameObject.components.IndexOf(c)];
            }
            var asset = (Object)Activator.CreateInstance(original.GetType(), true);
            asset.name = original.name + "(Clone)";
            return asset;
        }

        private static GameObject CloneObject(GameObject original, Transform parent)
        {
            var map = new Dictionary<object, object>();
            GameObject copy = CopyTree(original, map);
            copy.name = original.name + "(Clone)";
            foreach (var pair in map.ToList())
            {
                if (!(pair.Key is Component from) || from is Transform) continue;
                var to = (Component)pair.Value;
                foreach (FieldInfo f in SerializedFields(from.GetType()))
                    f.SetValue(to, Remap(f.GetValue(from), map));
            }
            copy.transform.SetParent(parent, false);
            // A copy without a parent is a root of the scene, as in Unity.
            if (parent == null) AddRoot(copy);
            if (copy.activeInHierarchy)
                foreach (Transform t in copy.transform.SelfAndDescendants(false).ToList())
                    foreach (Component c in t.gameObject.components.ToList())
                        if (c is Behaviour b) Awaken(b);
            return copy;
        }

        private static GameObject CopyTree(GameObject original, Dictionary<object, object> map)
        {
            var copy = new GameObject(original.name, original.madeUp) { tag = original.tag };
            copy.active = original.active;
            map[original] = copy;
            map[original.transform] = copy.transform;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            copy.transform.localScale = original.transform.localScale;
            ((RectTransform)copy.transform).sizeDelta = ((RectTransform)original.transform).sizeDelta;
            foreach (Component c in original.components.Skip(1))
            {
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.owner = copy;
                if (c is Behaviour b) ((Behaviour)cc).isEnabled = b.isEnabled;
                copy.components.Add(cc);
                map[c] = cc;
                CopyStubState(c, cc);
            }
            foreach (Transform child in original.transform.children.ToList())
            {
                GameObject cc = CopyTree(child.gameObject, map);
                cc.transform.SetParent(copy.transform, false);
            }
            RemoveRoot(copy);
            return copy;
        }

        private static readonly HashSet<Type> engineBases = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour) };

        /// <summary>Copies what an engine component (Text, Image, Button …) holds; a UnityEvent starts empty, as the listeners added by code are not copied.</summary>
        private static void CopyStubState(Component from, Component to)
        {
            for (Type t = from.GetType(); t != null && !engineBases.Contains(t); t = t.BaseType)
            {
                if (!IsStub(t)) continue;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(from);
                    // A collection that the component keeps (such as an Animator's parameters) is copied, not shared.
                    f.SetValue(to, typeof(UnityEngine.Events.UnityEventBase).IsAssignableFrom(f.FieldType) ? Activator.CreateInstance(f.FieldType)
                        : v is ICollection && f.FieldType.IsGenericType ? Activator.CreateInstance(f.FieldType, v) : v);
                }
            }
        }

        private static object Remap(object value, Dictionary<object, object> map)
        {
            if (value == null) return null;
            if (map.TryGetValue(value, out object mapped)) return mapped;
            if (value is Array arr && !(value is string))
            {
                var copy = (Array)arr.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            return value;
        }
    }

    /// <summary>The data files that the scene's TextAsset fields held: data/&lt;component&gt;/&lt;field&gt;/&lt;index&gt;.json.</summary>
    internal static class DataFiles
    {
        internal static string Root
        {
            get
            {
                foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                    for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                        if (Directory.Exists(Path.Combine(d.FullName, "data")) && File.Exists(Path.Combine(d.FullName, "Game.csproj")))
                            return Path.Combine(d.FullName, "data");
                return Path.Combine(Directory.GetCurrentDirectory(), "data");
            }
        }

        private static string Folder(Type component, string field) => Path.Combine(Root, component.Name, field);

        internal static TextAsset[] All(Type component, string field)
        {
            string dir = Folder(component, field);
            if (!Directory.Exists(dir)) return new TextAsset[0];
            return Directory.GetFiles(dir)
                .Select(f => (file: f, index: int.TryParse(Path.GetFileNameWithoutExtension(f), out int i) ? i : int.MaxValue))
                .OrderBy(p => p.index)
                .Select(p => new TextAsset(File.ReadAllText(p.file)) { name = Path.GetFileNameWithoutExtension(p.file) })
                .ToArray();
        }

        internal static TextAsset One(Type component, string field)
        {
            string file = Folder(component, field) + ".json";
            if (File.Exists(file)) return new TextAsset(File.ReadAllText(file)) { name = field };
            TextAsset[] all = All(component, field);
            return all.Length > 0 ? all[0] : null;
        }
    }
}
