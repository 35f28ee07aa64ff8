// Stand-in for UnityEngine.GameObject: a named node holding components, active state and lifecycle calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        internal bool m_template;
        internal bool m_dontDestroy;
        Transform m_transform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { EngineLoop.AddRoot(this); }
        internal GameObject(string name, bool withTransform)
        {
            m_name = name ?? "";
            m_transform = new Transform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
        }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any integer is accepted here, while Unity only allows layers 0 to 31 and logs an error
        /// otherwise.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted as a tag here, unlike Unity, which throws when the tag is not
        /// defined in the project.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return m_activeSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                if (m_template || m_destroyed || !m_activeSelf) return false;
                Transform p = m_transform.m_parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value) return;
            m_activeSelf = value;
            Activate(this);
        }

        // Brings the lifecycle of the hierarchy in line with its active state: Awake, OnEnable, OnDisable.
        internal static void Activate(GameObject go)
        {
            if (go.m_destroyed) return;
            foreach (Component c in go.m_components.ToArray())
                if (c is MonoBehaviour mb) mb.Reconcile();
            foreach (Transform child in go.m_transform.m_children.ToArray())
                Activate(child.gameObject);
        }

        internal Component CreateComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.m_gameObject = this;
            m_components.Add(c);
            return c;
        }

        public Component AddComponent(Type componentType)
        {
            foreach (object a in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                var r = (RequireComponent)a;
                foreach (Type t in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
                    if (t != null && GetComponent(t) == null) AddComponent(t);
            }
            Component c = CreateComponent(componentType);
            if (c is MonoBehaviour mb) mb.Reconcile();
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components)
                if (type.IsInstanceOfType(c) && !c.m_destroyed) return c;
            return null;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(string type)
        {
            foreach (Component c in m_components)
                if (c.GetType().Name == type && !c.m_destroyed) return c;
            return null;
        }

        public T[] GetComponentsInChildren<T>() { return Collect<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return Collect<T>(includeInactive); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            var list = new List<Component>();
            CollectInto(type, includeInactive, list);
            return list.ToArray();
        }

        T[] Collect<T>(bool includeInactive)
        {
            var list = new List<Component>();
            CollectInto(typeof(T), includeInactive, list);
            var result = new T[list.Count];
            for (int i = 0; i < list.Count; i++) result[i] = (T)(object)list[i];
            return result;
        }

        void CollectInto(Type type, bool includeInactive, List<Component> list)
        {
            if (!includeInactive && !m_activeSelf) return;
            foreach (Component c in m_components)
                if (type.IsInstanceOfType(c) && !c.m_destroyed) list.Add(c);
            foreach (Transform child in m_transform.m_children)
                child.gameObject.CollectInto(type, includeInactive, list);
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject root in EngineLoop.Roots())
            {
                if (!root.activeInHierarchy) continue;
                GameObject found = name.Contains("/") ? FindPath(root, name.TrimStart('/')) : FindNamed(root, name);
                if (found != null) return found;
            }
            return null;
        }

        static GameObject FindPath(GameObject root, string path)
        {
            int slash = path.IndexOf('/');
            if (root.name != path.Substring(0, slash)) return null;
            Transform t = root.transform.Find(path.Substring(slash + 1));
            return t != null && t.gameObject.activeInHierarchy ? t.gameObject : null;
        }

        static GameObject FindNamed(GameObject go, string name)
        {
            if (go.name == name) return go;
            foreach (Transform child in go.m_transform.m_children)
            {
                if (!child.gameObject.m_activeSelf) continue;
                GameObject found = FindNamed(child.gameObject, name);
                if (found != null) return found;
            }
            return null;
        }

        internal override void DestroyNow()
        {
            if (m_destroyed) return;
            foreach (Transform child in m_transform.m_children.ToArray())
                child.gameObject.DestroyNow();
            foreach (Component c in m_components.ToArray())
                if (c is MonoBehaviour mb) mb.Teardown();
            foreach (Component c in m_components) c.m_destroyed = true;
            m_transform.Detach();
            EngineLoop.RemoveRoot(this);
            m_destroyed = true;
        }
    }

}
