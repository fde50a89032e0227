using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A drop-down list in a scroll view: ShowUI fills one row a string (each row's "Label" shows it),
/// a row click goes to the caller's handler, and closing hides the list and tells the caller.
/// </summary>
public class PopScrollableDropList : ComponentBase
{
    public delegate void OnCloseDelegate();

    private UIGrid m_Grid;
    private GameObject m_ItemTemplate;
    private GameObject m_HideRoot;
    private UIEventListener.VoidDelegate m_OnItemClick;
    private OnCloseDelegate m_OnClose;
    private bool m_bKeepOpenOnClick;
    private bool m_bOnShow;

    public override void Awake()
    {
        Transform gridTrans = transform.Find("Grid");
        if (gridTrans != null)
        {
            m_Grid = gridTrans.GetComponent<UIGrid>();
        }
        Transform itemTrans = transform.Find("Item");
        if (itemTrans != null)
        {
            m_ItemTemplate = itemTrans.gameObject;
            m_ItemTemplate.SetActive(false);
        }
        m_HideRoot = UIManager.CreateEmptyNode(gameObject);
    }

    public bool IsOnShow()
    {
        return m_bOnShow;
    }

    /// <summary>
    /// bKeepOpenOnClick: the list stays open after a row is clicked; otherwise a click closes it.
    /// </summary>
    public void ShowUI(List<string> items, UIEventListener.VoidDelegate onItemClick, OnCloseDelegate onClose, bool bKeepOpenOnClick)
    {
        m_OnItemClick = onItemClick;
        m_OnClose = onClose;
        m_bKeepOpenOnClick = bKeepOpenOnClick;
        m_bOnShow = true;
        gameObject.SetActive(true);
        if (m_Grid == null || m_ItemTemplate == null)
        {
            return;
        }
        NGUITools.HideChildren(m_Grid, m_HideRoot);
        if (items != null)
        {
            for (int i = 0; i < items.Count; i++)
            {
                GameObject row = NGUITools.GetChild(m_Grid, m_HideRoot, m_ItemTemplate);
                row.SetActive(true);
                Transform labelTrans = row.transform.Find("Label");
                if (labelTrans != null)
                {
                    UILabel label = labelTrans.GetComponent<UILabel>();
                    if (label != null)
                    {
                        label.text = items[i];
                    }
                }
                UIEventListener.Get(row).onClick = OnRowClick;
            }
        }
        m_Grid.Reposition();
    }

    public void CloseUI()
    {
        m_bOnShow = false;
        gameObject.SetActive(false);
        OnCloseDelegate onClose = m_OnClose;
        m_OnClose = null;
        if (onClose != null)
        {
            onClose();
        }
    }

    private void OnRowClick(GameObject go)
    {
        if (m_OnItemClick != null)
        {
            m_OnItemClick(go);
        }
        if (!m_bKeepOpenOnClick)
        {
            CloseUI();
        }
    }
}
