using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the tabbed pop-up windows. A window names its tab buttons (RightTabButtons, tab n is
/// child n-1) and the container its pages go into (MainPanel). Page n is the sub panel
/// SubPanelBaseId + n (a UISubPanelPath row): it loads the first time its tab is shown, is put under MainPanel and handed
/// to InitPage (tabs that carry a UIPageControl) or InitPageOfCommond (windows with the common tab
/// style), then shown while the others are hidden. The page behaviours a window adds with
/// AddCompentList are disposed with the window. Tabs can carry a red point (a child "RedPoint")
/// driven by a check function.
/// </summary>
public class PopUIControl : ComponentBase
{
    protected Transform RightTabButtons;
    protected Transform MainPanel;

    /// <summary>The page shown last; -1 when none. Showing the page already shown does nothing.</summary>
    protected int LastLoadTabIndex = -1;

    protected List<ComponentBase> m_ComponentBaseList = new List<ComponentBase>();

    private readonly Dictionary<int, GameObject> m_SubPanels = new Dictionary<int, GameObject>();
    private readonly HashSet<int> m_LoadingPanels = new HashSet<int>();
    private readonly Dictionary<int, Func<bool>> m_RedPointFuncs = new Dictionary<int, Func<bool>>();

    /// <summary>Sub panel id of page 0; page n is SubPanelBaseId + n.</summary>
    protected virtual int SubPanelBaseId
    {
        get { return 0; }
    }

    /// <summary>True for windows with the common tab style: pages come through InitPageOfCommond.</summary>
    protected virtual bool IsCommonTabs
    {
        get { return false; }
    }

    public override void Awake()
    {
        GetTabBtns();
        InitRedPointFunc();
        RegisterEvent();
    }

    /// <summary>
    /// UIManager disposes the window's logic as it closes (a cached window keeps its object), before
    /// the close button's RemoveAllTab runs: the loaded pages go with it, or the next opening would
    /// load a second set beside the stale ones.
    /// </summary>
    public override void OnDestroy()
    {
        UnRegisterEvent();
        m_RedPointFuncs.Clear();
        foreach (GameObject go in m_SubPanels.Values)
        {
            GameObject.Destroy(go);
        }
        m_SubPanels.Clear();
        m_LoadingPanels.Clear();
        m_ComponentBaseList.Clear();
        LastLoadTabIndex = -1;
    }

    /// <summary>Finds the window's widgets: RightTabButtons, MainPanel and whatever the window needs.</summary>
    protected virtual void GetTabBtns()
    {
    }

    protected virtual void RegisterEvent()
    {
    }

    protected virtual void UnRegisterEvent()
    {
    }

    /// <summary>Registers the tabs' red-point checks (SetPageRedPoint).</summary>
    protected virtual void InitRedPointFunc()
    {
    }

    /// <summary>Sets up page nIndex once its object go has loaded; page is the tab's page control.</summary>
    protected virtual void InitPage(int nIndex, GameObject go, UIPageControl page)
    {
    }

    /// <summary>Sets up page nIndex of a common-tab window once its object go has loaded.</summary>
    protected virtual void InitPageOfCommond(int nIndex, GameObject go)
    {
    }

    /// <summary>Keeps a page behaviour so that it is disposed with the window.</summary>
    protected void AddCompentList(ComponentBase comp)
    {
        if (comp != null && !m_ComponentBaseList.Contains(comp))
        {
            m_ComponentBaseList.Add(comp);
        }
    }

    /// <summary>Whether page nIndex has loaded.</summary>
    protected bool HasLoadPanel(int nIndex)
    {
        GameObject go;
        return m_SubPanels.TryGetValue(nIndex, out go) && go != null;
    }

    #region 页签切换

    /// <summary>
    /// Shows page nIndex of a tab-control window: its tab turns active and the others inactive.
    /// bForce shows it again even when it is the page shown. A positive nCacheUIInfo is left in
    /// UIManager's cache for the page to read as it opens.
    /// </summary>
    protected void SetPanel(int nIndex, bool bForce = false, int nCacheUIInfo = 0)
    {
        if (!bForce && nIndex == LastLoadTabIndex && HasLoadPanel(nIndex))
        {
            return;
        }
        if (nCacheUIInfo > 0)
        {
            UIManager.AddCacheUIInfo(nCacheUIInfo);
        }
        LastLoadTabIndex = nIndex;
        ShowPanel(nIndex, false);
    }

    /// <summary>Shows page nIndex of a common-tab window, loading it the first time.</summary>
    protected void SetPanelActiveOfCommond(int nIndex)
    {
        if (nIndex == LastLoadTabIndex && HasLoadPanel(nIndex))
        {
            return;
        }
        LastLoadTabIndex = nIndex;
        ShowPanel(nIndex, true);
    }

    private void ShowPanel(int nIndex, bool bCommon)
    {
        if (HasLoadPanel(nIndex))
        {
            ActivePanel(nIndex);
            return;
        }
        if (m_LoadingPanels.Contains(nIndex))
        {
            return;
        }
        m_LoadingPanels.Add(nIndex);
        UIManager.LoadUISubPanel(SubPanelBaseId + nIndex, (GameObject resItem, object param) =>
        {
            m_LoadingPanels.Remove(nIndex);
            // The window may have been closed while the page loaded.
            if (resItem == null || gameObject == null)
            {
                if (resItem != null)
                {
                    GameObject.Destroy(resItem);
                }
                return;
            }
            Transform parent = MainPanel != null ? MainPanel : transform;
            resItem.transform.parent = parent;
            resItem.transform.localPosition = Vector3.zero;
            resItem.transform.localScale = Vector3.one;
            m_SubPanels[nIndex] = resItem;
            if (bCommon || IsCommonTabs)
            {
                InitPageOfCommond(nIndex, resItem);
            }
            else
            {
                InitPage(nIndex, resItem, GetPageControl(nIndex));
            }
            // Another tab may have been chosen while this page loaded.
            if (LastLoadTabIndex == nIndex)
            {
                ActivePanel(nIndex);
            }
            else
            {
                SetPageActive(resItem, false);
            }
        });
    }

    private void ActivePanel(int nIndex)
    {
        foreach (KeyValuePair<int, GameObject> pair in m_SubPanels)
        {
            if (pair.Value == null || pair.Key == nIndex)
            {
                continue;
            }
            UIPageControl otherPage = GetPageControl(pair.Key);
            if (otherPage != null)
            {
                otherPage.SetActive(false);
            }
            // A tab's page control may have no page bound (VIPMainPanel.InitPage binds none for pages 1 and 2).
            if (pair.Value.activeSelf)
            {
                SetPageActive(pair.Value, false);
            }
        }
        UIPageControl page = GetPageControl(nIndex);
        if (page != null)
        {
            page.SetActive(true);
        }
        GameObject go;
        if (m_SubPanels.TryGetValue(nIndex, out go) && go != null && !go.activeSelf)
        {
            SetPageActive(go, true);
        }
        RefreshRedPoint(nIndex);
    }

    /// <summary>
    /// Shows or hides a loaded page as Unity's SetActive does to a behaviour: the page behaviour the
    /// window keeps (AddCompentList) runs its OnEnable or OnDisable, so a hidden page drops its event handlers.
    /// </summary>
    private void SetPageActive(GameObject go, bool bActive)
    {
        ComponentBase comp = m_ComponentBaseList.Find(c => c != null && c.gameObject == go);
        if (comp != null)
        {
            comp.SetRootObjActive(bActive);
        }
        else
        {
            go.SetActive(bActive);
        }
    }

    /// <summary>The page control on tab nIndex (child nIndex-1 of RightTabButtons); null if none.</summary>
    private UIPageControl GetPageControl(int nIndex)
    {
        Transform tab = GetTabButton(nIndex);
        return tab != null ? tab.GetComponent<UIPageControl>() : null;
    }

    private Transform GetTabButton(int nIndex)
    {
        if (RightTabButtons == null || nIndex < 1 || nIndex > RightTabButtons.childCount)
        {
            return null;
        }
        return RightTabButtons.GetChild(nIndex - 1);
    }

    #endregion

    #region 红点

    /// <summary>Sets the check that drives tab nIndex's red point and shows its answer now.</summary>
    protected void SetPageRedPoint(int nIndex, Func<bool> funcCheck)
    {
        m_RedPointFuncs[nIndex] = funcCheck;
        UpdateRedPoint(nIndex);
    }

    /// <summary>Runs the red-point check of tab index again; -1 runs all of them.</summary>
    protected virtual void RefreshRedPoint(int index = -1)
    {
        if (index == -1)
        {
            foreach (int nIndex in new List<int>(m_RedPointFuncs.Keys))
            {
                UpdateRedPoint(nIndex);
            }
            return;
        }
        UpdateRedPoint(index);
    }

    private void UpdateRedPoint(int nIndex)
    {
        Func<bool> funcCheck;
        if (!m_RedPointFuncs.TryGetValue(nIndex, out funcCheck) || funcCheck == null)
        {
            return;
        }
        Transform tab = GetTabButton(nIndex);
        if (tab == null)
        {
            return;
        }
        Transform redPoint = tab.Find("RedPoint");
        if (redPoint != null)
        {
            redPoint.gameObject.SetActive(funcCheck());
        }
    }

    #endregion

    #region 关闭

    /// <summary>Closes the window (the button of its title bar).</summary>
    public void ClosePanel()
    {
        SetMainPanelClose();
        RemoveAllTab();
    }

    /// <summary>Closes this window through UIManager.</summary>
    protected void SetMainPanelClose()
    {
        if (gameObject == null)
        {
            return;
        }
        UIPathData pathData = UIPathData.GetUIPathData(gameObject.name);
        if (pathData != null)
        {
            UIManager.CloseUI(pathData.id);
        }
    }

    /// <summary>Disposes every page behaviour and page, so the next opening starts afresh.</summary>
    protected void RemoveAllTab()
    {
        for (int i = 0; i < m_ComponentBaseList.Count; i++)
        {
            if (m_ComponentBaseList[i] != null)
            {
                RemoveChildComponent(m_ComponentBaseList[i]);
            }
        }
        m_ComponentBaseList.Clear();
        foreach (GameObject go in m_SubPanels.Values)
        {
            if (go != null)
            {
                GameObject.Destroy(go);
            }
        }
        m_SubPanels.Clear();
        m_LoadingPanels.Clear();
        LastLoadTabIndex = -1;
    }

    #endregion
}
