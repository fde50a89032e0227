// Stand-in for NGUI (Unity UI plug-in): lays out its active children in rows and columns sized by their widgets.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lays out the children in a grid. GetChildList gathers the children (only active ones when
/// hideInactive) and sorts them with the UIGrid comparer that sorting picks, or onCustomSort.
/// Reposition measures each child's widget bounds, scaled by its localScale, and widens shared
/// bounds per column and per row. Each child is then placed at running offsets with padding and
/// cellAlignment, and the whole block is shifted by the pivot. Start lays out once and disables the
/// component; setting repositionNow enables it again so that LateUpdate lays out once more.
/// </summary>
public class UITable : UIWidgetContainer
{
    public enum Direction
    {
        Down,
        Up,
    }

    public delegate void OnReposition();

    /// <summary>Children per row; 0 puts them all in one column.</summary>
    public int columns;

    public Direction direction = Direction.Down;
    public UIGrid.Sorting sorting = UIGrid.Sorting.None;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public UIWidget.Pivot cellAlignment = UIWidget.Pivot.TopLeft;
    public bool hideInactive = true;
    public Vector2 padding = Vector2.zero;
    public OnReposition onReposition;
    public Comparison<Transform> onCustomSort;

    private bool m_Reposition;

    /// <summary>Setting it lays the table out again on the next frame.</summary>
    public bool repositionNow
    {
        get { return m_Reposition; }
        set
        {
            if (value)
            {
                m_Reposition = true;
                enabled = true;
            }
        }
    }

    public List<Transform> GetChildList()
    {
        Transform myTrans = transform;
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < myTrans.childCount; ++i)
        {
            Transform t = myTrans.GetChild(i);
            if (!hideInactive || (t != null && t.gameObject.activeSelf))
            {
                list.Add(t);
            }
        }
        Comparison<Transform> compare = null;
        if (sorting == UIGrid.Sorting.Alphabetic)
        {
            compare = UIGrid.SortByName;
        }
        else if (sorting == UIGrid.Sorting.Horizontal)
        {
            compare = UIGrid.SortHorizontal;
        }
        else if (sorting == UIGrid.Sorting.Vertical)
        {
            compare = UIGrid.SortVertical;
        }
        else if (sorting == UIGrid.Sorting.Custom)
        {
            compare = onCustomSort;
        }
        if (compare != null)
        {
            UIGrid.StableSort(list, compare);
        }
        return list;
    }

    /// <summary>Puts the children in place now and calls onReposition.</summary>
    public void Reposition()
    {
        m_Reposition = false;
        List<Transform> list = GetChildList();
        if (list.Count > 0)
        {
            RepositionVariableSize(list);
        }
        if (onReposition != null)
        {
            onReposition();
        }
    }

    private void Start()
    {
        Reposition();
        enabled = false;
    }

    private void LateUpdate()
    {
        if (m_Reposition)
        {
            Reposition();
        }
        enabled = false;
    }

    private void RepositionVariableSize(List<Transform> children)
    {
        float xOffset = 0f;
        float yOffset = 0f;
        int cols = columns > 0 ? children.Count / columns + 1 : 1;
        int rows = columns > 0 ? columns : children.Count;
        Bounds[,] bounds = new Bounds[cols, rows];
        Bounds[] boundsRows = new Bounds[rows];
        Bounds[] boundsCols = new Bounds[cols];
        int x = 0;
        int y = 0;
        for (int i = 0; i < children.Count; ++i)
        {
            Transform t = children[i];
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(t, !hideInactive);
            Vector3 scale = t.localScale;
            b.min = Vector3.Scale(b.min, scale);
            b.max = Vector3.Scale(b.max, scale);
            bounds[y, x] = b;
            boundsRows[x].Encapsulate(b);
            boundsCols[y].Encapsulate(b);
            if (++x >= columns && columns > 0)
            {
                x = 0;
                ++y;
            }
        }
        x = 0;
        y = 0;
        Vector2 po = NGUIMath.GetPivotOffset(cellAlignment);
        for (int i = 0; i < children.Count; ++i)
        {
            Transform t = children[i];
            Bounds b = bounds[y, x];
            Bounds br = boundsRows[x];
            Bounds bc = boundsCols[y];
            Vector3 pos = t.localPosition;
            pos.x = xOffset + b.extents.x - b.center.x;
            pos.x -= Mathf.Lerp(0f, b.max.x - b.min.x - br.max.x + br.min.x, po.x) - padding.x;
            if (direction == Direction.Down)
            {
                pos.y = -yOffset - b.extents.y - b.center.y;
                pos.y += Mathf.Lerp(b.max.y - b.min.y - bc.max.y + bc.min.y, 0f, po.y) - padding.y;
            }
            else
            {
                pos.y = yOffset + b.extents.y - b.center.y;
                pos.y -= Mathf.Lerp(0f, b.max.y - b.min.y - bc.max.y + bc.min.y, po.y) - padding.y;
            }
            xOffset += br.size.x + padding.x * 2f;
            t.localPosition = pos;
            if (++x >= columns && columns > 0)
            {
                x = 0;
                ++y;
                xOffset = 0f;
                yOffset += bc.size.y + padding.y * 2f;
            }
        }
        if (pivot == UIWidget.Pivot.TopLeft)
        {
            return;
        }
        po = NGUIMath.GetPivotOffset(pivot);
        Bounds all = NGUIMath.CalculateRelativeWidgetBounds(transform);
        float fx = Mathf.Lerp(0f, all.size.x, po.x);
        float fy = Mathf.Lerp(-all.size.y, 0f, po.y);
        Transform myTrans = transform;
        for (int i = 0; i < myTrans.childCount; ++i)
        {
            Transform t = myTrans.GetChild(i);
            Vector3 pos = t.localPosition;
            pos.x -= fx;
            pos.y -= fy;
            t.localPosition = pos;
        }
    }
}
