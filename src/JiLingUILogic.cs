/*
 * Runs a two-tab popup whose pages are an exploration map and the tree panel. GetTabBtns locates
 * MainPanel, builds the title bar and right-side diamond tabs, selects the opening tab, then
 * refreshes red points. This order matters because SwitchTab and UpdateRedPoint both use
 * m_rightTabs, which InitInspector sets. Registered events refresh the red points, switch tabs on
 * a diamond tab click, and force the Tree tab when the attribute-display event fires.
 */
using Garrevex;
using UnityEngine;

public class JiLingUILogic : PopUIControl
{
    /// <summary>
    /// Each value is the tab index on m_rightTabs and the page index passed to
    /// SetPanelActiveOfCommond.
    /// </summary>
    private enum TabType
    {
        Map = 0,
        Tree = 1,
        // 标签占位顺序，保证UI 跳转定位准确

    };
    JiLingExploreMapUILogic m_ExploreMapPanel;
    JiLingTreeUILogic m_treePanel;
    UICommonTitle m_title;
    UICommonRightDiamondTabs m_rightTabs;

    JiLingData mJiLingData { get { return GameManager.gameManager.PlayerDataPool.JiLingData; } }
    protected override int SubPanelBaseId { get { return 9101; } }
    protected override bool IsCommonTabs { get { return true; } }

    protected override void GetTabBtns()
    {

        MainPanel = transform.Find("MainPanel");
       
        InitInspector();
        
        Start();

        UpdateRedPoint();
    }
    
    void InitInspector()
    {
        // Slot 0 must hold the title object and slot 1 the right tab strip.
        var mlist = GetAttrList().m_lstGameObj;
        m_title = this.CheckAndAddComp<UICommonTitle>(mlist[0]);
        m_rightTabs = this.CheckAndAddComp<UICommonRightDiamondTabs>(mlist[1]);
        m_title.Init(612, true, true, Garrevex.MONEYTYPE.MONEYTYPE_BindMoney, Garrevex.MONEYTYPE.MONEYTYPE_BindYuanBao, Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO, Garrevex.MONEYTYPE.MONEYTYPE_INVALID);
        m_rightTabs.InitTabs(m_title);
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_JiLingRedPoint, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
		CEventManager.Instance.RegisterEvent(EEventType.Event_JiLingAttrShowType, SelectTree);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JiLingRedPoint, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_JiLingAttrShowType, SelectTree);
    }
    void Start()
    {
        // Only the last digit of the cached value picks the tab, so a cached 21 opens Tree. A
        // negative cached value gives a negative remainder in C#, for example -5 % 10 = -5, and
        // falls back to Map.
        int mSelectIndex = UIManager.GetCacheUIInfo() % 10;
        if (mSelectIndex >= 0)
        {
            SwitchTab(mSelectIndex);
        }
        else
            SwitchTab((int)TabType.Map);
    }
	void SelectTree()
	{
		SwitchTab((int)TabType.Tree);
	}
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        // A null page object leaves the matching panel field unset.
        if (go == null)
        {
            return;
        }

        switch (nIndex)
        {
            case (int)TabType.Map:
                {
                    m_ExploreMapPanel = this.CheckAndAddComp<JiLingExploreMapUILogic>(go, false);
                    m_ExploreMapPanel.ProcessInit();
                    AddCompentList(m_ExploreMapPanel);
                    break;
                }
            case (int)TabType.Tree:
                {
                    m_treePanel = this.CheckAndAddComp<JiLingTreeUILogic>(go, false);
                    m_treePanel.ProcessInit();
                    AddCompentList(m_treePanel);
                    break;
                }
        }
    }

    public void UpdateRedPoint()
    {
        //探索红点
        m_rightTabs.SetRedPointState((int)TabType.Map, mJiLingData.CheckBoxRedPoint());

        // The Tree tab's red point ORs the same checks that the tree panel uses for its own
        // per-node red points.
        var isOpen = mJiLingData.BTianMingEnough() || mJiLingData.TianMingDecom() || mJiLingData.QiLiCanGongMing()
        || mJiLingData.QiLiCanLevelUp() || mJiLingData.QiLingDec()|| mJiLingData.HasEnoughAddAttrItem()
        || mJiLingData.CheckJingJieRedPoint() || mJiLingData.CheckWuHunRedPoint();
        //玲珑红点
        m_rightTabs.SetRedPointState((int)TabType.Tree, isOpen);
    }

    void SwitchTab(int tabIndex)
    {

      
      
        m_rightTabs.SwitchTab(tabIndex);

        switch (tabIndex)
        {
            case (int)TabType.Map:
                {
                    SetPanelActiveOfCommond(0);
                    break;
                }
            case (int)TabType.Tree:
                {
                    SetPanelActiveOfCommond(1);
                    break;
                }
         
        }
		// Records the chosen index, which Start later reads back modulo 10.
		UIManager.AddCacheUIInfo(tabIndex);
        m_rightTabs.SwitchTab(tabIndex);
    }

}
