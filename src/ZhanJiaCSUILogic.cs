/*
 * Hosts the four-tab cross-server panel (main, paint, world rank, rank reward) and controls the
 * model scene behind it. Awake starts loading the scene through ZhanJiaManager, or hides the boss
 * if the scene is already loaded. GetTabBtns binds the title and tab widgets, calls OnEnable and
 * Start to open the cached or first tab, requests rank data and sets the paint red point.
 * InitPageOfCommond attaches and initialises the component for a page object. OnDestroy removes
 * the scene unless the set-need-show-scene event cleared m_isNeedDeleteScene.
 */
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class ZhanJiaCSUILogic : PopUIControl
{
    private UICommonTitle m_ComTitle;
    private UICommonRightDiamondTabs m_TabsCtrl;

    private AttributeList m_AttrList;
    /// <summary>
    /// True by default and reset to true in GetTabBtns; only SetNeedDeleteScene changes it, and
    /// OnDestroy reads it to decide whether the model scene is destroyed.
    /// </summary>
    private bool m_isNeedDeleteScene = true;
    private ZhanJiaCSMain m_ZhanJiaCSMain;
    private ZhanJiaCSPaint m_ZhanJiaCSPaintPanel;
    private ZhanJiaCSRank m_ZhanJiaCSRank;
    private ZhanJiaCSReward m_ZhanJiaCSReward;
    private UISprite m_Name;

    /// <summary>
    /// These values start at 1, while tab indices from the tab control start at 0, so SwitchTab
    /// adds 1 before matching.
    /// </summary>
    private enum ZhanJiaCSTabType
    {
        Main = 1,
        Paint = 2,
        WorldRank = 3,
        RankReward = 4,
    }

    //==========================================================================
    //基类方法
    //==========================================================================

    protected override int SubPanelBaseId
    {
        get { return 8000; }
    }

    protected override bool IsCommonTabs
    {
        get { return true; }
    }

    protected override void GetTabBtns()
    {
        m_isNeedDeleteScene = true;
        MainPanel = transform;
        InitInspector();
        OnEnable();
        Start();

        // The rank request is sent on opening; the rank tab shows whatever ZhanJiaData holds when
        // it is enabled.
        GameManager.gameManager.PlayerDataPool.ZhanJiaData.SendLookRankMessage();
        CheckPaintRedPoint();
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckPaintRedPoint, CheckPaintRedPoint);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetNeedShowScene, SetNeedDeleteScene);
        // The switch-panel event reruns Start, which reselects the cached tab.
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchPanel, Start);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckPaintRedPoint, CheckPaintRedPoint);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetNeedShowScene, SetNeedDeleteScene);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchPanel, Start);
        // Unregistering also fires the menu-effect event with false.
        CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect_ZhanJiaCS, false);
    }

    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        // A null page object is logged with its index and skipped.
        if (go == null)
        {
            LogModule.ErrorLog("ZhanJiaCSUILogic InitPageOfCommond nindex = " + nIndex);
            return;
        }

        switch (nIndex)
        {
            case (int)ZhanJiaCSTabType.Main:
                // Each page component is added to the component list before ProcessInit, which
                // runs with a null argument.
                m_ZhanJiaCSMain = CheckAndAddComp<ZhanJiaCSMain>(go, false);
                AddCompentList(m_ZhanJiaCSMain);
                m_ZhanJiaCSMain.ProcessInit(null);
                break;
            case (int)ZhanJiaCSTabType.Paint:
                m_ZhanJiaCSPaintPanel = CheckAndAddComp<ZhanJiaCSPaint>(go, false);
                AddCompentList(m_ZhanJiaCSPaintPanel);
                m_ZhanJiaCSPaintPanel.ProcessInit(null);
                break;
            case (int)ZhanJiaCSTabType.WorldRank:
                m_ZhanJiaCSRank = CheckAndAddComp<ZhanJiaCSRank>(go, false);
                AddCompentList(m_ZhanJiaCSRank);
                m_ZhanJiaCSRank.ProcessInit(null);
                break;
            case (int)ZhanJiaCSTabType.RankReward:
                m_ZhanJiaCSReward = CheckAndAddComp<ZhanJiaCSReward>(go, false);
                AddCompentList(m_ZhanJiaCSReward);
                m_ZhanJiaCSReward.ProcessInit(null);
                break;
        }
    }

    public override void Awake()
    {
        base.Awake();
        // While the scene is still loading, HideBoss is deferred to the LoadFinish callback.
        if (!GameManager.gameManager.ZhanJiaManager.IsLoaded)
        {
            GameManager.gameManager.ZhanJiaManager.LoadModelScene(LoadFinish);
        }
        else
        {
            GameManager.gameManager.ZhanJiaManager.HideBoss();
        }
    }

    private void LoadFinish()
    {
        GameManager.gameManager.ZhanJiaManager.HideBoss();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        if (m_isNeedDeleteScene)
        {
            GameManager.gameManager.ZhanJiaManager.DestroyScene();
        }
    }

    private void SetNeedDeleteScene(bool isNeed)
    {
        m_isNeedDeleteScene = isNeed;
    }

    private void InitInspector()
    {
        m_AttrList = GetAttrList();
        m_ComTitle = CheckAndAddComp<UICommonTitle>(m_AttrList.m_lstGameObj[0]);
        m_ComTitle.Init(592, false, false, MONEYTYPE.MONEYTYPE_BindMoney,
            MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        m_ComTitle.closeCallBack = ClosePanel;

        m_TabsCtrl = CheckAndAddComp<UICommonRightDiamondTabs>(m_AttrList.m_lstGameObj[1]);
        // The tab control asks IsOpenTab for each tab id to decide whether that tab can be used.
        m_TabsCtrl.functionOpenCallBack = IsOpenTab;
        m_TabsCtrl.InitTabs(m_ComTitle, false);
        m_Name = m_AttrList.m_lstSprite[0];
    }

    private bool IsOpenTab(int id)
    {
        // Tab id 1 is open only once the current season id reaches 2; every other id is always
        // open.
        if (id == 1 && GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId < 2)
        {
            return false;
        }

        return true;
    }

    
    private void Start()
    {
        // A non-negative cached index restores the last tab; otherwise the first tab opens.
        var index = UIManager.GetCacheUIInfo();
        if (index >= 0)
        {
            SwitchTab(index);
        }
        else
        {
            SwitchTab(0);
        }
    }

    private void SwitchTab(int nTableId)
    {
        if (m_TabsCtrl != null)
        {
            m_TabsCtrl.SwitchTab(nTableId);
            // The tab index is shifted by one to match the enum; for example, index 2 becomes
            // WorldRank (3). Indices outside 0 to 3 switch the tab control but activate no page.
            switch ((ZhanJiaCSTabType) (nTableId + 1))
            {
                case ZhanJiaCSTabType.Main:
                    SetPanelActiveOfCommond((int)ZhanJiaCSTabType.Main);
                    m_Name.spriteName = "name_0";
                    break;
                case ZhanJiaCSTabType.Paint:
                    SetPanelActiveOfCommond((int)ZhanJiaCSTabType.Paint);
                    m_Name.spriteName = "name_3";
                    break;
                case ZhanJiaCSTabType.WorldRank:
                    SetPanelActiveOfCommond((int)ZhanJiaCSTabType.WorldRank);
                    m_Name.spriteName = "name_1";
                    break;
                    
                case ZhanJiaCSTabType.RankReward:
                    SetPanelActiveOfCommond((int)ZhanJiaCSTabType.RankReward);
                    m_Name.spriteName = "name_2";
                    break;
            }
        }

        // The index is cached and the sound plays even when m_TabsCtrl is null.
        UIManager.AddCacheUIInfo(nTableId);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    public void ClosePanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        // Closing also removes all tab pages after the main panel is closed.
        SetMainPanelClose();
        RemoveAllTab();
    }

    private void CheckPaintRedPoint()
    {
        // Either painting check being true lights the red point on tab 1.
        var isRedPoint = GameManager.gameManager.PlayerDataPool.ZhanJiaData.CheckZhanJiaPaintingRewardRedPoint() ||
                         GameManager.gameManager.PlayerDataPool.ZhanJiaData.CheckZhanJiaPaintingMissionRedPoint();
        if (m_TabsCtrl != null)
        {
            m_TabsCtrl.SetRedPointState(1, isRedPoint);
        }
    }
}
