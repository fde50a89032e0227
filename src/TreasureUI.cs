/*
 * Drives a tabbed treasure-hunt popup: a title bar with currency display, a tab bar, and one
 * sub-panel per tab. GetTabBtns is the entry point; it fetches the title and tab bar, picks the
 * opening tab from cached UI info and asks the server for treasure shop data. Later tab clicks
 * arrive as an event, go through SwitchTab to SetActiveContentTab, and map each tab tag to a
 * sub-panel index; InitPageOfCommond attaches and initializes the component for each index. Tab
 * red points are recomputed from player data when the popup registers its events and whenever the
 * rune-treasure red-point event fires. Multi-touch is turned off while the popup is set up and
 * turned back on when its events are unregistered.
 */
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
using TreasureUITag = Games.GlobeDefine.GameDefine_Globe.TreasureUITag;

public class TreasureUI : PopUIControl
{
    protected override bool IsCommonTabs => true;     //是否使用统一Tabs风格
    /// <summary>
    /// 基础ID用于获取一级子界面
    /// </summary>
    protected override int SubPanelBaseId => 1901;
    
    private ItemTreasurePanel m_ItemTreasure;
    private RunesTreasurePanel m_RunesTreasure;
    private EquipTreasurePanel m_EquipTreasure;
    private ShenPuTreasurePanel m_ShenPuTreasurePanel;
    private ItemTreasureWarehousePanel m_ItemTreasureWarehouse;
    private TreasureShopPanel m_TreasureShop;
    private ChaoFanTreasurePanel m_ChaoFanTreasurePanel;
    private HuaShenTreasurePanel m_HuaShenTreasurePanel;
    private LingBaoTreasure m_LingBaoTreasurePanel;
    private ZhanHunTreasure m_ZhanHunTreasurePanel;
    /// <summary>
    /// Sizes the panel array and is also the modulus that turns cached UI info into a tab index.
    /// </summary>
    const int MAX_TAB_COUNT = 10;
    int[] m_panelArr = new int[MAX_TAB_COUNT];
    /// <summary>
    /// Stays InvalidTab until the first switch, which lets SwitchPanel tell whether a tab has been
    /// chosen yet.
    /// </summary>
    TreasureUITag m_currentTabIndex = TreasureUITag.InvalidTab;

    UICommonTitle m_Title;
    UICommonRightDiamondTabs m_Tab;

    GameObject m_CurTabObj;

    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("PanelContainer");
        // MainPanel is set before InitInspector and Start, and Start's tab switching relies on the
        // tab bar that InitInspector fetches.
        m_panelArr = new int[MAX_TAB_COUNT];
        InitInspector();
        Start();

