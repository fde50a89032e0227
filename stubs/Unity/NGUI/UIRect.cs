// Stand-in for NGUI (Unity UI plug-in): a rectangle of the UI tree that can be anchored to other objects.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    /// <summary>One side's anchor: a point at relative (0 to 1) across the target plus absolute pixels.</summary>
    public class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;

        public AnchorPoint()
        {
        }

        public AnchorPoint(float relative)
        {
            this.relative = relative;
        }

        public void Set(Transform target, float relative, float absolute)
        {
            this.target = target;
            this.relative = relative;
            this.absolute = Mathf.FloorToInt(absolute + 0.5f);
        }

        /// <summary>Moves the point on the same target.</summary>
        public void Set(float relative, float absolute)
        {
            this.relative = relative;
            this.absolute = Mathf.FloorToInt(absolute + 0.5f);
        }
    }

    public AnchorPoint leftAnchor = new AnchorPoint();
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint();
    public AnchorPoint topAnchor = new AnchorPoint(1f);

    public abstract float alpha { get; set; }

    public GameObject cachedGameObject
    {
        get { return gameObject; }
    }

    public Transform cachedTransform
    {
        get { return transform; }
    }

    /// <summary>The closest rectangle above this one.</summary>
    public UIRect parent
    {
        get
        {
            for (Transform t = transform.parent; t != null; t = t.parent)
            {
                UIRect rect = t.GetComponent<UIRect>();
                if (rect != null)
                {
                    return rect;
                }
            }
            // Under a placeholder prefab the part above stands for the widget it would be.
            Transform above = transform.parent;
            return above != null && above.gameObject.m_IsPlaceholder ? above.gameObject.AddComponent<UIWidget>() : null;
        }
    }

    public bool isAnchored
    {
        get { return leftAnchor.target != null || rightAnchor.target != null || bottomAnchor.target != null || topAnchor.target != null; }
    }

    /// <summary>Places the rectangle by its anchors now.</summary>
    public void UpdateAnchors()
    {
        if (isAnchored)
        {
            OnAnchor();
        }
    }

    public void ResetAndUpdateAnchors()
    {
        UpdateAnchors();
    }

    protected virtual void OnAnchor()
    {
    }

    /// <summary>The anchored side's position in the space of relativeTo: a point across the target's rectangle.</summary>
    protected static Vector3 GetAnchorPoint(AnchorPoint anchor, Transform relativeTo, bool horizontal)
    {
        Vector3[] corners = GetWorldCorners(anchor.target);
        Vector3 bl = relativeTo != null ? relativeTo.InverseTransformPoint(corners[0]) : corners[0];
        Vector3 tr = relativeTo != null ? relativeTo.InverseTransformPoint(corners[2]) : corners[2];
        Vector3 v = Vector3.Lerp(bl, tr, anchor.relative);
        if (horizontal)
        {
            v.x += anchor.absolute;
        }
        else
        {
            v.y += anchor.absolute;
        }
        return v;
    }

    /// <summary>The corners (bottom left, top left, top right, bottom right) of a target; a plain transform is a point.</summary>
    internal static Vector3[] GetWorldCorners(Transform target)
    {
        UIWidget w = target.GetComponent<UIWidget>();
        if (w != null)
        {
            return w.worldCorners;
        }
        UIPanel p = target.GetComponent<UIPanel>();
        if (p != null)
        {
            return p.worldCorners;
        }
        Vector3 pos = target.position;
        return new Vector3[] { pos, pos, pos, pos };
    }
}
