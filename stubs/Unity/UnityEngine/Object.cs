// Stand-in for Unity's engine (UnityEngine): the base of every engine object; copies, destroys, null checks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public partial class Object
    {
        private static int s_NextInstanceID;

        private readonly int m_InstanceID = ++s_NextInstanceID;
        private string m_Name = string.Empty;

        /// <summary>Set once the object has been destroyed; from then on it compares equal to null.</summary>
        internal bool m_Destroyed;

        public virtual string name
        {
            // Reading the name of a destroyed object returns the stored name here, whereas Unity
            // throws a MissingReferenceException.
            get { return m_Name; }
            set { m_Name = value ?? string.Empty; }
        }

        public int GetInstanceID()
        {
            return m_InstanceID;
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (other != null && o == null)
            {
                return false;
            }
            return CompareObjects(this, o);
        }

        public override int GetHashCode()
        {
            return m_InstanceID;
        }

        public override string ToString()
        {
            // A destroyed object still prints its name and type here, whereas Unity prints "null"
            // for it.
            return name + " (" + GetType().FullName + ")";
        }

        public static bool operator ==(Object x, Object y)
        {
            return CompareObjects(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !CompareObjects(x, y);
        }

        public static implicit operator bool(Object exists)
        {
            return IsAlive(exists);
        }

        internal static bool IsAlive(Object o)
        {
            return !ReferenceEquals(o, null) && !o.m_Destroyed;
        }

        private static bool CompareObjects(Object x, Object y)
        {
            bool xAlive = IsAlive(x);
            bool yAlive = IsAlive(y);
            if (!xAlive && !yAlive)
            {
                // A destroyed object equals null, but two distinct destroyed objects are still different.
                return ReferenceEquals(x, null) || ReferenceEquals(y, null) || ReferenceEquals(x, y);
            }
            if (!xAlive || !yAlive)
            {
                return false;
            }
            return ReferenceEquals(x, y);
        }

        // ---- Instantiate ----

        public static Object Instantiate(Object original)
        {
            CheckOriginal(original);
            return Cloner.Clone(original, null, false, false, default(Vector3), default(Quaternion));
        }

        public static Object Instantiate(Object original, Transform parent)
        {
            return Instantiate(original, parent, false);
        }

        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
        {
            CheckOriginal(original);
            return Cloner.Clone(original, parent, instantiateInWorldSpace, false, default(Vector3), default(Quaternion));
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            CheckOriginal(original);
            return Cloner.Clone(original, null, true, true, position, rotation);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            CheckOriginal(original);
            return Cloner.Clone(original, parent, true, true, position, rotation);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Instantiate((Object)original, parent, false);
        }

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            return (T)Instantiate((Object)original, parent, worldPositionStays);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation, parent);
        }

        private static void CheckOriginal(Object original)
        {
            if (!IsAlive(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
        }

        // ---- Destroy ----

        /// <summary>Destroys the object at the end of the current frame (of the next frame run, outside one).</summary>
        public static void Destroy(Object obj)
        {
            if (!IsAlive(obj))
            {
                return;
            }
            if (IsAsset(obj))
            {
                Debug.LogError("Destroying assets is not permitted to avoid data loss.");
                return;
            }
            PlayerLoop.QueueDestroy(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!IsAlive(obj))
            {
                return;
            }
            if (IsAsset(obj))
            {
                Debug.LogError("Destroying assets is not permitted to avoid data loss.");
                return;
            }
            DestroyNow(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (!IsAlive(obj))
            {
                return;
            }
            GameObject go = obj as GameObject;
            if (go != null)
            {
                go.DestroyTree();
                return;
            }
            Component component = obj as Component;
            if (component != null)
            {
                if (component is Transform)
                {
                    Debug.LogError("Can't destroy Transform component of '" + component.gameObject.name
                        + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
                    return;
                }
                component.gameObject.RemoveComponent(component);
                return;
            }
            obj.m_Destroyed = true;
        }

        /// <summary>Keeps a root GameObject (or the GameObject of a component) when another scene loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component)
            {
                go = ((Component)target).gameObject;
            }
            if (!IsAlive(go))
            {
                return;
            }
            if (go.transform.parent != null)
            {
                Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
                return;
            }
            go.m_SceneHandle = SceneManagement.SceneManager.DontDestroyOnLoadHandle;
        }

        private static bool IsAsset(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go == null && obj is Component)
            {
                go = ((Component)obj).gameObject;
            }
            return go != null && go.m_IsAsset;
        }

        /// <summary>
        /// Copies objects the way Unity's Instantiate does: a GameObject with its whole tree and every
        /// component; references that point into the copied tree are pointed at the copies.
        /// </summary>
        private static class Cloner
        {
            private const BindingFlags FieldFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

            private static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();

            public static Object Clone(Object original, Transform parent, bool worldSpace, bool setPose, Vector3 position, Quaternion rotation)
            {
                GameObject sourceGo = original as GameObject;
                Component sourceComponent = original as Component;
                if (sourceComponent != null)
                {
                    sourceGo = sourceComponent.gameObject;
                }
                if (sourceGo == null)
                {
                    Object copy = (Object)CreateInstance(original.GetType());
                    Dictionary<object, object> plainMap = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
                    plainMap[original] = copy;
                    CopyFields(original, copy, plainMap, typeof(Object));
                    copy.name = original.name + "(Clone)";
                    return copy;
                }

                Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
                GameObject clone = CopyTree(sourceGo, map);
                PlaceholderPrefab.Copied(sourceGo, clone);
                foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
                {
                    Component from = pair.Key as Component;
                    if (from != null && !(from is Transform))
                    {
                        CopyFields(from, pair.Value, map, typeof(Component));
                    }
                }
                clone.name = sourceGo.name + "(Clone)";

                Transform source = sourceGo.transform;
                Transform target = clone.transform;
                if (setPose)
                {
                    target.SetParentInternal(parent, false);
                    target.position = position;
                    target.rotation = rotation;
                }
                else if (parent != null && !worldSpace)
                {
                    target.SetParentInternal(parent, false);
                }
                else
                {
                    Vector3 worldPosition = source.position;
                    Quaternion worldRotation = source.rotation;
                    target.SetParentInternal(parent, false);
                    target.position = worldPosition;
                    target.rotation = worldRotation;
                }
                if (parent == null)
                {
                    clone.m_SceneHandle = SceneManagement.SceneManager.ActiveHandle;
                    GameObject.AddRoot(clone);
                }
                clone.RefreshTreeState();
                if (sourceComponent != null)
                {
                    return (Object)map[sourceComponent];
                }
                return clone;
            }

            private static GameObject CopyTree(GameObject source, Dictionary<object, object> map)
            {
                GameObject copy = new GameObject(source.name, false);
                copy.m_ActiveSelf = source.m_ActiveSelf;
                copy.m_IsPlaceholder = source.m_IsPlaceholder;
                copy.m_Prefab = source.m_Prefab;
                copy.m_PrefabPart = source.m_PrefabPart;
                copy.layer = source.layer;
                copy.tag = source.tag;
                map[source] = copy;

                Transform from = source.transform;
                Transform to = copy.transform;
                to.CopyLocalPose(from);
                map[from] = to;

                foreach (Component component in source.ComponentList)
                {
                    if (component is Transform || !IsAlive(component))
                    {
                        continue;
                    }
                    Component c = (Component)CreateInstance(component.GetType());
                    Behaviour b = c as Behaviour;
                    if (b != null)
                    {
                        b.SetEnabledSilently(((Behaviour)component).enabled);
                    }
                    copy.AttachComponent(c);
                    map[component] = c;
                }
                for (int i = 0; i < from.childCount; i++)
                {
                    Transform child = from.GetChildAt(i);
                    if (!IsAlive(child))
                    {
                        continue;
                    }
                    GameObject childCopy = CopyTree(child.gameObject, map);
                    childCopy.transform.SetParentInternal(to, false);
                }
                return copy;
            }

            private static object CreateInstance(Type type)
            {
                if (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                {
                    return Activator.CreateInstance(type, true);
                }
                // An asset without a parameterless constructor (a texture ...) is made blank; CopyFields fills it.
                return System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
            }

            private static FieldInfo[] FieldsOf(Type type)
            {
                FieldInfo[] fields;
                if (!s_Fields.TryGetValue(type, out fields))
                {
                    fields = type.GetFields(FieldFlags);
                    s_Fields[type] = fields;
                }
                return fields;
            }

            /// <summary>Copies the fields that types below stopAt declare.</summary>
            private static void CopyFields(object from, object to, Dictionary<object, object> map, Type stopAt)
            {
                for (Type t = from.GetType(); t != null && t != stopAt && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                {
                    // Every instance field of each type up the chain is copied, private and
                    // non-serialized ones too, whereas Unity's Instantiate copies only serialized
                    // fields and leaves the others as the new object's constructor and
                    // initialisers set them.
                    foreach (FieldInfo field in FieldsOf(t))
                    {
                        if (field.IsInitOnly && field.FieldType.IsValueType)
                        {
                            field.SetValue(to, field.GetValue(from));
                            continue;
                        }
                        object current = field.GetValue(to);
                        field.SetValue(to, CopyValue(field.GetValue(from), current, map));
                    }
                }
            }

            private static object CopyValue(object value, object fresh, Dictionary<object, object> map)
            {
                if (value == null)
                {
                    return fresh;
                }
                Type type = value.GetType();
                if (type.IsValueType || value is string)
                {
                    return value;
                }
                if (value is Object)
                {
                    object mapped;
                    return map.TryGetValue(value, out mapped) ? mapped : value;
                }
                if (value is Delegate)
                {
                    // Unity does not copy delegates; the copy keeps what its own initialisers gave it.
                    return fresh;
                }
                EventDelegate eventDelegate = value as EventDelegate;
                if (eventDelegate != null && !eventDelegate.isSerialized)
                {
                    return new EventDelegate();
                }
                object done;
                if (map.TryGetValue(value, out done))
                {
                    return done;
                }
                Array array = value as Array;
                if (array != null)
                {
                    Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
                    map[value] = copy;
                    for (int i = 0; i < array.Length; i++)
                    {
                        copy.SetValue(CopyValue(array.GetValue(i), null, map), i);
                    }
                    return copy;
                }
                bool plainList = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
                IList own = fresh as IList;
                if (plainList || (own != null && fresh.GetType() == type))
                {
                    // A plain list is copied anew; a list the copy makes itself (a widget list ...) takes the
                    // copied entries, pointed into the copy.
                    IList list = plainList ? (IList)Activator.CreateInstance(type) : own;
                    map[value] = list;
                    foreach (object item in (IList)value)
                    {
                        list.Add(CopyValue(item, null, map));
                    }
                    return list;
                }
                if (type.IsDefined(typeof(SerializableAttribute), false) && !(value is IEnumerable) && type.GetConstructor(Type.EmptyTypes) != null)
                {
                    object copy = Activator.CreateInstance(type);
                    map[value] = copy;
                    CopyFields(value, copy, map, typeof(object));
                    return copy;
                }
                // Anything else (dictionaries, caches ...) is not copied; a copy without its own keeps the original's.
                return fresh ?? value;
            }
        }
    }
}
