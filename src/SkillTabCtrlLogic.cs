/*
 * Hosts the skill window's tab bar and its six sub-panels, switches between them and keeps the tab
 * red points current. GetTabBtns wires the title bar and the diamond tab bar from the inspector
 * lists, then calls Start to pick the opening tab. SwitchTab maps zero-based tab indices to
 * TabType values. InitPageOfCommond attaches and initialises the panel component for a TabType
 * number. The selected tab is saved in the UI cache as its thousands digit so reopening restores
 * it. Registered events refresh the ShenTong, StarSky and TianFu red points, or queue the TianFu
 * reset view.
 */
using Garrevex;
using UnityEngine;

public class SkillTabCtrlLogic : PopUIControl
{
    /// <summary>
    /// Numbering starts at 1 while tab bar indices start at 0, so a tab index equals its TabType
    /// minus 1, as the red point setters use.
    /// </summary>
    private enum TabType
    {
        SkillPanel = 1,
        ShenTong = 2,
        ShenTongPlan = 3,
        PassiveSkillPanel = 4,
        StarSky = 5,
        TianFuPanel = 6,
    }

    public AutoSkillPanel m_SkillPanel;
    public ShenTongUI m_ShenTongPanel;
    public PassiveSkillUI m_PassiveSkillPanel;
    public StarSkyUILogic m_StarSkySkillPanel;
    public ShenTongPlanUI m_ShenTongPlanPanel;
    public TianFuUI m_TianFuPanel;

    public UICommonRightDiamondTabs commonTab;

    /// <summary>
    /// Set by the reset-TianFu event so the TianFu panel opens its reset view at its next
    /// initialisation; it is consumed once.
    /// </summary>
    private bool m_IsBagSwitch = false;

    protected override int SubPanelBaseId => 300;


