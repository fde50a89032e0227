/*
 * Drives a tabbed popup of boss panels. The base class calls InitPageOfCommond to bind a panel
 * component to each tab's object, and SwitchTab shows a tab, remembers it and calls the panel's
 * ProcessInit. Tab numbers come in two forms: SwitchTab takes a zero-based index, while the enum,
 * the UI cache and panel activation use that index plus one. On opening, the cached tab is
 * restored, or the World tab is shown if nothing is cached. Outside requests arrive as a one-based
 * number through Event_OnOpenWorldBossUI, and tab red points are refreshed at setup and on every
 * Event_UpdateItem.
 */
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

internal class WorldBossUILogic : PopUIControl
{
    //页签类型
    public enum WorldBossTabType
    {
        /// <summary>
        /// Values start at 1 and run in declaration order up to Notice = 9. Each value is a
        /// SwitchTab index plus one, since SwitchTab casts id+1 to this type.
        /// </summary>
        Home        = 1,                    // 家园BOSS
        World,                              // 世界BOSS
        FreePerson,
        Person,                             // 个人BOSS
        MoXiangYa,                          // 魔翔崖
        BingShan,                           // 冰山魔狱
        PiaoMiao,                           // 缥缈圣殿
        Soul,                               // 千魂古城
        Notice,                             // 奖励与传闻
    }

    /// <summary>
    /// Each panel field stays null until InitPageOfCommond binds it, and SwitchTab skips
    /// ProcessInit for a null one.
    /// </summary>
    WorldBossPanelUILogic   WorldBossPanel; 
    HomeBossPanelUILogic    HomePanel; 
    PersonBossPanelUILogic  PersonPanel; 
    FreeBossPanelUILogic    FreePersonPanel; 
    MoXiangYaPanelUILogic   MoXiangYaPanel;
    BingShanMoYuPanelUILogic BingShanPanel;
    PiaoMiaoShengDianPanelUILogic PiaoMiaoPanel;
    NoticeUILogic NoticePanel;
    SoulBossPanelUILogic    SoulPanel;

    UICommonTitle           commonTitle;
    UICommonRightDiamondTabs commonTab;

    UITexture FakeObjTex;

    //初始化
    public override void Awake()
    {
        base.Awake ();
    }

    //销毁
    public override void OnDestroy()
    {
        base.OnDestroy ();
    }

    #region pagination

    protected override int SubPanelBaseId { get { return 800; } }
    protected override bool IsCommonTabs { get { return true; } }

    protected override void GetTabBtns ()
    {
        MainPanel = transform.Find("MainPanel");

        commonTitle = this.CheckAndAddComp<UICommonTitle>(transform.Find("UICommonTitle1").gameObject);
        commonTitle.Init(231, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);

        // InitTabs receives the title, so commonTitle has to be set up first; SwitchTab below uses
        // both.
        commonTab = this.CheckAndAddComp<UICommonRightDiamondTabs>(transform.Find("UICommonRightDiamondTabs1").gameObject);
        commonTab.InitTabs(commonTitle, false);

        // Red points are set before the first SwitchTab, so the opening tab already shows them.
        UpdateRedPoint();
        
        // The cache holds the enum value that SwitchTab stored as id+1, so 1 is taken off to get
        // back the index; e.g. a cached 9 reopens Notice through SwitchTab(8). Zero or less means
        // nothing is cached, and index 1 (enum 2, World) is shown.
        int cacheTabIndex = UIManager.GetCacheUIInfo();
        if (cacheTabIndex > 0)
        {
            SwitchTab(cacheTabIndex - 1);
        }
        else
        {
            SwitchTab(1);
        }
    }

    //为界面上相关元素绑定事件
    protected override void RegisterEvent ()
    {
        // SwitchTabEx takes a one-based number from outside, while the diamond-tab event goes
        // straight to SwitchTab, so its payload is read as a zero-based index.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnOpenWorldBossUI, SwitchTabEx);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
    }

