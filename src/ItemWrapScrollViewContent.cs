using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Recycling list content: a few row objects stand for a longer list of MaxCount logical rows. When
/// the scroll view moves a row out past one end of the view, the row is moved to the other end and
/// the owner is told which logical index it now shows, so it can fill it. Sits on the grid that holds
/// the rows; like WrapScrollViewContent it follows the clipping of the scroll view's panel.
/// </summary>
public class ItemWrapScrollViewContent : ComponentBase
{
    public delegate void OnItemPosChange(int nRealIndex, GameObject go);

    private int m_ItemWidth = 100;
    private int m_ItemHeight = 100;
    private int m_MaxCount;
    private int m_ShowCount;
    private int m_StartIndex;
    private bool m_Horizontal;
    // Called when a row wraps towards the end of the list (a higher index), and towards the start.
    private OnItemPosChange m_OnGotoBack;
    private OnItemPosChange m_OnGotoFront;

    private UIScrollView m_Scroll;
    private UIPanel m_Panel;
    private Transform m_Trans;
    private readonly List<Transform> m_Children = new List<Transform>();
    private readonly Vector3[] m_Corners = new Vector3[4];

    /// <summary>While set, the rows stay where they are (the owner lays out the grid itself).</summary>
    public bool isResetting;

    public int MaxCount
    {
        get { return m_MaxCount; }
    }

    /// <summary>
    /// itemWidth and itemHeight are the cell size, maxCount the number of logical rows, showCount
    /// the number of row objects, startIndex the logical index of the first row object.
    /// </summary>
    public void Init(int itemWidth, int maxCount, int showCount, OnItemPosChange onGotoBack, OnItemPosChange onGotoFront,
        int itemHeight, bool bHorizontal = false, int startIndex = 0)
    {
        m_ItemWidth = itemWidth > 0 ? itemWidth : 1;
        m_ItemHeight = itemHeight > 0 ? itemHeight : 1;
        m_MaxCount = maxCount;
        m_ShowCount = showCount;
        m_OnGotoBack = onGotoBack;
        m_OnGotoFront = onGotoFront;
        m_Horizontal = bHorizontal;
        m_StartIndex = startIndex < 0 ? 0 : startIndex;
        m_Trans = transform;

        m_Scroll = NGUITools.FindInParents<UIScrollView>(gameObject);
        m_Panel = m_Scroll != null ? m_Scroll.GetComponent<UIPanel>() : NGUITools.FindInParents<UIPanel>(gameObject);
        if (m_Panel != null)
        {
            m_Panel.onClipMove = OnMove;
        }
    }

    /// <summary>
    /// Takes the active children of parent as the row objects, in their order, and lays them out from
    /// the start index.
    /// </summary>
    public void CalChildForCard(Transform parent)
    {
        m_Children.Clear();
        if (parent == null)
        {
            return;
        }
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            if (child.gameObject.activeSelf)
            {
                m_Children.Add(child);
            }
        }
        for (int i = 0; i < m_Children.Count; i++)
        {
            m_Children[i].localPosition = GetLocalPos(m_StartIndex + i);
        }
        WrapContent();
    }

    private void OnMove(UIPanel panel)
    {
        WrapContent();
    }

    public void WrapContent()
    {
        if (isResetting || m_Panel == null || m_Children.Count == 0)
        {
            return;
        }

        Vector3[] worldCorners = m_Panel.worldCorners;
        for (int i = 0; i < 4; i++)
        {
            m_Corners[i] = m_Trans.InverseTransformPoint(worldCorners[i]);
        }
        Vector3 center = Vector3.Lerp(m_Corners[0], m_Corners[2], 0.5f);

        int count = m_Children.Count;
        float size = m_Horizontal ? m_ItemWidth : m_ItemHeight;
        float extents = size * count * 0.5f;

        for (int i = 0; i < count; i++)
        {
            Transform t = m_Children[i];
            Vector3 pos = t.localPosition;
            // Along the list: x grows with the index in a horizontal list, y falls with it in a
            // vertical one.
            float distance = m_Horizontal ? pos.x - center.x : center.y - pos.y;

            if (distance < -extents)
            {
                // Left behind the start of the view: wrap to the far end.
                int realIndex = GetRealIndex(pos) + count;
                if (realIndex >= 0 && realIndex < m_MaxCount)
                {
                    t.localPosition = GetLocalPos(realIndex);
                    if (m_OnGotoBack != null)
                    {
                        m_OnGotoBack(realIndex, t.gameObject);
                    }
                }
            }
            else if (distance > extents)
            {
                // Past the end of the view: wrap back to the front.
                int realIndex = GetRealIndex(pos) - count;
                if (realIndex >= 0 && realIndex < m_MaxCount)
                {
                    t.localPosition = GetLocalPos(realIndex);
                    if (m_OnGotoFront != null)
                    {
                        m_OnGotoFront(realIndex, t.gameObject);
                    }
                }
            }
        }

        if (m_Scroll != null)
        {
            m_Scroll.InvalidateBounds();
        }
    }

    private Vector3 GetLocalPos(int realIndex)
    {
        if (m_Horizontal)
        {
            return new Vector3(realIndex * m_ItemWidth, 0f, 0f);
        }
        return new Vector3(0f, -realIndex * m_ItemHeight, 0f);
    }

    private int GetRealIndex(Vector3 localPos)
    {
        if (m_Horizontal)
        {
            return Mathf.RoundToInt(localPos.x / m_ItemWidth);
        }
        return Mathf.RoundToInt(-localPos.y / m_ItemHeight);
    }
}