    protected override bool IsCommonTabs => true;

    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanelInfo");
        // Start runs after InitInspector because SwitchTab needs the commonTab created there.
        InitInspector();
        Start();
    }

    protected override void InitRedPointFunc()
    {
        UpdateShenTongRed();
        UpdateStarSkyRedPoint();
        UpdateTianFuRedPoint();
    }

    protected override void RegisterEvent()
    {
        // Each registration has a matching removal in UnRegisterEvent with the same handler and
        // type argument.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenTongRed, UpdateShenTongRed);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateStarSky, UpdateStarSkyRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTianFu, UpdateTianFuRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowResetTianFuPanel, ShowResetTianFuPanel);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenTongRed, UpdateShenTongRed);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateStarSky, UpdateStarSkyRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTianFu, UpdateTianFuRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowResetTianFuPanel, ShowResetTianFuPanel);
    }

    private void Start()
    {
        // A cached value stores the tab in its thousands, so 3002 reopens tab 3. With no cache,
        // flag 154 opens StarSky at index 4; otherwise tab 0 opens.
        int cahceUIInfo = UIManager.GetCacheUIInfo();
        if (cahceUIInfo >= 0)
        {
            SwitchTab(cahceUIInfo / 1000);
        }
        else if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 154))
        {
            SwitchTab((int)TabType.StarSky - 1);
        }
        else
        {
            SwitchTab(0);
        }
    }

    #region MyRegion

    private void InitInspector()
    {
        AttributeList list = GetAttrList();
        // Game objects and textures are read by position, so the inspector order of these lists
        // matters.
        var gobjects = list.m_lstGameObj;

        // 资源界面控制
        var title = CheckAndAddComp<UICommonTitle>(gobjects[1], true, null);
        title.Init(17, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao,
            MONEYTYPE.MONEYTYPE_YUANBAO);
        title.closeCallBack = CloseBtnOnClick;

        commonTab = CheckAndAddComp<UICommonRightDiamondTabs>(gobjects[0], true, null);
        // The tab bar asks IsOpenTab whether a tab may open.
        commonTab.functionOpenCallBack = IsOpenTab;
        commonTab.InitTabs(title, true);

        m_bg1 = list.m_lstTexture[0];
        m_bg2 = list.m_lstTexture[1];
    }

    private UITexture m_bg1;
    private UITexture m_bg2;

    private bool IsOpenTab(int id)
    {
        // Tabs 1 and 2, ShenTong and its plan, stay closed while the tower mission value is below
        // 101; every other id is open.
        if (id == 1 || id == 2)
        {
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId) < 101)
                return false;
        }

        return true;
    }

    public void CloseBtnOnClick()
    {
        // Closes the main panel first, then removes every tab.
        SetMainPanelClose();
        RemoveAllTab();
    }

    #endregion

    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null)
            return;

        switch (nIndex)
        {
            case 1:
                m_SkillPanel = CheckAndAddComp<AutoSkillPanel>(go, false, null);
                m_SkillPanel.ProcessInit(null);
                AddCompentList(m_SkillPanel);
                break;

            case 2:
                m_ShenTongPanel = CheckAndAddComp<ShenTongUI>(go, false, null);
                m_ShenTongPanel.ProcessInit(null);
                AddCompentList(m_ShenTongPanel);
                break;

            case 3:
                m_ShenTongPlanPanel = CheckAndAddComp<ShenTongPlanUI>(go, false, null);
                m_ShenTongPlanPanel.ProcessInit(null);
                AddCompentList(m_ShenTongPlanPanel);
                break;

            case 4:
                m_PassiveSkillPanel = CheckAndAddComp<PassiveSkillUI>(go, false, null);
                m_PassiveSkillPanel.ProcessInit(null);
                AddCompentList(m_PassiveSkillPanel);
                break;
            case 5:
                m_StarSkySkillPanel = CheckAndAddComp<StarSkyUILogic>(go, false, null);
                m_StarSkySkillPanel.ProcessInit(null);
                AddCompentList(m_StarSkySkillPanel);
                break;
            case 6:
                m_TianFuPanel = CheckAndAddComp<TianFuUI>(go, false, null);
                m_TianFuPanel.ProcessInit(null);
                AddCompentList(m_TianFuPanel);
                // The reset view opens only on this initialisation; clearing the flag stops later
                // initialisations from repeating it.
                if (m_IsBagSwitch)
                {
                    m_IsBagSwitch = false;
                    m_TianFuPanel.OnOpenResetPanelBtnClick(this.gameObject);
                }
                break;
        }
    }

    private void SwitchTab(int tabIndex)
    {
        commonTab.SwitchTab(tabIndex);

        // Index n activates TabType n+1, and the ShenTong tabs also play a sound. An index outside
        // 0 to 5 only updates the tab bar and the cache.
        switch (tabIndex)
        {
            case 0:
                SetPanelActiveOfCommond((int)TabType.SkillPanel);
                break;

            case 1:
                SetPanelActiveOfCommond((int)TabType.ShenTong);
                GameManager.gameManager.SoundManager.PlaySoundEffect(21046, 1.0f);
                break;
            
            case 3:
                SetPanelActiveOfCommond((int)TabType.PassiveSkillPanel);
                break;
            
            case 4:
                SetPanelActiveOfCommond((int)TabType.StarSky);
                break;
            
            case 2:
                SetPanelActiveOfCommond((int)TabType.ShenTongPlan);
                GameManager.gameManager.SoundManager.PlaySoundEffect(21046, 1.0f);
                break;
            
            case 5:
                SetPanelActiveOfCommond((int)TabType.TianFuPanel);
                break;
        }

        // Only the tab part of the cache is replaced and its lower three digits are kept: cache
        // 2015 with tab 4 becomes 4015. With no cache, the lower part is 0.
        var cahceUIInfo = UIManager.GetCacheUIInfo();
        if (cahceUIInfo >= 0)
        {
            UIManager.AddCacheUIInfo(tabIndex * 1000 + cahceUIInfo % 1000);
        }
        else
        {
            UIManager.AddCacheUIInfo(tabIndex * 1000);
        }
    }

    private void ShowResetTianFuPanel()
    {
        m_IsBagSwitch = true;
    }

    public void UpdateShenTongRed()
    {
        // The tab bar index is the TabType minus 1, so ShenTong uses index 1.
        var showStarRedPoint = ShenTongUI.CheckRedPoint_1();
        commonTab.SetRedPointState((int)TabType.ShenTong - 1, showStarRedPoint);
    }

    public void UpdateStarSkyRedPoint()
    {
        var showRedPoint = GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowStarSkyRedPoint();
        commonTab.SetRedPointState((int)TabType.StarSky - 1, showRedPoint);
    }

    public void UpdateTianFuRedPoint()
    {
        var showRedPoint = GameManager.gameManager.PlayerDataPool.TianFuData.CanAnyLevelUp();
        commonTab.SetRedPointState((int)TabType.TianFuPanel - 1, showRedPoint);
    }
}