        //禁止多点触控
        Input.multiTouchEnabled = false;
    }

    private void InitInspector()
    {
        var attrList = GetAttrList();
        var gos = attrList.m_lstGameObj;


        // Object 0 of the attribute list is the title bar and object 1 the tab bar; the title's
        // close button is routed to CloseBtnOnClick.
        m_Title = CheckAndAddComp<UICommonTitle>(gos[0]);
        m_Title.Init(250, true, true, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
        m_Title.closeCallBack = CloseBtnOnClick;

        m_Tab = CheckAndAddComp<UICommonRightDiamondTabs>(gos[1]);
        // The tab bar asks IsOpenTab whether each tab is available, and the rune tab always
        // answers closed.
        m_Tab.functionOpenCallBack = IsOpenTab;
        m_Tab.InitTabs(m_Title, false);
    }

    /// <summary>
    /// Checked before every tab switch; while it is true, switches are ignored.
    /// </summary>
    bool m_bLoading = false;
    private void Start()
    {

        SwitchPanel();

        // The opening tab is switched first, and only then is the shop-panel request sent to the
        // server.
        CG_OpenTreasureShopPanel_Ask packet = new CG_OpenTreasureShopPanel_Ask();
        Garrevex.NetworkSystem.Instance.SendMessage(packet);
    }

    void SwitchPanel()
    {
            // The remainder keeps the index within the ten tabs, so a cached value of 23 selects
            // tab 3; in C# a negative cached value gives a negative remainder and falls through to
            // the default below.
            int fromFunc = UIManager.GetCacheUIInfo() % MAX_TAB_COUNT;
            if( fromFunc >= 0 )
            {
                SwitchTabByInit(fromFunc, true);
                return;
            }

        // Tab 0 is opened only when no tab has been chosen yet.
        if(m_currentTabIndex == TreasureUITag.InvalidTab && !m_bLoading)
            SwitchTabByInit(0, true);
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_RunesTreasureRedPoint, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchPanel, SwitchPanel);
        // Called right after registering so red points are correct when the popup opens, not just
        // after the next event.
        UpdateRedPoint();
    }
    protected override void UnRegisterEvent()
    {

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RunesTreasureRedPoint, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchPanel, SwitchPanel);

        // Restores the multi-touch setting turned off in GetTabBtns.
        Input.multiTouchEnabled = true;
    }

    bool IsOpenTab(int id) {

        if(id == (int)TreasureUITag.RunesTreasure)
            return false;

        return true;
    }

    public void CloseBtnOnClick()
    {
        SetMainPanelClose();
        RemoveAllTab();
    }


    /// <summary>
    /// nIndex uses the same numbering as SetActiveContentTab; each case attaches the panel
    /// component to go, initializes it with null and adds it to the managed list, and every case
    /// except 1 and 2 also sends a Dot code.
    /// </summary>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null)
            return;

        switch (nIndex)
        {
            //珍品寻宝
            case 0:
                m_ItemTreasure = CheckAndAddComp<ItemTreasurePanel>(go);
                m_ItemTreasure.ProcessInit(null);
                AddCompentList(m_ItemTreasure);
                DotUtil.Inst.Dot(10601);
                break;
            //宝石寻宝
            case 1:
                m_RunesTreasure = CheckAndAddComp<RunesTreasurePanel>(go);
                m_RunesTreasure.ProcessInit(null);
                AddCompentList(m_RunesTreasure);
                break;
            //装备寻宝
            case 2:
                m_EquipTreasure = CheckAndAddComp<EquipTreasurePanel>(go);
                m_EquipTreasure.ProcessInit(null);
                AddCompentList(m_EquipTreasure);
                break;
            //神谱寻宝
            case 3:
                m_ShenPuTreasurePanel = CheckAndAddComp<ShenPuTreasurePanel>(go);
                m_ShenPuTreasurePanel.ProcessInit(null);
                AddCompentList(m_ShenPuTreasurePanel);
                DotUtil.Inst.Dot(10602);
                break;
            case 4:
                m_ChaoFanTreasurePanel = CheckAndAddComp<ChaoFanTreasurePanel>(go);
                m_ChaoFanTreasurePanel.ProcessInit(null);
                AddCompentList(m_ChaoFanTreasurePanel);
                DotUtil.Inst.Dot(10603);
                break;
            case 5:
                m_LingBaoTreasurePanel = CheckAndAddComp<LingBaoTreasure>(go);
                m_LingBaoTreasurePanel.ProcessInit(null);
                AddCompentList(m_LingBaoTreasurePanel);
                DotUtil.Inst.Dot(10604);
                break;
            case 6:
                m_ZhanHunTreasurePanel = CheckAndAddComp<ZhanHunTreasure>(go);
                m_ZhanHunTreasurePanel.ProcessInit(null);
                AddCompentList(m_ZhanHunTreasurePanel);
                DotUtil.Inst.Dot(10605);
                break;
            case 7:
                m_HuaShenTreasurePanel = CheckAndAddComp<HuaShenTreasurePanel>(go);
                m_HuaShenTreasurePanel.ProcessInit(null);
                AddCompentList(m_HuaShenTreasurePanel);
                DotUtil.Inst.Dot(10606);
                break;
            case 8:
                m_ItemTreasureWarehouse = CheckAndAddComp<ItemTreasureWarehousePanel>(go);
                m_ItemTreasureWarehouse.ProcessInit(null);
                AddCompentList(m_ItemTreasureWarehouse);
                DotUtil.Inst.Dot(10607);
                break;
            case 9:
                m_TreasureShop = CheckAndAddComp<TreasureShopPanel>(go);
                m_TreasureShop.ProcessInit(null);
                AddCompentList(m_TreasureShop);
                DotUtil.Inst.Dot(10608);
                break;
        }
    }

  
    /// <summary>
    /// 更新界面红点
    /// </summary>
    public void UpdateRedPoint()
    {
        //免费倒计时
        if (GameManager.gameManager.PlayerDataPool.FreeRunesTreasureTime <= ServerTimeHelper.CurServerTime &&
            GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId) >= 101)
        {
            m_Tab.SetRedPointState((int)TreasureUITag.RunesTreasure, true);
        }
        else
        {
            m_Tab.SetRedPointState((int)TreasureUITag.RunesTreasure, false);
        }

        // The warehouse tab is marked whenever it holds at least one record.
        if (GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.m_WarehouseList.GetList().Count >= 1)
        {
            m_Tab.SetRedPointState((int)TreasureUITag.WarehouseTag, true);
        }
        else
        {
            m_Tab.SetRedPointState((int)TreasureUITag.WarehouseTag, false);
        }

        m_Tab.SetRedPointState((int)TreasureUITag.ShenPuTreasure, GameManager.gameManager.PlayerDataPool.StarSoulData.FreeCount > 0);

        bool isShow = GameManager.Instance.UpAndRedPointManager.CheckChaoFanTreasureHunt();
        m_Tab.SetRedPointState((int)TreasureUITag.ChaoFanTreasure, isShow);

        isShow = GameManager.Instance.UpAndRedPointManager.CheckHuaShenTreasureHunt();
        m_Tab.SetRedPointState((int)TreasureUITag.HuaShenTreasure, isShow);

        isShow = GameManager.Instance.UpAndRedPointManager.CheckLingBaoTreasureHunt();
        m_Tab.SetRedPointState((int)TreasureUITag.LingBaoTreasure, isShow);

        isShow = GameManager.Instance.UpAndRedPointManager.CheckZhanHunTreasureHunt();
        m_Tab.SetRedPointState((int)TreasureUITag.ZhanHunTreasure, isShow);

        isShow = GameManager.Instance.UpAndRedPointManager.CheckJiPinTreansure();
        m_Tab.SetRedPointState((int)TreasureUITag.TreasureTag, isShow);
    }

    /// <summary>
    /// Same as SwitchTab, but used for the opening tab so that the click sound can be suppressed.
    /// </summary>
    void SwitchTabByInit(int type, bool isInit = false)
    {
        if (m_bLoading)
            return;

        m_Tab.SwitchTab(type);
        TreasureUITag tab = (TreasureUITag)type;
        SetActiveContentTab(tab, isInit);
    }

    /// <summary>
    /// 切换分页
    /// </summary>
    /// <param name="type"></param>
    void SwitchTab(int type)
    {
        if (m_bLoading)
            return;

        m_Tab.SwitchTab(type);
        TreasureUITag tab = (TreasureUITag)type;
        SetActiveContentTab(tab);
    }

    /// <summary>
    /// 切换分页内容
    /// </summary>
    /// <param name="tabIndex"></param>

    void SetActiveContentTab(TreasureUITag tabIndex, bool isInit = false)
    {
        // The ChaoFan selection is reset to 0 on every tab change, whichever tab is chosen.
        GameManager.gameManager.PlayerDataPool.ChaoFanTreasureId = 0;

        // Panel indices follow content order, not tag names, so LingBao is 5, ZhanHun 6 and
        // HuaShen 7; a tag outside these cases activates no panel but still becomes the current
        // tab.
        switch (tabIndex)
        {
            case TreasureUITag.TreasureTag:
                SetPanelActiveOfCommond(0);
                break;
            case TreasureUITag.RunesTreasure:
                SetPanelActiveOfCommond(1);
                break;
            case TreasureUITag.EquipTreasure:
                SetPanelActiveOfCommond(2);
                break;
            case TreasureUITag.ShenPuTreasure:
                SetPanelActiveOfCommond(3);
                break;
            case TreasureUITag.ChaoFanTreasure:
                SetPanelActiveOfCommond(4);
                break;
            case TreasureUITag.LingBaoTreasure:
                SetPanelActiveOfCommond(5);
                break;
            case TreasureUITag.ZhanHunTreasure:
                SetPanelActiveOfCommond(6);
                break;
            case TreasureUITag.HuaShenTreasure:
                SetPanelActiveOfCommond(7);
                break;
            case TreasureUITag.WarehouseTag:
                SetPanelActiveOfCommond(8);
                break;
            case TreasureUITag.ShopTag:
                SetPanelActiveOfCommond(9);
                break;
        }
        m_currentTabIndex = tabIndex;

        // The click sound plays only for user switches, not during initial setup.
        if (!isInit)
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
    }

}
