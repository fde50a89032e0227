// Stand-in for NGUI (Unity UI plug-in): the base of every drawn element; keeps size, pivot, depth and colour.
using UnityEngine;

/// <summary>
/// Keeps a rectangle as a pixel size, a pivot, a depth and a colour. The width and height setters
/// clamp to minWidth and minHeight and go through SetDimensions, which applies the aspect ratio.
/// The pivot decides where the corners sit around the transform. SetRect, which OnAnchor also uses,
/// turns a rectangle into a rounded position and size.
/// </summary>
public class UIWidget : UIRect
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    public enum AspectRatioSource
    {
        Free,
        BasedOnWidth,
        BasedOnHeight,
    }

    /// <summary>Which dimension follows the other; the ratio is the one the widget had while it was Free.</summary>
    public AspectRatioSource keepAspectRatio = AspectRatioSource.Free;
    public float aspectRatio = 1f;

    protected Color m_Color = Color.white;
    protected Pivot m_Pivot = Pivot.Center;
    protected int m_Width = 100;
    protected int m_Height = 100;
    protected int m_Depth;

    public Color color
    {
        get { return m_Color; }
        set { m_Color = value; }
    }

    public override float alpha
    {
        get { return m_Color.a; }
        set
        {
            Color c = m_Color;
            c.a = value;
            m_Color = c;
        }
    }

    /// <summary>The alpha with the panel's alpha applied.</summary>
    public float finalAlpha
    {
        get
        {
            UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
            return panel != null ? m_Color.a * panel.alpha : m_Color.a;
        }
    }

    /// <summary>Changing the pivot keeps the rectangle where it is on screen.</summary>
    public Pivot pivot
    {
        get { return m_Pivot; }
        set
        {
            if (m_Pivot == value)
            {
                return;
            }
            Vector2 before = pivotOffset;
            m_Pivot = value;
            Vector2 after = pivotOffset;
            Transform t = transform;
            Vector3 scale = t.localScale;
            Vector3 pos = t.localPosition;
            pos.x = Mathf.Round(pos.x + (after.x - before.x) * m_Width * scale.x);
            pos.y = Mathf.Round(pos.y + (after.y - before.y) * m_Height * scale.y);
            t.localPosition = pos;
        }
    }

    public Vector2 pivotOffset
    {
        get { return NGUIMath.GetPivotOffset(m_Pivot); }
    }

    public int depth
    {
        get { return m_Depth; }
        set { m_Depth = value; }
    }

    /// <summary>The order in which events reach widgets: the panel's depth first, then the widget's.</summary>
    public int raycastDepth
    {
        get
        {
            UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
            return panel != null ? m_Depth + panel.depth * 1000 : m_Depth;
        }
    }

    public virtual int minWidth
    {
        get { return 2; }
    }

    public virtual int minHeight
    {
        get { return 2; }
    }

    public int width
    {
        get { return m_Width; }
        set
        {
            if (value < minWidth)
            {
                value = minWidth;
            }
            if (m_Width != value && keepAspectRatio != AspectRatioSource.BasedOnHeight)
            {
                SetDimensions(value, m_Height);
            }
        }
    }

    public int height
    {
        get { return m_Height; }
        set
        {
            if (value < minHeight)
            {
                value = minHeight;
            }
            if (m_Height != value && keepAspectRatio != AspectRatioSource.BasedOnWidth)
            {
                SetDimensions(m_Width, value);
            }
        }
    }

    public Vector2 localSize
    {
        get { return new Vector2(m_Width, m_Height); }
    }

    /// <summary>Visible: enabled, active, not transparent and inside its panel's clip region.</summary>
    public bool isVisible
    {
        // This stub works out visibility from the widget's state, its alpha and whether its panel
        // shows the centre point. An NGUI widget instead reports the visibility its panel last
        // worked out, along with whether it has built geometry.
        get
        {
            if (!enabled || !gameObject.activeInHierarchy || finalAlpha <= 0.001f)
            {
                return false;
            }
            UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
            if (panel == null)
            {
                return true;
            }
            Vector3[] corners = worldCorners;
            return panel.IsVisible((corners[0] + corners[2]) * 0.5f);
        }
    }

    /// <summary>Corners in the widget's own space: bottom left, top left, top right, bottom right.</summary>
    public Vector3[] localCorners
    {
        get
        {
            Vector2 offset = pivotOffset;
            float x0 = -offset.x * m_Width;
            float y0 = -offset.y * m_Height;
            float x1 = x0 + m_Width;
            float y1 = y0 + m_Height;
            return new Vector3[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
        }
    }

    public Vector3[] worldCorners
    {
        get
        {
            Vector3[] corners = localCorners;
            Transform t = transform;
            for (int i = 0; i < 4; ++i)
            {
                corners[i] = t.TransformPoint(corners[i]);
            }
            return corners;
        }
    }

    protected void SetDimensions(int w, int h)
    {
        m_Width = w;
        m_Height = h;
        if (keepAspectRatio == AspectRatioSource.BasedOnWidth)
        {
            m_Height = Mathf.RoundToInt(m_Width / aspectRatio);
        }
        else if (keepAspectRatio == AspectRatioSource.BasedOnHeight)
        {
            m_Width = Mathf.RoundToInt(m_Height * aspectRatio);
        }
        else
        {
            aspectRatio = m_Height != 0 ? m_Width / (float)m_Height : 1f;
        }
    }

    /// <summary>Places and sizes the widget so that its rectangle is (x, y, width, height) in the parent's space.</summary>
    public void SetRect(float x, float y, float width, float height)
    {
        Vector2 po = pivotOffset;
        float fx = Mathf.Lerp(x, x + width, po.x);
        float fy = Mathf.Lerp(y, y + height, po.y);
        int finalWidth = Mathf.Max(Mathf.FloorToInt(width + 0.5f), minWidth);
        int finalHeight = Mathf.Max(Mathf.FloorToInt(height + 0.5f), minHeight);
        Transform t = transform;
        Vector3 pos = t.localPosition;
        t.localPosition = new Vector3(Mathf.Floor(fx + 0.5f), Mathf.Floor(fy + 0.5f), pos.z);
        SetDimensions(finalWidth, finalHeight);
    }

    /// <summary>Makes the box collider cover the widget.</summary>
    public void ResizeCollider()
    {
        BoxCollider box = GetComponent<BoxCollider>();
        if (box == null)
        {
            return;
        }
        Vector3[] corners = localCorners;
        box.center = (corners[0] + corners[2]) * 0.5f;
        box.size = new Vector3(m_Width, m_Height, box.size.z);
    }

    /// <summary>Snaps the widget to whole pixels (sprites and textures also take their art's size).</summary>
    public virtual void MakePixelPerfect()
    {
        Transform t = transform;
        Vector3 pos = t.localPosition;
        pos.x = Mathf.Round(pos.x);
        pos.y = Mathf.Round(pos.y);
        t.localPosition = pos;
    }

    /// <summary>Marks the geometry for rebuilding; the stand-in builds no geometry, so there is nothing to do.</summary>
    public void SetDirty()
    {
    }

    protected override void OnAnchor()
    {
        Transform t = transform;
        Transform parentTrans = t.parent;
        Vector3[] corners = localCorners;
        Vector3 pos = t.localPosition;
        Vector3 scale = t.localScale;
        float left = pos.x + corners[0].x * scale.x;
        float bottom = pos.y + corners[0].y * scale.y;
        float right = pos.x + corners[2].x * scale.x;
        float top = pos.y + corners[2].y * scale.y;
        if (leftAnchor.target != null)
        {
            left = GetAnchorPoint(leftAnchor, parentTrans, true).x;
        }
        if (rightAnchor.target != null)
        {
            right = GetAnchorPoint(rightAnchor, parentTrans, true).x;
        }
        if (bottomAnchor.target != null)
        {
            bottom = GetAnchorPoint(bottomAnchor, parentTrans, false).y;
        }
        if (topAnchor.target != null)
        {
            top = GetAnchorPoint(topAnchor, parentTrans, false).y;
        }
        SetRect(left, bottom, right - left, top - bottom);
    }
}
