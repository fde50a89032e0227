// Stand-in for Unity's engine (UnityEngine): a node of the scene tree holding components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed partial class GameObject : Object
    {
        /// <summary>Root GameObjects of the loaded scenes (and of the DontDestroyOnLoad scene), in creation order.</summary>
        private static readonly List<GameObject> s_Roots = new List<GameObject>();

        private readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;

        /// <summary>A blank stand-in for missing art: Find and GetComponent fill it in on demand.</summary>
        internal bool m_IsPlaceholder;

        /// <summary>Part of a loaded asset (a prefab), not of a scene: no callbacks run, Find does not see it.</summary>
        internal bool m_IsAsset;

        /// <summary>The scene a root belongs to; children belong to their root's scene.</summary>
        internal int m_SceneHandle;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (Type type in components)
            {
                AddComponent(type);
            }
        }

        internal GameObject(string name, bool sceneRoot)
        {
            this.name = name;
            transform = new Transform();
            AttachComponent(transform);
            if (sceneRoot)
            {
                m_SceneHandle = SceneManagement.SceneManager.ActiveHandle;
                AddRoot(this);
            }
        }

        public Transform transform { get; private set; }

        public GameObject gameObject
        {
            get { return this; }
        }

        /// <summary>
        /// Any int is kept here; Unity accepts only layers 0 to 31 and logs an error for other
        /// values.
        /// </summary>
        public int layer { get; set; }

        public string tag { get; set; } = "Untagged";

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        // ---- active state ----

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (!m_ActiveSelf)
                {
                    return false;
                }
                Transform parent = transform.parent;
                return parent == null || parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            // On a destroyed object the call is ignored here, where Unity throws
            // MissingReferenceException.
            if (m_ActiveSelf == value || m_Destroyed)
            {
                return;
            }
            m_ActiveSelf = value;
            RefreshTreeState();
        }

        /// <summary>True for a live scene object whose callbacks may run.</summary>
        internal bool IsLive
        {
            get { return !m_Destroyed && !m_IsAsset; }
        }

        /// <summary>Brings the behaviours of this tree in line with their active state (Awake, OnEnable, OnDisable).</summary>
        internal void RefreshTreeState()
        {
            if (!IsLive)
            {
                return;
            }
            foreach (Component component in m_Components.ToArray())
            {
                component.OnStateChanged();
            }
            for (int i = 0; i < transform.childCount; i++)
            {
                Transform child = transform.GetChildAt(i);
                if (IsAlive(child))
                {
                    child.gameObject.RefreshTreeState();
                }
            }
        }

        // ---- components ----

        internal List<Component> ComponentList
        {
            get { return m_Components; }
        }

        internal void AttachComponent(Component component)
        {
            component.gameObject = this;
            m_Components.Add(component);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType))
            {
                Debug.LogError("AddComponent asking for invalid type");
                return null;
            }
            if (componentType.IsAbstract)
            {
                Debug.LogError("AddComponent: cannot add abstract type '" + componentType.Name + "'.");
                return null;
            }
            if (componentType == typeof(Transform))
            {
                return transform;
            }
            Component component = (Component)Activator.CreateInstance(componentType, true);
            AttachComponent(component);
            if (IsLive)
            {
                component.OnStateChanged();
            }
            return component;
        }

        internal void RemoveComponent(Component component)
        {
            component.OnDestroying();
            m_Components.Remove(component);
            component.m_Destroyed = true;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            Component found = FindComponent(type);
            // Unity gives null for a missing component, but a live placeholder adds a blank one of
            // a concrete component type, which later calls then find. An abstract or non-component
            // type still gives null.
            if (found == null && m_IsPlaceholder && !m_Destroyed && CanFillIn(type))
            {
                found = FillIn(type);
            }
            return found;
        }

        internal Component FindComponent(Type type)
        {
            foreach (Component component in m_Components)
            {
                if (type.IsInstanceOfType(component) && IsAlive(component))
                {
                    return component;
                }
            }
            return null;
        }

        /// <summary>A placeholder fills in components that can be made: concrete component types.</summary>
        private static bool CanFillIn(Type type)
        {
            return typeof(Component).IsAssignableFrom(type) && !type.IsAbstract;
        }

        /// <summary>A placeholder's blank component; a blank tween waits to be played, as a prefab's code-driven tweens do.</summary>
        private Component FillIn(Type type)
        {
            Component blank = AddComponent(type);
            if (blank is UITweener)
            {
                ((UITweener)blank).enabled = false;
            }
            return blank;
        }

        /// <summary>The most components of one type the project's code reads by index from GetComponents (tweens[2]).</summary>
        private const int PlaceholderComponentCount = 3;

        /// <summary>A placeholder gives as many blank components of a concrete type as the code reads by index.</summary>
        public T[] GetComponents<T>()
        {
            if (m_IsPlaceholder && !m_Destroyed && CanFillIn(typeof(T)))
            {
                return Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c);
            }
            return FindComponents<T>();
        }

        /// <summary>The components of type T it has, without filling in.</summary>
        internal T[] FindComponents<T>()
        {
            List<T> result = new List<T>();
            CollectComponents(result);
            return result.ToArray();
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> result = new List<Component>();
            foreach (Component component in m_Components)
            {
                if (type.IsInstanceOfType(component) && IsAlive(component))
                {
                    result.Add(component);
                }
            }
            if (m_IsPlaceholder && !m_Destroyed && CanFillIn(type))
            {
                // A prefab's tweens of one type are told apart by group (0 to 3): a blank tween takes its place's group.
                bool tweens = typeof(UITweener).IsAssignableFrom(type);
                // Unity never adds components in GetComponents. A placeholder holding one tween of
                // the type returns it plus three blanks whose tweenGroup is set to 1, 2 and 3. A
                // second call finds all four and adds none. Other types are padded to three.
                while (result.Count < (tweens ? 4 : PlaceholderComponentCount))
                {
                    Component blank = FillIn(type);
                    if (tweens) ((UITweener)blank).tweenGroup = result.Count;
                    result.Add(blank);
                }
            }
            return result.ToArray();
        }

        /// <summary>The component of type T it has, if any; a try never fills in a placeholder.</summary>
        public bool TryGetComponent<T>(out T component)
        {
            component = (T)(object)FindComponent(typeof(T));
            return component != null;
        }

        private void CollectComponents<T>(List<T> result)
        {
            foreach (Component component in m_Components)
            {
                if (component is T && IsAlive(component))
                {
                    result.Add((T)(object)component);
                }
            }
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T found = FindInChildren<T>(includeInactive);
            // Where Unity gives null, a placeholder adds the blank component to itself, not to a
            // child, and returns that.
            if (found == null && m_IsPlaceholder && !m_Destroyed && CanFillIn(typeof(T)))
            {
                found = (T)(object)FillIn(typeof(T));
            }
            return found;
        }

        private T FindInChildren<T>(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return default(T);
            }
            foreach (Component component in m_Components)
            {
                if (component is T && IsAlive(component))
                {
                    return (T)(object)component;
                }
            }
            for (int i = 0; i < transform.childCount; i++)
            {
                Transform child = transform.GetChildAt(i);
                if (!IsAlive(child))
                {
                    continue;
                }
                T found = child.gameObject.FindInChildren<T>(includeInactive);
                if (found != null)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> result = new List<T>();
            CollectInChildren(result, includeInactive);
            return result.ToArray();
        }

        private void CollectInChildren<T>(List<T> result, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return;
            }
            CollectComponents(result);
            for (int i = 0; i < transform.childCount; i++)
            {
                Transform child = transform.GetChildAt(i);
                if (IsAlive(child))
                {
                    child.gameObject.CollectInChildren(result, includeInactive);
                }
            }
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                if (!t.gameObject.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component component in t.gameObject.m_Components)
                {
                    if (component is T && IsAlive(component))
                    {
                        return (T)(object)component;
                    }
                }
            }
            // Unity gives null when nothing up the chain matches, but a placeholder adds a blank
            // component to itself. It does so even when inactive, though the search above skipped
            // it.
            if (m_IsPlaceholder && !m_Destroyed && CanFillIn(typeof(T)))
            {
                return (T)(object)FillIn(typeof(T));
            }
            return default(T);
        }

        // ---- scene registry ----

        internal static void AddRoot(GameObject go)
        {
            if (!go.m_IsAsset && !s_Roots.Contains(go))
            {
                s_Roots.Add(go);
            }
        }

        internal static void RemoveRoot(GameObject go)
        {
            s_Roots.Remove(go);
        }

        internal static List<GameObject> Roots
        {
            get { return s_Roots; }
        }

        /// <summary>
        /// The active GameObject with this name; a name with '/' is a path from a root
        /// (a leading '/' is allowed).
        /// </summary>
        public static GameObject Find(string name)
        {
            if (name == null)
            {
                return null;
            }
            if (name.IndexOf('/') >= 0)
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string rootName = slash < 0 ? path : path.Substring(0, slash);
                string rest = slash < 0 ? null : path.Substring(slash + 1);
                foreach (GameObject root in s_Roots.ToArray())
                {
                    if (!IsAlive(root) || root.name != rootName || !root.activeInHierarchy)
                    {
                        continue;
                    }
                    Transform found = rest == null ? root.transform : root.transform.FindPath(rest, false);
                    if (found != null && found.gameObject.activeInHierarchy)
                    {
                        return found.gameObject;
                    }
                }
                return null;
            }
            foreach (GameObject root in s_Roots.ToArray())
            {
                GameObject found = FindActiveByName(root, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static GameObject FindActiveByName(GameObject go, string name)
        {
            if (!IsAlive(go) || !go.m_ActiveSelf)
            {
                return null;
            }
            if (go.name == name)
            {
                return go;
            }
            for (int i = 0; i < go.transform.childCount; i++)
            {
                GameObject found = FindActiveByName(go.transform.GetChildAt(i).gameObject, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>All active GameObjects with the tag.</summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> result = new List<GameObject>();
            foreach (GameObject root in s_Roots.ToArray())
            {
                CollectWithTag(root, tag, result);
            }
            return result.ToArray();
        }

        private static void CollectWithTag(GameObject go, string tag, List<GameObject> result)
        {
            if (!IsAlive(go) || !go.m_ActiveSelf)
            {
                return;
            }
            if (go.tag == tag)
            {
                result.Add(go);
            }
            for (int i = 0; i < go.transform.childCount; i++)
            {
                CollectWithTag(go.transform.GetChildAt(i).gameObject, tag, result);
            }
        }

        // ---- destruction ----

        internal void DestroyTree()
        {
            if (m_Destroyed)
            {
                return;
            }
            Transform parent = transform.parent;
            if (parent != null)
            {
                transform.SetParentInternal(null, false);
                s_Roots.Remove(this);
            }
            else
            {
                s_Roots.Remove(this);
            }
            DestroyNodes();
        }

        private void DestroyNodes()
        {
            // Children go first, as in Unity, then this object's components.
            for (int i = transform.childCount - 1; i >= 0; i--)
            {
                transform.GetChildAt(i).gameObject.DestroyNodes();
            }
            foreach (Component component in m_Components.ToArray())
            {
                component.OnDestroying();
            }
            foreach (Component component in m_Components)
            {
                component.m_Destroyed = true;
            }
            m_Destroyed = true;
        }
    }
}
