// Stand-in for NGUI (Unity UI plug-in): a panel that groups widgets and may clip them to a region; keeps alpha, depth, sorting and clip state.
using UnityEngine;

public class UIPanel : UIRect
{
    public delegate void OnClippingMoved(UIPanel panel);

    /// <summary>Called when the clip offset changes.</summary>
    public OnClippingMoved onClipMove;

    public int sortingOrder;
    public string sortingLayerName;

    private float m_Alpha = 1f;
    private int m_Depth;
    private Vector4 m_ClipRange = Vector4.zero;
    private Vector2 m_ClipOffset = Vector2.zero;
    private Vector2 m_ClipSoftness = new Vector2(4f, 4f);

    public override float alpha
    {
        get { return m_Alpha; }
        set { m_Alpha = Mathf.Clamp01(value); }
    }

    public int depth
    {
        get { return m_Depth; }
        set { m_Depth = value; }
    }

    /// <summary>The panel above this one.</summary>
    public UIPanel parentPanel
    {
        get
        {
            Transform p = transform.parent;
            return p != null ? NGUITools.FindInParents<UIPanel>(p.gameObject) : null;
        }
    }

    /// <summary>The clip region (centre x, y, size x, y) in the panel's space before the offset; a zero size means no clipping.</summary>
    public Vector4 baseClipRegion
    {
        get { return m_ClipRange; }
        set { m_ClipRange = value; }
    }

    public bool hasClipping
    {
        get { return m_ClipRange.z > 0f && m_ClipRange.w > 0f; }
    }

    public Vector2 clipOffset
    {
        get { return m_ClipOffset; }
        set
        {
            if (m_ClipOffset.x == value.x && m_ClipOffset.y == value.y)
            {
                return;
            }
            m_ClipOffset = value;
            if (onClipMove != null)
            {
                onClipMove(this);
            }
        }
    }

    public Vector2 clipSoftness
    {
        get { return m_ClipSoftness; }
        set { m_ClipSoftness = value; }
    }

    /// <summary>The region that shows: the clip region moved by the offset, or the screen when the panel does not clip.</summary>
    public Vector4 finalClipRegion
    {
        get
        {
            if (hasClipping)
            {
                return new Vector4(m_ClipRange.x + m_ClipOffset.x, m_ClipRange.y + m_ClipOffset.y, m_ClipRange.z, m_ClipRange.w);
            }
            Vector2 size = GetViewSize();
            return new Vector4(0f, 0f, size.x, size.y);
        }
    }

    public float width
    {
        get { return GetViewSize().x; }
    }

    public float height
    {
        get { return GetViewSize().y; }
    }

    /// <summary>The size of the clip region, or of the screen in UI pixels when the panel does not clip.</summary>
    public Vector2 GetViewSize()
    {
        if (hasClipping)
        {
            return new Vector2(m_ClipRange.z, m_ClipRange.w);
        }
        return UIRoot.GetScreenSize();
    }

    /// <summary>Corners of the final clip region in world space: bottom left, top left, top right, bottom right.</summary>
    public Vector3[] worldCorners
    {
        get
        {
            Vector4 cr = finalClipRegion;
            float x0 = cr.x - 0.5f * cr.z;
            float y0 = cr.y - 0.5f * cr.w;
            float x1 = x0 + cr.z;
            float y1 = y0 + cr.w;
            Transform t = transform;
            return new Vector3[]
            {
                t.TransformPoint(new Vector3(x0, y0)),
                t.TransformPoint(new Vector3(x0, y1)),
                t.TransformPoint(new Vector3(x1, y1)),
                t.TransformPoint(new Vector3(x1, y0)),
            };
        }
    }

    /// <summary>Whether the world point lies inside the clip region (always, for a panel that does not clip).</summary>
    public bool IsVisible(Vector3 worldPos)
    {
        if (m_Alpha < 0.001f)
        {
            return false;
        }
        if (!hasClipping)
        {
            return true;
        }
        Vector3[] corners = worldCorners;
        return worldPos.x >= corners[0].x && worldPos.x <= corners[2].x && worldPos.y >= corners[0].y && worldPos.y <= corners[2].y;
    }

    /// <summary>The offset that brings the content (min, max, in the panel's space) inside the clip region.</summary>
    public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
    {
        Vector4 cr = finalClipRegion;
        float offsetX = cr.z * 0.5f;
        float offsetY = cr.w * 0.5f;
        Vector2 minArea = new Vector2(cr.x - offsetX, cr.y - offsetY);
        Vector2 maxArea = new Vector2(cr.x + offsetX, cr.y + offsetY);
        if (hasClipping)
        {
            minArea.x += m_ClipSoftness.x;
            minArea.y += m_ClipSoftness.y;
            maxArea.x -= m_ClipSoftness.x;
            maxArea.y -= m_ClipSoftness.y;
        }
        return NGUIMath.ConstrainRect(min, max, minArea, maxArea);
    }
}
