// Stand-in for the host project's tab page control (UIPageControl): one tab with an active and an inactive look, bound to the page it shows; the group (UIAttributePage) above it remembers the active tab.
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

    /// <summary>Binds the page this tab shows, with what runs when it is shown, after that, and when it is hidden.</summary>
    public void InitControl(GameObject page, EventDelegate onShow = null, EventDelegate onShowFinished = null, EventDelegate onHide = null)
    {
        m_Page = page;
        m_OnShow = onShow;
        m_OnShowFinished = onShowFinished;
        m_OnHide = onHide;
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
            // The group the prefab holds above its tabs; on a placeholder, GetComponent would fill a blank one in on the tab itself.
            UIAttributePage group;
            for (Transform t = transform; t != null; t = t.parent)
            {
                if (t.gameObject.TryGetComponent(out group))
                {
                    group.curActivePage = this;
                    break;
                }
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
}