    protected override void UnRegisterEvent()
    {
        // The same method groups that RegisterEvent added are removed, so each registration is
        // undone.
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnOpenWorldBossUI, SwitchTabEx);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
    }

    //页签点击
    protected override void InitPageOfCommond(int nIndex , GameObject go)
    {
        // A null object leaves the tab unbound; its panel field stays null and SwitchTab skips it.
        if (go == null) return;
        // nIndex is cast as the enum value itself, matching the id+1 that SwitchTab passes to
        // SetPanelActiveOfCommond. A number outside 1-9 binds nothing.
        switch ((WorldBossTabType)nIndex)
        {
            case WorldBossTabType.World:
                {
                    WorldBossPanel    = this.CheckAndAddComp<WorldBossPanelUILogic>(go);
                    AddCompentList(WorldBossPanel);
                }
                break;
            case WorldBossTabType.Home:
                {
                    HomePanel    = this.CheckAndAddComp<HomeBossPanelUILogic>(go);
                    AddCompentList(HomePanel);
                }
                break;
            case WorldBossTabType.FreePerson:
                {
                    FreePersonPanel = this.CheckAndAddComp<FreeBossPanelUILogic>(go);
                    AddCompentList(FreePersonPanel);
                    // Only this panel is given a reference back to this window.
                    FreePersonPanel.m_Logic = this;
                }
                break;
            case WorldBossTabType.Person:
                {
                    PersonPanel = this.CheckAndAddComp<PersonBossPanelUILogic>(go);
                    AddCompentList(PersonPanel);
                }
                break;
            case WorldBossTabType.MoXiangYa:
                {
                    MoXiangYaPanel = this.CheckAndAddComp<MoXiangYaPanelUILogic>(go);
                    AddCompentList(MoXiangYaPanel);
                }
                break;
            case WorldBossTabType.BingShan:
                {
                    BingShanPanel = this.CheckAndAddComp<BingShanMoYuPanelUILogic>(go);
                    AddCompentList(BingShanPanel);
                }
                break;
            case WorldBossTabType.PiaoMiao:
                {
                    PiaoMiaoPanel = this.CheckAndAddComp<PiaoMiaoShengDianPanelUILogic>(go);
                    AddCompentList(PiaoMiaoPanel);
                }
                break;
            case WorldBossTabType.Notice:
                {
                    NoticePanel = this.CheckAndAddComp<NoticeUILogic>(go);
                    AddCompentList(NoticePanel);
                }
                break;
            case WorldBossTabType.Soul:
                {
                    SoulPanel = this.CheckAndAddComp<SoulBossPanelUILogic>(go);
                    AddCompentList(SoulPanel);
                }
                break;
        }
    }


    /// <summary>
    /// Clamps to at least 1 and converts the one-based number to SwitchTab's index: an event
    /// carrying 4 opens Person through SwitchTab(3), while 0 or -5 become 1 and open Home through
    /// SwitchTab(0).
    /// </summary>
    void SwitchTabEx(int id)
    {
        if (id < 1)
        {
            id = 1;
        }

        SwitchTab(id - 1);
    }

    public void SwitchTab(int id)
    {
        // 切换页签
        commonTab.SwitchTab(id);

        // 存储
        UIManager.AddCacheUIInfo(id + 1);
        
        // Activation uses the same one-based value that InitPageOfCommond binds with.
        SetPanelActiveOfCommond(id+1);
        // Only the Notice tab turns the title's mask background on. Every other tab, and any id+1
        // outside the enum, leaves it off.
        bool titleMaskState = true;
        switch ((WorldBossTabType) (id+1))
        {
            case WorldBossTabType.World:
            {
                // ProcessInit(null) runs on every switch to this tab, not only the first one.
                if(WorldBossPanel != null)
                {
                    WorldBossPanel.ProcessInit(null);
                }
                break;
            }
            case WorldBossTabType.Home:
            {
                if(HomePanel != null)
                {
                    HomePanel.ProcessInit(null);
                }
                break;
            }
            case WorldBossTabType.FreePerson:
                {
                    if (FreePersonPanel != null)
                    {
                        FreePersonPanel.ProcessInit(null);
                    }
                    break;
                }
            case WorldBossTabType.Person:
            {
                if(PersonPanel != null)
                {
                    PersonPanel.ProcessInit(null);
                }
                break;
            }
            case WorldBossTabType.MoXiangYa:
                {
                    if (MoXiangYaPanel != null)
                    {
                        MoXiangYaPanel.ProcessInit(null);
                    }
                    break; 
                }
            case WorldBossTabType.BingShan:
                {
                    if (BingShanPanel != null)
                    {
                        BingShanPanel.ProcessInit(null);
                    }
                    break;
                }
            case WorldBossTabType.PiaoMiao:
                {
                    if (PiaoMiaoPanel != null)
                    {
                        PiaoMiaoPanel.ProcessInit(null);
                    }
                    break;
                }
            case WorldBossTabType.Soul:
                {
                    if (SoulPanel != null)
                    {
                        SoulPanel.ProcessInit(null);
                    }
                    break;
                }
            case WorldBossTabType.Notice:
                {
                    if (NoticePanel != null)
                    {
                        NoticePanel.ProcessInit(null);
                    }
                    titleMaskState = false;
                    break;
                }
        }

        if (titleMaskState)
        {
            commonTitle.ShowMaskBg(false);
        }
        else
        {
            commonTitle.ShowMaskBg(true);
        }
    }

    #endregion

    /// <summary>
    /// Reads three flags from player data and pushes them to tab-strip positions 3, 2 and 4. It
    /// then fires Event_CheckAllRedPoint_RightNow so other red points are checked at once.
    /// </summary>
    public void UpdateRedPoint()
    {
        var worldBossInfos = GameManager.gameManager.PlayerDataPool.WorldBossData.CanShowRedPoint();
        commonTab.SetRedPointState(3, worldBossInfos);

        var freePersonBossInfos = GameManager.gameManager.PlayerDataPool.WorldBossData.CanShowFreePersonBossRedPoint();
        commonTab.SetRedPointState(2, freePersonBossInfos);

        bool personInfos = GameManager.gameManager.UpAndRedPointManager.CheckBossGBRedPoint();
        commonTab.SetRedPointState(4, personInfos);

        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint_RightNow);
    }

    /// <summary>
    /// Static callback: param[0] must hold a boxed int. It is broadcast as a one-based tab number,
    /// which SwitchTabEx acts on only while a window has its events registered.
    /// </summary>
    public static void OnItemBtnClick(bool bSucc, object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_OnOpenWorldBossUI, (int) param[0]);
    }
}
