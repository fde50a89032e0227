// Stand-in for Unity's engine (UnityEngine): position and place in the tree of a GameObject.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space
    {
        World = 0,
        Self = 1,
    }

    public partial class Transform : Component, IEnumerable
    {
        private Transform m_Parent;
        private readonly List<Transform> m_Children = new List<Transform>();
        private Vector3 m_LocalPosition = Vector3.zero;
        private Quaternion m_LocalRotation = Quaternion.identity;
        private Vector3 m_LocalScale = Vector3.one;

        // ---- tree ----

        public Transform parent
        {
            get { return m_Parent; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.m_Parent != null)
                {
                    t = t.m_Parent;
                }
                return t;
            }
        }

        public int childCount
        {
            get { return m_Children.Count; }
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == m_Parent)
            {
                return;
            }
            for (Transform t = parent; t != null; t = t.m_Parent)
            {
                if (t == this)
                {
                    Debug.LogError("Can't set the parent of '" + name + "' to one of its own children.");
                    return;
                }
            }
            if (parent != null && parent.gameObject.m_IsAsset != gameObject.m_IsAsset)
            {
                Debug.LogError("Setting the parent of a transform which resides in a Prefab Asset is disabled to prevent data corruption (GameObject: '" + name + "').");
                return;
            }
            SetParentInternal(parent, worldPositionStays);
            gameObject.RefreshTreeState();
        }

        /// <summary>Moves this transform under parent (or to the root) without running callbacks.</summary>
        internal void SetParentInternal(Transform parent, bool worldPositionStays)
        {
            Vector3 worldPosition = Vector3.zero;
            Quaternion worldRotation = Quaternion.identity;
            Vector3 worldScale = Vector3.one;
            if (worldPositionStays)
            {
                worldPosition = position;
                worldRotation = rotation;
                worldScale = lossyScale;
            }
            GameObject go = gameObject;
            if (m_Parent != null)
            {
                m_Parent.m_Children.Remove(this);
            }
            else
            {
                GameObject.RemoveRoot(go);
            }
            if (m_Parent == null && parent != null)
            {
                // A root that moves under a parent takes its new root's scene.
                go.m_SceneHandle = 0;
            }
            else if (m_Parent != null && parent == null)
            {
                // A child that becomes a root stays in the scene of the tree it leaves.
                go.m_SceneHandle = m_Parent.root.gameObject.m_SceneHandle;
            }
            m_Parent = parent;
            if (parent != null)
            {
                parent.m_Children.Add(this);
            }
            else if (!go.m_Destroyed)
            {
                GameObject.AddRoot(go);
            }
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
                Vector3 parentScale = parent != null ? parent.lossyScale : Vector3.one;
                m_LocalScale = new Vector3(Divide(worldScale.x, parentScale.x), Divide(worldScale.y, parentScale.y), Divide(worldScale.z, parentScale.z));
            }
        }

        /// <summary>The child at index; on a placeholder, blank children are made up to the index the first time it is asked.</summary>
        public Transform GetChild(int index)
        {
            if (index >= m_Children.Count && index >= 0 && gameObject.m_IsPlaceholder && !gameObject.m_Destroyed)
            {
                while (m_Children.Count <= index)
                {
                    MakePlaceholderChild(m_Children.Count.ToString());
                }
            }
            if (index < 0 || index >= m_Children.Count)
            {
                throw new UnityException("Transform child out of bounds");
            }
            return m_Children[index];
        }

        internal Transform GetChildAt(int index)
        {
            return m_Children[index];
        }

        public int GetSiblingIndex()
        {
            // For a root, this gives its place among the roots of every scene, while Unity counts
            // only the roots of its own scene.
            return m_Parent != null ? m_Parent.m_Children.IndexOf(this) : GameObject.Roots.IndexOf(gameObject);
        }

        public void SetSiblingIndex(int index)
        {
            // A root is left where it is here, while Unity also reorders root objects within their
            // scene.
            if (m_Parent == null)
            {
                return;
            }
            List<Transform> siblings = m_Parent.m_Children;
            siblings.Remove(this);
            if (index < 0)
            {
                index = 0;
            }
            if (index > siblings.Count)
            {
                index = siblings.Count;
            }
            siblings.Insert(index, this);
        }

        public void SetAsFirstSibling()
        {
            SetSiblingIndex(0);
        }

        public void SetAsLastSibling()
        {
            SetSiblingIndex(int.MaxValue);
        }

        /// <summary>Moves every child to the root, keeping its world position.</summary>
        public void DetachChildren()
        {
            foreach (Transform child in m_Children.ToArray())
            {
                child.SetParent(null, true);
            }
        }

        /// <summary>
        /// The descendant at a path of child names separated by '/'. On a placeholder, a missing
        /// step gives a blank child the first time it is asked.
        /// </summary>
        public Transform Find(string n)
        {
            return FindPath(n, true);
        }

        internal Transform FindPath(string path, bool fillPlaceholders)
        {
            if (path == null)
            {
                return null;
            }
            Transform current = this;
            foreach (string step in path.Split('/'))
            {
                if (step.Length == 0)
                {
                    continue;
                }
                Transform next = null;
                foreach (Transform child in current.m_Children)
                {
                    if (child.name == step && IsAlive(child))
                    {
                        next = child;
                        break;
                    }
                }
                // A list whose rows the code copies from its template and finds by their names (`rows` `named` in its
                // description) finds none of a name it has not made, as the prefab's list does.
                if (next == null && fillPlaceholders && current.gameObject.m_IsPlaceholder && !current.gameObject.m_Destroyed && PlaceholderPrefab.Value(current.gameObject, "rows") != "named")
                {
                    next = current.MakePlaceholderChild(step);
                }
                if (next == null)
                {
                    return null;
                }
                current = next;
            }
            return current;
        }

        private Transform MakePlaceholderChild(string childName)
        {
            GameObject child = new GameObject(childName, false);
            child.m_IsPlaceholder = true;
            child.m_IsAsset = gameObject.m_IsAsset;
            child.layer = gameObject.layer;
            child.transform.SetParentInternal(this, false);
            child.RefreshTreeState();
            PlaceholderPrefab.Describe(child);
            return child.transform;
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < m_Children.Count; i++)
            {
                yield return m_Children[i];
            }
        }

        // ---- local pose ----

        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }

        public Quaternion localRotation
        {
            get { return m_LocalRotation; }
            set { m_LocalRotation = Normalized(value); }
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return m_LocalRotation.eulerAngles; }
            set { m_LocalRotation = Quaternion.Euler(value); }
        }

        internal void CopyLocalPose(Transform from)
        {
            m_LocalPosition = from.m_LocalPosition;
            m_LocalRotation = from.m_LocalRotation;
            m_LocalScale = from.m_LocalScale;
        }

        // ---- world pose ----

        public Vector3 position
        {
            get { return m_Parent != null ? m_Parent.TransformPoint(m_LocalPosition) : m_LocalPosition; }
            set { m_LocalPosition = m_Parent != null ? m_Parent.InverseTransformPoint(value) : value; }
        }

        public Quaternion rotation
        {
            get { return m_Parent != null ? m_Parent.rotation * m_LocalRotation : m_LocalRotation; }
            set
            {
                Quaternion q = Normalized(value);
                m_LocalRotation = m_Parent != null ? Normalized(Quaternion.Inverse(m_Parent.rotation) * q) : q;
            }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        /// <summary>The world scale, as the product of the local scales up the tree.</summary>
        public Vector3 lossyScale
        {
            // Unity derives lossyScale from the world matrix, so under a rotated parent with
            // uneven scale its value differs from this componentwise product.
            get { return m_Parent != null ? Vector3.Scale(m_Parent.lossyScale, m_LocalScale) : m_LocalScale; }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
            set { rotation = Quaternion.LookRotation(value); }
        }

        public Vector3 right
        {
            get { return rotation * Vector3.right; }
            set { rotation = Quaternion.FromToRotation(Vector3.right, value); }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
            set { rotation = Quaternion.FromToRotation(Vector3.up, value); }
        }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                Matrix4x4 local = Matrix4x4.TRS(m_LocalPosition, m_LocalRotation, m_LocalScale);
                return m_Parent != null ? m_Parent.localToWorldMatrix * local : local;
            }
        }

        public Matrix4x4 worldToLocalMatrix
        {
            get { return localToWorldMatrix.inverse; }
        }

        public Vector3 TransformPoint(Vector3 position)
        {
            for (Transform t = this; t != null; t = t.m_Parent)
            {
                position = t.m_LocalRotation * Vector3.Scale(t.m_LocalScale, position) + t.m_LocalPosition;
            }
            return position;
        }

        public Vector3 TransformPoint(float x, float y, float z)
        {
            return TransformPoint(new Vector3(x, y, z));
        }

        public Vector3 InverseTransformPoint(Vector3 position)
        {
            if (m_Parent != null)
            {
                position = m_Parent.InverseTransformPoint(position);
            }
            Vector3 p = Quaternion.Inverse(m_LocalRotation) * (position - m_LocalPosition);
            return new Vector3(Divide(p.x, m_LocalScale.x), Divide(p.y, m_LocalScale.y), Divide(p.z, m_LocalScale.z));
        }

        public Vector3 InverseTransformPoint(float x, float y, float z)
        {
            return InverseTransformPoint(new Vector3(x, y, z));
        }

        public void Rotate(Vector3 eulers)
        {
            Rotate(eulers, Space.Self);
        }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self)
            {
                localRotation = m_LocalRotation * q;
            }
            else
            {
                rotation = q * rotation;
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);
        }

        public void Rotate(Vector3 axis, float angle)
        {
            Rotate(axis, angle, Space.Self);
        }

        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            Quaternion current = rotation;
            if (relativeTo == Space.Self)
            {
                rotation = current * Quaternion.AngleAxis(angle, axis);
            }
            else
            {
                rotation = Quaternion.AngleAxis(angle, axis) * current;
            }
        }

        public void LookAt(Transform target)
        {
            if (target != null)
            {
                LookAt(target.position, Vector3.up);
            }
        }

        public void LookAt(Vector3 worldPosition)
        {
            LookAt(worldPosition, Vector3.up);
        }

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 direction = worldPosition - position;
            if (direction.sqrMagnitude > 0f)
            {
                rotation = Quaternion.LookRotation(direction, worldUp);
            }
        }

        private static float Divide(float value, float by)
        {
            return by == 0f ? 0f : value / by;
        }

        private static Quaternion Normalized(Quaternion q)
        {
            float lengthSq = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
            if (lengthSq < 1e-12f)
            {
                // Unity treats an all-zero quaternion (a default value) as no rotation.
                return Quaternion.identity;
            }
            float length = (float)System.Math.Sqrt(lengthSq);
            return new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length);
        }
    }
}
