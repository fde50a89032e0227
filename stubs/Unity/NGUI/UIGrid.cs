// Stand-in for NGUI (Unity UI plug-in): lays out its active children in cells of a fixed size, in their sorted order.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    public enum Sorting
    {
        None,
        Alphabetic,
        Horizontal,
        Vertical,
        Custom,
    }

    public delegate void OnReposition();

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;

    /// <summary>Where the first cell sits relative to the grid.</summary>
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;

    /// <summary>Cells per row (per column when vertical); 0 puts them all on one line.</summary>
    public int maxPerLine;

    public float cellWidth = 200f;
    public float cellHeight = 200f;

    /// <summary>Inactive children take no cell.</summary>
    public bool hideInactive = true;

    public OnReposition onReposition;

    /// <summary>The order of the children when sorting is Custom.</summary>
    public Comparison<Transform> onCustomSort;

    private bool m_Reposition;

    /// <summary>Setting it lays the grid out again on the next frame.</summary>
    public bool RepositionNow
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

    /// <summary>The children that take cells, in their sorted order.</summary>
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
        if (sorting != Sorting.None)
        {
            Comparison<Transform> compare = null;
            if (sorting == Sorting.Alphabetic)
            {
                compare = SortByName;
            }
            else if (sorting == Sorting.Horizontal)
            {
                compare = SortHorizontal;
            }
            else if (sorting == Sorting.Vertical)
            {
                compare = SortVertical;
            }
            else if (onCustomSort != null)
            {
                compare = onCustomSort;
            }
            if (compare != null)
            {
                StableSort(list, compare);
            }
        }
        return list;
    }

    /// <summary>The child at the index of the sorted list, or null.</summary>
    public Transform GetChild(int index)
    {
        List<Transform> list = GetChildList();
        return index >= 0 && index < list.Count ? list[index] : null;
    }

    /// <summary>Moves the children from index start on into hideRoot, inactive (see NGUITools.GetChild).</summary>
    public void HideChildren(GameObject hideRoot, int start = 0)
    {
        NGUITools.HideChildren(this, hideRoot, start);
    }

    /// <summary>Puts the children in their cells now and calls onReposition.</summary>
    public void Reposition()
    {
        m_Reposition = false;
        ResetPosition(GetChildList());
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

    private void Update()
    {
        if (m_Reposition && gameObject.activeInHierarchy)
        {
            Reposition();
        }
        enabled = false;
    }

    private void ResetPosition(List<Transform> list)
    {
        int x = 0;
        int y = 0;
        int maxX = 0;
        int maxY = 0;
        for (int i = 0; i < list.Count; ++i)
        {
            Transform t = list[i];
            float depth = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, depth)
                : new Vector3(cellWidth * y, -cellHeight * x, depth);
            maxX = Mathf.Max(maxX, x);
            maxY = Mathf.Max(maxY, y);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
        if (pivot == UIWidget.Pivot.TopLeft)
        {
            return;
        }
        Vector2 po = NGUIMath.GetPivotOffset(pivot);
        float fx;
        float fy;
        if (arrangement == Arrangement.Horizontal)
        {
            fx = Mathf.Lerp(0f, maxX * cellWidth, po.x);
            fy = Mathf.Lerp(-maxY * cellHeight, 0f, po.y);
        }
        else
        {
            fx = Mathf.Lerp(0f, maxY * cellWidth, po.x);
            fy = Mathf.Lerp(-maxX * cellHeight, 0f, po.y);
        }
        for (int i = 0; i < list.Count; ++i)
        {
            Transform t = list[i];
            Vector3 pos = t.localPosition;
            pos.x -= fx;
            pos.y -= fy;
            t.localPosition = pos;
        }
    }

    internal static void StableSort(List<Transform> list, Comparison<Transform> compare)
    {
        for (int i = 1; i < list.Count; ++i)
        {
            Transform item = list[i];
            int j = i - 1;
            while (j >= 0 && compare(list[j], item) > 0)
            {
                list[j + 1] = list[j];
                --j;
            }
            list[j + 1] = item;
        }
    }

    internal static int SortByName(Transform a, Transform b)
    {
        return string.CompareOrdinal(a.name, b.name);
    }

    internal static int SortHorizontal(Transform a, Transform b)
    {
        return a.localPosition.x.CompareTo(b.localPosition.x);
    }

    internal static int SortVertical(Transform a, Transform b)
    {
        return b.localPosition.y.CompareTo(a.localPosition.y);
    }
}
