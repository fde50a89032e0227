// Stand-in for NGUI (Unity UI plug-in): a clipped view whose content moves by moving the panel and its clip offset.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
        Unrestricted,
        Custom,
    }

    public delegate void OnDragNotification();

    public Movement movement = Movement.Horizontal;

    /// <summary>Where the content sits when the view is reset.</summary>
    public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;

    /// <summary>Content that fits in the view cannot be dragged.</summary>
    public bool disableDragIfFits;

    public bool restrictWithinPanel = true;

    public UIProgressBar horizontalScrollBar;
    public UIProgressBar verticalScrollBar;

    public OnDragNotification onDragStarted;
    public OnDragNotification onDragFinished;
    public OnDragNotification onStoppedMoving;

    private UIPanel m_Panel;
    private bool m_Pressed;
    private bool m_Dragging;
    private bool m_CalculatedBounds;
    private Bounds m_Bounds;

    public UIPanel panel
    {
        get
        {
            if (m_Panel == null)
            {
                m_Panel = GetComponent<UIPanel>();
            }
            return m_Panel;
        }
    }

    public bool isPressed
    {
        get { return m_Pressed; }
    }

    /// <summary>The bounds of the content in the view's space.</summary>
    public Bounds bounds
    {
        get
        {
            if (!m_CalculatedBounds)
            {
                m_CalculatedBounds = true;
                m_Bounds = NGUIMath.CalculateRelativeWidgetBounds(transform, transform);
            }
            return m_Bounds;
        }
    }

    public bool canMoveHorizontally
    {
        get { return movement == Movement.Horizontal || movement == Movement.Unrestricted; }
    }

    public bool canMoveVertically
    {
        get { return movement == Movement.Vertical || movement == Movement.Unrestricted; }
    }

    public bool shouldMoveHorizontally
    {
        get
        {
            float size = bounds.size.x;
            if (panel != null && panel.hasClipping)
            {
                size += panel.clipSoftness.x * 2f;
            }
            return panel != null && Mathf.RoundToInt(size - panel.width) > 0;
        }
    }

    public bool shouldMoveVertically
    {
        get
        {
            float size = bounds.size.y;
            if (panel != null && panel.hasClipping)
            {
                size += panel.clipSoftness.y * 2f;
            }
            return panel != null && Mathf.RoundToInt(size - panel.height) > 0;
        }
    }

    /// <summary>Makes the next use of bounds measure the content again.</summary>
    public void InvalidateBounds()
    {
        m_CalculatedBounds = false;
    }

    /// <summary>Measures the content again and puts it at its pivot.</summary>
    public void ResetPosition()
    {
        m_CalculatedBounds = false;
        Vector2 pv = NGUIMath.GetPivotOffset(contentPivot);
        SetDragAmount(pv.x, 1f - pv.y, false);
        SetDragAmount(pv.x, 1f - pv.y, true);
    }

    /// <summary>Scrolls to the fraction (x, y) of the content: 0 is the left and top, 1 the right and bottom.</summary>
    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        UIPanel p = panel;
        if (p == null)
        {
            return;
        }
        StopScroll();
        Bounds b = bounds;
        if (b.min.x == b.max.x || b.min.y == b.max.y)
        {
            return;
        }
        Vector4 clip = p.finalClipRegion;
        float hx = clip.z * 0.5f;
        float hy = clip.w * 0.5f;
        float left = b.min.x + hx;
        float right = b.max.x - hx;
        float bottom = b.min.y + hy;
        float top = b.max.y - hy;
        if (p.hasClipping)
        {
            left -= p.clipSoftness.x;
            right += p.clipSoftness.x;
            bottom -= p.clipSoftness.y;
            top += p.clipSoftness.y;
        }
        float ox = Mathf.Lerp(left, right, x);
        float oy = Mathf.Lerp(top, bottom, y);
        if (!updateScrollbars)
        {
            Vector3 pos = transform.localPosition;
            if (canMoveHorizontally)
            {
                pos.x += clip.x - ox;
            }
            if (canMoveVertically)
            {
                pos.y += clip.y - oy;
            }
            transform.localPosition = pos;
        }
        if (canMoveHorizontally)
        {
            clip.x = ox;
        }
        if (canMoveVertically)
        {
            clip.y = oy;
        }
        Vector4 cr = p.baseClipRegion;
        p.clipOffset = new Vector2(clip.x - cr.x, clip.y - cr.y);
        if (updateScrollbars)
        {
            UpdateScrollbars(false);
        }
    }

    /// <summary>Moves the content back inside the view; instant moves it now, otherwise a spring does. True when it had to move.</summary>
    public bool RestrictWithinBounds(bool instant)
    {
        UIPanel p = panel;
        if (p == null)
        {
            return false;
        }
        Bounds b = bounds;
        Vector3 constraint = p.CalculateConstrainOffset(b.min, b.max);
        if (!canMoveHorizontally)
        {
            constraint.x = 0f;
        }
        if (!canMoveVertically)
        {
            constraint.y = 0f;
        }
        if (constraint.sqrMagnitude <= 0.1f)
        {
            return false;
        }
        if (!instant)
        {
            SpringPanel.Begin(p.gameObject, transform.localPosition + constraint, 13f);
        }
        else
        {
            MoveRelative(constraint);
        }
        return true;
    }

    /// <summary>Moves the content by the amount.</summary>
    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        UIPanel p = panel;
        if (p != null)
        {
            Vector2 co = p.clipOffset;
            co.x -= relative.x;
            co.y -= relative.y;
            p.clipOffset = co;
        }
        UpdateScrollbars(false);
    }

    /// <summary>Stops any spring that is moving the view.</summary>
    public void StopScroll()
    {
        SpringPanel sp = GetComponent<SpringPanel>();
        if (sp != null)
        {
            sp.enabled = false;
        }
    }

    /// <summary>Moves the content to where the scroll bars say.</summary>
    public void UpdatePosition()
    {
        if (horizontalScrollBar == null && verticalScrollBar == null)
        {
            return;
        }
        m_CalculatedBounds = false;
        Vector2 pv = NGUIMath.GetPivotOffset(contentPivot);
        float x = horizontalScrollBar != null ? horizontalScrollBar.value : pv.x;
        float y = verticalScrollBar != null ? verticalScrollBar.value : 1f - pv.y;
        SetDragAmount(x, y, false);
    }

    /// <summary>Sets the scroll bars to where the content is.</summary>
    public void UpdateScrollbars(bool recalculateBounds)
    {
        UIPanel p = panel;
        if (p == null || (horizontalScrollBar == null && verticalScrollBar == null))
        {
            return;
        }
        if (recalculateBounds)
        {
            m_CalculatedBounds = false;
        }
        Bounds b = bounds;
        Vector4 clip = p.finalClipRegion;
        if (horizontalScrollBar != null && b.size.x > clip.z)
        {
            float contentMin = clip.x - clip.z * 0.5f - b.min.x;
            horizontalScrollBar.Set(contentMin / (b.size.x - clip.z), false);
        }
        if (verticalScrollBar != null && b.size.y > clip.w)
        {
            float contentMax = b.max.y - (clip.y + clip.w * 0.5f);
            verticalScrollBar.Set(contentMax / (b.size.y - clip.w), false);
        }
    }

    /// <summary>A press on the content (sent by UIDragScrollView); releasing it puts the content back inside the view.</summary>
    public void Press(bool pressed)
    {
        m_Pressed = pressed;
        if (!pressed)
        {
            if (m_Dragging)
            {
                m_Dragging = false;
                if (onDragFinished != null)
                {
                    onDragFinished();
                }
            }
            if (restrictWithinPanel)
            {
                RestrictWithinBounds(false);
            }
        }
    }

    /// <summary>A drag of the content by delta pixels, along the directions the view moves in.</summary>
    public void Drag(Vector2 delta)
    {
        if (disableDragIfFits && !shouldMoveHorizontally && !shouldMoveVertically)
        {
            return;
        }
        if (!m_Dragging)
        {
            m_Dragging = true;
            if (onDragStarted != null)
            {
                onDragStarted();
            }
        }
        MoveRelative(new Vector3(canMoveHorizontally ? delta.x : 0f, canMoveVertically ? delta.y : 0f, 0f));
    }

    internal void NotifyStoppedMoving()
    {
        if (onStoppedMoving != null)
        {
            onStoppedMoving();
        }
    }
}
