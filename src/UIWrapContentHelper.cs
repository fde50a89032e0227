using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Drives a recycling list (UICustomWrapContent) from a data count: Refresh(n) shows n entries,
/// and every row that comes into view is handed to OnRenderEvent with the data index it now
/// shows. Rows beyond the count are hidden, so a list shorter than the rows shows no stale rows.
/// </summary>
public class UIWrapContentHelper
{
    public delegate void OnRenderItemDelegate(GameObject vObj, int nIndex);

    public OnRenderItemDelegate OnRenderEvent;

    private UICustomWrapContent m_WrapContent;
    private UIScrollView m_ScrollView;
    private readonly List<GameObject> m_Rows = new List<GameObject>();
    private int m_nCount;

    public static UIWrapContentHelper Create(UICustomWrapContent wrapContent)
    {
        if (wrapContent == null)
        {
            return null;
        }
        UIWrapContentHelper helper = new UIWrapContentHelper();
        helper.m_WrapContent = wrapContent;
        helper.m_ScrollView = NGUITools.FindInParents<UIScrollView>(wrapContent.gameObject);
        Transform root = wrapContent.transform;
        for (int i = 0; i < root.childCount; i++)
        {
            helper.m_Rows.Add(root.GetChild(i).gameObject);
        }
        wrapContent.onInitializeItem = helper.OnInitializeItem;
        return helper;
    }

    /// <summary>Shows nCount entries from the top: rows are laid out again and each visible one is rendered.</summary>
    public void Refresh(int nCount)
    {
        m_nCount = nCount < 0 ? 0 : nCount;
        if (m_WrapContent == null)
        {
            return;
        }
        m_WrapContent.minIndex = 0;
        m_WrapContent.maxIndex = m_nCount > 0 ? m_nCount - 1 : 0;
        for (int i = 0; i < m_Rows.Count; i++)
        {
            if (m_Rows[i] != null)
            {
                m_Rows[i].SetActive(i < m_nCount);
            }
        }
        m_WrapContent.SortBasedOnScrollMovement();
        if (m_ScrollView != null)
        {
            m_ScrollView.InvalidateBounds();
        }
    }

    /// <summary>Scrolls back to the start and puts the rows back at the first entries.</summary>
    public void ResetScroll()
    {
        if (m_ScrollView != null)
        {
            m_ScrollView.ResetPosition();
        }
        if (m_WrapContent != null)
        {
            m_WrapContent.SortBasedOnScrollMovement();
        }
    }

    private void OnInitializeItem(GameObject go, int nWrapIndex, int nRealIndex)
    {
        if (nRealIndex < 0 || nRealIndex >= m_nCount)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        if (OnRenderEvent != null)
        {
            OnRenderEvent(go, nRealIndex);
        }
    }
}
