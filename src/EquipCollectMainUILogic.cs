/*
 * Drives the equipment-collection popup: it wires its title bar and right-hand tab strip, opens
 * the tab remembered in the UI cache, and keeps the collect tab's red point in step with
 * EquipCollectData.CheckAllRedPoint. Setup happens in GetTabBtns, which resolves the inspector
 * objects before Start switches tabs, because SwitchTab uses the tabs component. After setup,
 * Event_EquipCollectUpdate refreshes the red point.
 */
using UnityEngine;
using Garrevex;

public class EquipCollectMainUILogic : PopUIControl
{
    //最上边的按钮名
    enum TabType
    {
        /// <summary>
        /// Tab values are 1-based while the tab strip's indices are 0-based, hence the -1 in
        /// SwitchTab and UpdateRedPoint.
        /// </summary>
        Collect = 1,
    }

    private UICommonTitle title;

    private UICommonRightDiamondTabs tabs; //右侧标签页

    private GameObject m_MainPanel;
    private EquipCollectSuitUILogic m_EquipCollectPanel;

    protected override int SubPanelBaseId
    {
        get { return 22000; }
    }

    protected override bool IsCommonTabs
    {
        get { return true; }
    }

    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanel");
        // Must run first, because Start and UpdateRedPoint both use the tabs component created
        // here.
        InitInspector();
        Start();
        UpdateRedPoint();
    }

    private void InitInspector()
    {
        // Relies on the attribute list order: title, tab strip, then main panel object.
        var list = GetAttrList();
        title = this.CheckAndAddComp<UICommonTitle>(list.m_lstGameObj[0], true, null);
        tabs = this.CheckAndAddComp<UICommonRightDiamondTabs>(list.m_lstGameObj[1], true, null);
        m_MainPanel = list.m_lstGameObj[2];
        title.Init(869, true, true, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        title.SetMoney(MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID, MONEYTYPE.MONEYTYPE_INVALID);
        tabs.InitTabs(title, false);
    }

    protected override void RegisterEvent()
    {
        // Registered and removed with the same method groups, so UnRegisterEvent detaches exactly
        // the handlers added here.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_EquipCollectUpdate, UpdateRedPoint);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_EquipCollectUpdate, UpdateRedPoint);
    }

    private void Start()
    {
        // Only the last decimal digit of the cached value is used, and C# keeps the dividend's
        // sign: -1 gives -1 and falls back to the collect tab, while 12 gives 2.
        int cacheId = UIManager.GetCacheUIInfo() % 10;
        if (cacheId >= 0)
        {
            SwitchTab(cacheId);
        }
        else
        {
            SwitchTab((int)TabType.Collect);
        }
    }

    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null) return;
        switch (nIndex)
        {
            case (int)TabType.Collect:
                m_EquipCollectPanel = this.CheckAndAddComp<EquipCollectSuitUILogic>(go, false, null);
                m_EquipCollectPanel.ProcessInit(null);
                AddCompentList(m_EquipCollectPanel);
                break;
        }
    }

    private void UpdateRedPoint()
    {
        tabs.SetRedPointState((int)TabType.Collect - 1, GameManager.gameManager.PlayerDataPool.EquipCollData.CheckAllRedPoint());
    }

    private void SwitchTab(int tabIndex)
    {
        // Only the collect tab has a page; any other index is still cached and selected on the
        // strip.
        if (tabIndex == (int)TabType.Collect)
        {
            SetPanelActiveOfCommond((int)TabType.Collect);
        }
        UIManager.AddCacheUIInfo(tabIndex);
        tabs.SwitchTab(tabIndex - 1);
    }
}
