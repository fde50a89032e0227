// Stand-in for the host project's tab page control (UIPageControl): one tab with an active and an inactive look, bound to the page it shows; its group (UIAttributePage, on a tab of its column or above it) remembers the active tab.
using UnityEngine;

public class UIPageControl : MonoBehaviour
{
    /// <summary>The tab's look while its page is shown.</summary>
    public GameObject ActiveGo;

    /// <summary>The tab's look while another page is shown; the game puts its click handler here.</summary>
    public GameObject InActiveGo;

    private GameObject m_Page;
    private EventDelegate m_OnShow;
    private EventDelegate m_OnShowFinished;
    private EventDelegate m_OnHide;
    private bool m_IsActive;

    public bool IsActive
    {
        get { return m_IsActive; }
    }

    /// <summary>Binds the page this tab shows (not shown yet), with what runs when it is shown, after that, and when it is hidden.</summary>
    public void InitControl(GameObject page, EventDelegate onShow = null, EventDelegate onShowFinished = null, EventDelegate onHide = null)
    {
        m_Page = page;
        m_OnShow = onShow;
        m_OnShowFinished = onShowFinished;
        m_OnHide = onHide;
        // A newly bound page has not been shown yet: the next SetActive(true) shows it (a kept window's tab may still be on).
        m_IsActive = false;
    }

    /// <summary>Turns the tab (and its page) on or off; turning it on makes it its group's active page.</summary>
    public void SetActive(bool bActive)
    {
        bool bChanged = m_IsActive != bActive;
        m_IsActive = bActive;
        if (ActiveGo != null)
        {
            ActiveGo.SetActive(bActive);
        }
        if (InActiveGo != null)
        {
            InActiveGo.SetActive(!bActive);
        }
        if (bActive)
        {
            UIAttributePage group = FindGroup();
            if (group != null)
            {
                group.curActivePage = this;
            }
        }
        if (m_Page != null)
        {
            m_Page.SetActive(bActive);
        }
        if (!bChanged)
        {
            return;
        }
        if (bActive)
        {
            if (m_OnShow != null)
            {
                m_OnShow.Execute();
            }
            if (m_OnShowFinished != null)
            {
                m_OnShowFinished.Execute();
            }
        }
        else if (m_OnHide != null)
        {
            m_OnHide.Execute();
        }
    }

    /// <summary>
    /// The tabs' group: on one of the column's tabs (a prefab puts it on its first tab) or above the column. Looked up
    /// without GetComponent, which on a placeholder would fill a blank group in on this tab.
    /// </summary>
    private UIAttributePage FindGroup()
    {
        UIAttributePage group;
        for (int i = 0; transform.parent != null && i < transform.parent.childCount; i++)
        {
            if (transform.parent.GetChild(i).gameObject.TryGetComponent(out group))
            {
                return group;
            }
        }
        for (Transform t = transform.parent; t != null; t = t.parent)
        {
            if (t.gameObject.TryGetComponent(out group))
            {
                return group;
            }
        }
        return null;
    }
}
