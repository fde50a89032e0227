// Stand-in for NGUI (Unity UI plug-in): lays out a few children itemSize apart in a scroll view and reports which data index each shows; on a blank placeholder prefab it holds PlaceholderRows blank rows, as a prefab's list holds its row objects.
using System.Collections.Generic;
using UnityEngine;

public class UIWrapContent : MonoBehaviour
{
    /// <summary>Called with a child, its place among the children and the data index it now shows.</summary>
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

    public int itemSize = 100;

    /// <summary>The lowest and highest data index; equal values mean no limit.</summary>
    public int minIndex;
    public int maxIndex;

    /// <summary>Set by the game to have items scaled by their distance from the centre; the stand-in draws nothing, so it is only kept.</summary>
    public bool IsChangeScale;

    public OnInitializeItem onInitializeItem;

    /// <summary>The rows a wrap list on a blank placeholder holds (a view's worth and one more).</summary>
    public const int PlaceholderRows = 6;

    private readonly List<Transform> m_Children = new List<Transform>();
    private UIScrollView m_Scroll;
    private UIPanel m_Panel;
    private bool m_Horizontal;

    internal override void OnStateChanged()
    {
        // A placeholder's rows are blank children "0".."5", made the first time the list is live.
        if (gameObject != null && gameObject.m_IsPlaceholder && !gameObject.m_Destroyed && transform.childCount == 0)
        {
            transform.GetChild(PlaceholderRows - 1);
        }
        base.OnStateChanged();
    }

    private void Start()
    {
        SortBasedOnScrollMovement();
        WrapContent();
        if (m_Panel != null)
        {
            m_Panel.onClipMove = OnMove;
        }
    }

    private void OnMove(UIPanel panel)
    {
        WrapContent();
    }

    /// <summary>Puts the active children in a line, itemSize apart, along the scroll view's direction.</summary>
    public void SortBasedOnScrollMovement()
    {
        m_Scroll = NGUITools.FindInParents<UIScrollView>(gameObject);
        m_Panel = m_Scroll != null ? m_Scroll.panel : null;
        m_Horizontal = m_Scroll == null || m_Scroll.movement == UIScrollView.Movement.Horizontal;
        m_Children.Clear();
        Transform t = transform;
        for (int i = 0; i < t.childCount; ++i)
        {
            Transform child = t.GetChild(i);
            if (child.gameObject.activeInHierarchy)
            {
                m_Children.Add(child);
            }
        }
        UIGrid.StableSort(m_Children, UIGrid.SortByName);
        for (int i = 0; i < m_Children.Count; ++i)
        {
            Transform child = m_Children[i];
            child.localPosition = m_Horizontal ? new Vector3(i * itemSize, 0f, 0f) : new Vector3(0f, -i * itemSize, 0f);
            UpdateItem(child, i);
        }
    }

    /// <summary>Moves children that left the view to the other end and reports their new data index.</summary>
    public void WrapContent()
    {
        if (m_Panel == null || m_Children.Count == 0)
        {
            return;
        }
        float extents = itemSize * m_Children.Count * 0.5f;
        Vector3[] corners = m_Panel.worldCorners;
        Transform t = transform;
        Vector3 center = t.InverseTransformPoint((corners[0] + corners[2]) * 0.5f);
        float ext2 = extents * 2f;
        bool limited = minIndex != maxIndex;
        for (int i = 0; i < m_Children.Count; ++i)
        {
            Transform child = m_Children[i];
            Vector3 pos = child.localPosition;
            float distance = m_Horizontal ? pos.x - center.x : pos.y - center.y;
            float step = m_Horizontal ? 1f : -1f;
            if (distance < -extents || distance > extents)
            {
                Vector3 moved = pos;
                float shift = distance < -extents ? ext2 : -ext2;
                if (m_Horizontal)
                {
                    moved.x += shift;
                }
                else
                {
                    moved.y += shift;
                }
                int realIndex = Mathf.RoundToInt((m_Horizontal ? moved.x : moved.y) / itemSize * step);
                if (!limited || (realIndex >= minIndex && realIndex <= maxIndex))
                {
                    child.localPosition = moved;
                    UpdateItem(child, i);
                }
            }
        }
    }

    private void UpdateItem(Transform item, int index)
    {
        if (onInitializeItem == null)
        {
            return;
        }
        int realIndex = m_Horizontal ? Mathf.RoundToInt(item.localPosition.x / itemSize) : Mathf.RoundToInt(-item.localPosition.y / itemSize);
        onInitializeItem(item.gameObject, index, realIndex);
    }
}
