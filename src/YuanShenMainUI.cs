/*
 * Hosts a popup with four tab pages on top of the PopUIControl tab framework. GetTabBtns builds
 * the title bar and diamond tabs, sets MainPanel, calls OnEnable, and then reopens the tab cached
 * in UIManager. Each tab click stores that cache as the tab index × 1000. InitPageOfCommond
 * attaches and initializes the component for a page index. Registered events switch pages, refresh
 * tab red points and open sub-panels by composite ids.
 */
using Garrevex;
using UnityEngine;

public class YuanShenMainUI : PopUIControl

{
    /// <summary>
    /// The values are page indices 0–3, passed to SwitchTab, SetPanelActiveOfCommond and
    /// SetRedPointState.
    /// </summary>
    public enum YuanShenTabType
    {
        LevelUpTab = 0,
        ShenZhiJingTab ,
        BossTab,
        ShenShiTab
    }

    private UICommonRightDiamondTabs tabs;
    
    protected override int SubPanelBaseId => 11000;

    protected override bool IsCommonTabs => true;
    protected override void GetTabBtns()
    {
        Init();
        this.Start();
    }

    /// <summary>
    /// A negative cached value means nothing is restored. Otherwise integer division by 1000
    /// recovers the tab, so 2000 gives 2, which is BossTab.
    /// </summary>
    void Start()
    {
        var uiInfo = UIManager.GetCacheUIInfo();
        if (uiInfo >= 0)
        {
            this.OnHuaShenTabClick(uiInfo / 1000);
        }
    }


    void Init()
    {
        AttributeList attrListAdd = GetAttrList();
        // The title's close callback closes this popup.
        UICommonTitle title = CheckAndAddComp<UICommonTitle>(attrListAdd.m_lstGameObj[0]);
        title.Init(701, true, true, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao,
            MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        title.closeCallBack = this.ClosePanel;

        tabs = CheckAndAddComp<UICommonRightDiamondTabs>(attrListAdd.m_lstGameObj[1]);
        tabs.InitTabs(title);
       
        MainPanel = attrListAdd.m_lstGameObj[2].transform;
         OnEnable();
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenShiRedPoint, this.UpdateShenShiRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchShenShiPanel, this.SwitchShenShiPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowResetShenShiPanel, this.ShowResetTianFuPanel);
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_SwitchYuanShenPanel, this.SwitchYuanShenPanel);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, this.OnHuaShenTabClick);

    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenShiRedPoint, this.UpdateShenShiRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchShenShiPanel, this.SwitchShenShiPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowResetShenShiPanel, this.ShowResetTianFuPanel);
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_SwitchYuanShenPanel, this.SwitchYuanShenPanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, this.OnHuaShenTabClick);

    }
    

    /// <summary>
    /// Selects the tab, activates its page, and caches index × 1000 so that reopening the popup
    /// returns to this tab.
    /// </summary>
    private void OnHuaShenTabClick(int obj)
    {
        tabs.SwitchTab(obj);
        this.SetPanelActiveOfCommond(obj);
        UIManager.AddCacheUIInfo(obj * 1000);
    }



    /// <summary>
    /// Attaches and initializes the component that matches the page index, then adds it to the
    /// component list. Indices outside 0–3 do nothing.
    /// </summary>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (nIndex == (int) YuanShenTabType.LevelUpTab)
        {
            YuanShenLevel yuanshenLevel = CheckAndAddComp<YuanShenLevel>(go, false);
            yuanshenLevel.ProcessInit();
            AddCompentList(yuanshenLevel);
         
        }
        else if (nIndex == (int) YuanShenTabType.ShenZhiJingTab)
        {
            ShenZhiJingPanel shenzhijingPanel = CheckAndAddComp<ShenZhiJingPanel>(go, false);
            shenzhijingPanel.ProcessInit();
            AddCompentList(shenzhijingPanel);
            
        }
        else if (nIndex == (int) YuanShenTabType.BossTab)
        {
            YuanShenBoss yuanshenBossPanel = CheckAndAddComp<YuanShenBoss>(go, false);
            yuanshenBossPanel.ProcessInit();
            AddCompentList(yuanshenBossPanel);
            
        }
        else if (nIndex == (int)YuanShenTabType.ShenShiTab)
        {
            ShenShiPanel shenshiPanel = CheckAndAddComp<ShenShiPanel>(go, false);
            shenshiPanel.ProcessInit();
            AddCompentList(shenshiPanel);
        }




    }

    protected override void InitRedPointFunc()
    {
        UpdateShenShiRedPoint();
    }

    /// <summary>
    /// Only the level, ShenZhiJing and ShenShi tabs get red-point states here. BossTab is left
    /// unchanged.
    /// </summary>
    public void UpdateShenShiRedPoint()
    {
        tabs.SetRedPointState((int)YuanShenTabType.LevelUpTab,GameManager.gameManager.PlayerDataPool.YuanShenData.CanShowYuanShenRedPoint());
        tabs.SetRedPointState((int)YuanShenTabType.ShenZhiJingTab, GameManager.gameManager.PlayerDataPool.YuanShenData.CanShowShenZhiJingRedPoint());
        tabs.SetRedPointState((int)YuanShenTabType.ShenShiTab, GameManager.gameManager.PlayerDataPool.ShenShiData.CanAnyLevelUp());
    }

    public void SwitchShenShiPanel()
    {

        this.SetPanel((int)YuanShenTabType.ShenShiTab);
    }


    void ShowResetTianFuPanel()
    {
        int subIndex = 1;
        // Builds a composite panel id: 100000 + 1 × 100 + 3 = 100103.
        this.SetPanel(100000 + subIndex * 100 + 3);
    }

    private void SwitchYuanShenPanel(int vTab,int vId)
    {
       
        // Encodes the id above the tab. For example, vId 5 with vTab 2 gives 502.
        this.SetPanel(vId*100 + vTab);
    }
}
