// Stand-in for the Unity engine (UnityEngine): the object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, RectTransform). The frame loop that drives the engine messages is in EngineLoop.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        public HideFlags hideFlags { get; set; }
        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null and tests false.
        public static implicit operator bool(Object exists) { return !IsNull(exists); }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }
        private static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        /// <summary>GameObjects and components go at the end of the frame; other objects at once.</summary>
        public static void Destroy(Object obj)
        {
            if (IsNull(obj)) return;
            if (obj is GameObject || obj is Component) EngineLoop.s_destroyQueue.Add(obj);
            else obj.destroyed = true;
        }

        public static void DestroyImmediate(Object obj)
        {
            if (IsNull(obj)) return;
            if (obj is GameObject go) go.DestroyNow();
            else if (obj is Component c) c.gameObject.RemoveComponent(c);
            else obj.destroyed = true;
        }

        // There are no scenes to unload: every object lives until destroyed.
        public static void DontDestroyOnLoad(Object target) { }

        public static T Instantiate<T>(T original) where T : Object
        {
            if (original is GameObject go) return (T)(Object)go.Clone(null);
            if (original is Component c)
            {
                var clone = c.gameObject.Clone(null);
                return (T)(Object)clone.m_components[c.gameObject.m_components.IndexOf(c)];
            }
            var copy = (Object)original.MemberwiseClone();
            copy.name = original.name + "(Clone)";
            return (T)copy;
        }

        internal Object ShallowCopy() { return (Object)MemberwiseClone(); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        private bool m_active = true;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            AttachComponent(new Transform());
            EngineLoop.s_gameObjects.Add(this);
        }

        public Transform transform { get; private set; }
        public int layer { get; set; }
        public bool activeSelf { get { return m_active; } }
        public bool activeInHierarchy
        {
            get { return m_active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (m_active == value) return;
            bool was = activeInHierarchy;
            m_active = value;
            if (was != activeInHierarchy) ActiveChanged(!was);
        }

        /// <summary>Awake on first activation, then OnEnable/OnDisable, for this object and its children.</summary>
        internal void ActiveChanged(bool nowActive)
        {
            foreach (var c in m_components.ToArray())
            {
                var b = c as Behaviour;
                if (nowActive) c.Wake();
                if (b != null && b.enabled) EngineLoop.Send(b, nowActive ? "OnEnable" : "OnDisable");
                if (!nowActive && c is MonoBehaviour mb) EngineLoop.StopCoroutines(mb, null);
            }
            foreach (var child in transform.m_children.ToArray())
                if (child.gameObject.m_active) child.gameObject.ActiveChanged(nowActive);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(RectTransform) && !(transform is RectTransform))
            {
                // As in Unity, a RectTransform replaces the plain Transform.
                var rt = new RectTransform();
                rt.CopyFrom(transform);
                m_components[0] = rt;
                rt.gameObject = this;
                transform.destroyed = true;
                transform = rt;
                return rt;
            }
            var c = (Component)Activator.CreateInstance(componentType, true);
            AttachComponent(c);
            if (activeInHierarchy)
            {
                c.Wake();
                if (c is Behaviour b && b.enabled) EngineLoop.Send(b, "OnEnable");
            }
            return c;
        }

        private void AttachComponent(Component c)
        {
            c.gameObject = this;
            m_components.Add(c);
            if (c is Transform t) transform = t;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (var c in m_components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (var c in m_components) if (c is T t && !c.destroyed) list.Add(t);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            var all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : default(T);
        }

        /// <summary>This object first, then its active children depth first.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            var list = new List<T>();
            Collect(list);
            return list.ToArray();
        }

        private void Collect<T>(List<T> list)
        {
            if (!activeInHierarchy) return;
            list.AddRange(GetComponents<T>());
            foreach (var child in transform.m_children) child.gameObject.Collect(list);
        }

        /// <summary>Calls the method of that name, whatever its access level, on every component that has one.</summary>
        public void SendMessage(string methodName, object value)
        {
            // In Unity, messages are not sent to inactive objects, but this stub never checks
            // activeInHierarchy, so a deactivated object still has its methods called here.
            bool received = false;
            foreach (var c in m_components.ToArray())
            {
                var m = EngineLoop.FindMethod(c.GetType(), methodName, -1);
                if (m == null) continue;
                received = true;
                EngineLoop.Invoke(c, m, m.GetParameters().Length == 1 ? new[] { value } : null);
            }
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            foreach (var go in EngineLoop.s_gameObjects)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        internal void RemoveComponent(Component c)
        {
            if (c.destroyed || !m_components.Contains(c)) return;
            if (c is Behaviour b && b.enabled && activeInHierarchy && c.awoken) EngineLoop.Send(b, "OnDisable");
            if (c.awoken) EngineLoop.Send(c, "OnDestroy");
            if (c is MonoBehaviour mb) EngineLoop.StopCoroutines(mb, null);
            m_components.Remove(c);
            c.destroyed = true;
        }

        internal void DestroyNow()
        {
            if (destroyed) return;
            foreach (var child in transform.m_children.ToArray()) child.gameObject.DestroyNow();
            foreach (var c in m_components.ToArray())
                if (!(c is Transform)) RemoveComponent(c);
            if (transform.parent != null) transform.parent.m_children.Remove(transform);
            EngineLoop.s_gameObjects.Remove(this);
            transform.destroyed = true;
            destroyed = true;
        }

        /// <summary>Copies this object, its components (field by field) and its children.</summary>
        internal GameObject Clone(Transform parent)
        {
            var go = new GameObject(parent == null ? name + "(Clone)" : name);
            go.m_active = m_active;
            go.layer = layer;
            go.transform.localPosition = transform.localPosition;
            go.transform.localRotation = transform.localRotation;
            go.transform.localScale = transform.localScale;
            if (transform is RectTransform) go.AddComponent(typeof(RectTransform));
            if (parent != null) go.transform.SetParent(parent, false);
            foreach (var c in m_components)
            {
                if (c is Transform) continue;
                // Unity copies only serialized fields, gives the clone its own copies of
                // serialized lists and arrays, and points references into the copied hierarchy at
                // their counterparts in the clone. This stub copies every field with
                // MemberwiseClone instead, so the clone shares each reference-type field with the
                // original, and references still point at the original's objects.
                var copy = (Component)c.ShallowCopy();
                copy.awoken = copy.started = false;
                go.AttachComponent(copy);
            }
            foreach (var child in transform.m_children) child.gameObject.Clone(go.transform);
            if (parent == null && go.activeInHierarchy) go.ActiveChanged(true);
            return go;
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }

        internal void Wake()
        {
            if (awoken) return;
            awoken = true;
            EngineLoop.Send(this, "Awake");
        }
    }

    public class Behaviour : Component
    {
        private bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (awoken && !destroyed && gameObject.activeInHierarchy) EngineLoop.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }

        public bool isActiveAndEnabled { get { return m_enabled && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine up to its first yield now; the frame loop steps it from then on.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // In Unity, starting a coroutine on an inactive object logs an error and starts
            // nothing, but this stub starts and steps the routine whatever the object's state.
            var co = new Coroutine(this, routine);
            EngineLoop.s_coroutines.Add(co);
            co.Step();
            return co;
        }

        public void StopCoroutine(IEnumerator routine) { if (routine != null) EngineLoop.StopCoroutines(this, routine); }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.Stop(); }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> m_children = new List<Transform>();
        private Transform m_parent;

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent { get { return m_parent; } set { SetParent(value); } }
        public int childCount { get { return m_children.Count; } }
        public Transform GetChild(int index) { return m_children[index]; }

        public Quaternion rotation
        {
            get { return m_parent == null ? localRotation : m_parent.rotation * localRotation; }
            set { localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            get { return m_parent == null ? localScale : Vector3.Scale(m_parent.lossyScale, localScale); }
        }

        public Vector3 position
        {
            get { return m_parent == null ? localPosition : m_parent.position + m_parent.rotation * Vector3.Scale(m_parent.lossyScale, localPosition); }
            set
            {
                if (m_parent == null) { localPosition = value; return; }
                var p = Quaternion.Inverse(m_parent.rotation) * (value - m_parent.position);
                var s = m_parent.lossyScale;
                localPosition = new Vector3(s.x == 0 ? 0 : p.x / s.x, s.y == 0 ? 0 : p.y / s.y, s.z == 0 ? 0 : p.z / s.z);
            }
        }

        public void SetParent(Transform parent) { SetParent(parent, true); }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == m_parent) return;
            Vector3 pos = position;
            Quaternion rot = rotation;
            bool wasActive = gameObject.activeInHierarchy;
            if (m_parent != null) m_parent.m_children.Remove(this);
            m_parent = parent;
            if (parent != null) parent.m_children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
            }
            if (!gameObject.destroyed && wasActive != gameObject.activeInHierarchy) gameObject.ActiveChanged(!wasActive);
        }

        internal void CopyFrom(Transform t)
        {
            localPosition = t.localPosition;
            localRotation = t.localRotation;
            localScale = t.localScale;
            m_parent = t.m_parent;
            if (m_parent != null) m_parent.m_children[m_parent.m_children.IndexOf(t)] = this;
            m_children.AddRange(t.m_children);
            foreach (var c in m_children) c.m_parent = this;
        }
    }

    public class RectTransform : Transform
    {
        /// <summary>
        /// Each property here is a plain stored value that starts at zero. In Unity a new
        /// RectTransform starts with its anchors and pivot at (0.5, 0.5), and the offsets are
        /// worked out from the anchored position, size and pivot rather than stored on their own.
        /// </summary>
        public Vector2 anchorMin { get; set; }
        public Vector2 anchorMax { get; set; }
        public Vector2 offsetMin { get; set; }
        public Vector2 offsetMax { get; set; }
        public Vector2 pivot { get; set; }
    }
}
