/*
 * Runs a three-tab card activity window: a ranking tab with tiered rewards, a collection tab and a
 * flip tab, drawn into one shared main panel. Awake binds widgets, creates four hidden parking
 * nodes for grid rows, registers event handlers and runs Init, which hides ended tabs, sends the
 * rank request, picks the starting tab and draws the right side. InitPanel, the handler for the
 * rank-data event, copies the rank list, finds the player's index in it, and then rebuilds rank
 * info, reward tags, red points and panels in that order. The collection and flip sub-panels are
 * loaded on first use and kept afterwards. Update redraws the countdown label whenever its seconds
 * part changes.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class CardRankUI : ComponentBase
{
    /// <summary>
    /// Activity and tier states. GetActivityState returns NoOpen, Opening, CanOpen or NoOpening.
    /// GetTagStage returns dacheng, NodaCheng, Opened or CanOpen for a reward tier, or -1 when no
    /// case applies, and that int is passed to CardRankActivityTag.Init.
    /// </summary>
    private enum ECardRank_Stage
    {
        EType_NoOpen = 0,
        EType_Opening = 1,
        EType_CanOpen = 2,
        EType_dacheng = 3,
        EType_NodaCheng = 4,
        EType_Opened = 5,
        EType_NoOpening = 6
    }

    /// <summary>
    /// Tab indices held in nIndex, which are also the child names under TagList. The flip tab is
    /// index 0 and is addressed by the literal 0 throughout, not by EType_FanPai.
    /// </summary>
    private enum ECardRank_Type
    {
        EType_Tulu = 1,
        EType_JiBan = 2,
        EType_FanPai = 3
    }

    /// <summary>
    /// While true, GetTagStage may still grade a tier as claimable. The first tier that matches
    /// clears it, so later tiers in the same pass can reach dacheng at most. UpdateTagList(int)
    /// sets it back to true before each pass over the tiers.
    /// </summary>
    private bool flag = true;
    /// <summary>
    /// Selected tab index: 0 flip, 1 ranking, 2 collection. -1 means none chosen yet, which lets
    /// UpdateRedPoint and Init pick one.
    /// </summary>
    private int nIndex = -1;
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private GameObject m_Tag;
    private UILabel m_TimeLabel;
    private UILabel m_LeftTimeLabel;
    private UILabel m_MyInfoTips;
    private UILabel m_MyInfo;
    private UILabel m_MyRank;

    private GameObject m_TypeList;
    private UILabel m_RecommendTips;
    private UIGrid m_RecommendGrid;

    private GameObject m_TextList;

    private GameObject m_GetPathItem;

    private GameObject m_Info;
    private GameObject m_RankInfo;
    private UIScrollView m_RankScrollView;
    private UIGrid m_RankGrid;
    private GameObject m_RankTag_1;
    private GameObject m_RankTag_2;
    private GameObject m_SpriteList;

    /// <summary>
    /// Parking nodes passed to GetChild and HideChildren/HideChild for pooled rows: 01 for
    /// recommend items, 02 and 03 for rank rows, 04 for reward tags.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;
    private GameObject itemRoot03;
    private GameObject itemRoot04;

    /// <summary>
    /// Rank list from the last InitPanel or tab click, in rank order, where index 0 is first place.
    /// MyRank is the player's index in this list, or -1 when the player is absent.
    /// </summary>
    private List<WELTATRORankUnit> vCurRank = new List<WELTATRORankUnit>();
    private int MyRank = -1;
    private int nTagStage = -1;

    private UILabel m_ZheKouShopName;
    private GameObject m_ZheKouShopPanel;
    private Animator m_ZheKouAnimator;

    private GameObject m_noRankDataShowGo;

    private GameObject m_MainPanelRoot;

    private GameObject m_rankPanel;

    private GameObject m_NewIcon;

    private GameObject m_JiBanPanel;
    private GameObject m_FanPaiPanel;
    private GameObject m_ContentBg1;
    private GameObject m_ContentBg2;
    private GameObject m_RighFenGe;
    private GameObject m_FanPaiTabBtn;
    private GameObject m_FanPaiBg;
    /// <summary>
    /// Sub-panel ids already attached (6001 collection, 6002 flip). A later load result for an id
    /// in this list is recycled instead of attached.
    /// </summary>
    List<int> m_AlreadyLoadPanel = new List<int>();

    /// <summary>
    /// Set by the last UpdateTagList(int) pass when a tier graded CanOpen. It drives the ranking
    /// tab red point, so UpdateTagList(int) must run before UpdateRedPoint to give a current value.
    /// </summary>
    private bool IsCanGetRankReward;
    /// <summary>
    /// Copy of the m_MyInfo text, taken in UpdateRankInfo and shown as the score in the rank
    /// popup's own row.
    /// </summary>
    private string MyRankStr;
    private CardRankJiBanPanel m_CardRankJiBanPanel;
    private CardRankFanPaiPanel m_CardRankFanPaiPanel;
    /// <summary>
    /// Collection table rows, read when the component is constructed. UpdateRedPoint walks them to
    /// set the collection red point.
    /// </summary>
    private List<Tab_JiBanBase> JiBanBases = DataInstance<Tab_JiBanBase>.Instance.ListData;

    //牌库展示红点
    private int CanOpenIndexId = -1;
    /// <summary>
    /// Seconds part last written to m_TimeLabel. Update skips rebuilding the string until the part
    /// changes.
    /// </summary>
    private int LastSecond = -1;
    private GameObject m_TimeInfo;
    private bool m_FristEnter = true;
    private int m_FristRedIndex = -1;
    /// <summary>
    /// InitAttr must run first, because Init and the event handlers use the widgets it binds. Awake
    /// calls OnEnable itself, so the handlers are registered and Init runs as soon as the component
    /// wakes.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot03 == null)
        {
            itemRoot03 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot04 == null)
        {
            itemRoot04 = UIManager.CreateEmptyNode(gameObject);
        }
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    
    public override void OnEnable()
    {
        // Rank-data events redraw through InitPanel, red-point events through UpdateRedPoint, and
        // the flip-tab event switches tabs. Init runs on every enable, so each enable sends a
        // fresh rank request.
        CEventManager.Instance.RegisterEvent<WELTATROKaiFuPaiHangRankData>(EEventType.Event_UpdateCardRankData,
            InitPanel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateCardRankRedPoint, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CardChangeTabToFanPai, ChangeTabToFanPaiTab);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateKaiFuPaiHangRedPoint,CloseRedPoint);
        Init();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<WELTATROKaiFuPaiHangRankData>(EEventType.Event_UpdateCardRankData,
            InitPanel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateCardRankRedPoint, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CardChangeTabToFanPai, ChangeTabToFanPaiTab);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateKaiFuPaiHangRedPoint,CloseRedPoint);
    }

    private int m_lastSecond = -1;
    public DateTime NowTime;
    public override void Update()
    {
        NowTime = ServerTimeHelper.GetCurDateTime();
        if (NowTime < GameManager.gameManager.ServerCfg.CardRankActivityEndTime)
        {
            var cTime = GameManager.gameManager.ServerCfg.CardRankActivityEndTime - NowTime;
            // Shows the largest nonzero unit and every smaller one. For example, 1 day 2 h 3 min 4
            // s gives the colour prefix, then 1 Day 2 Hour 3 Minute 4 Second. With 0 days and 0
            // hours, only minutes and seconds appear, and under one minute only seconds appear.
            if (LastSecond != cTime.Seconds)
            {
                if (cTime.Days != 0)
                {
                    var str = MyStrBuilder.Get();
                    str.Append("[34BA45]");
                    str.Append(cTime.Days);
                    str.Append(Utils.Day);
                    str.Append(cTime.Hours);
                    str.Append(Utils.Hour);
                    str.Append(cTime.Minutes);
                    str.Append(Utils.Minute);
                    str.Append(cTime.Seconds);
                    str.Append(Utils.Second);
                    var strRet = str.ToString();
                    MyStrBuilder.Recycle(str);
                    m_TimeLabel.text = strRet;
                }
                else if (cTime.Hours != 0)
                {
                    var str = MyStrBuilder.Get();
                    str.Append("[34BA45]");
                    str.Append(cTime.Hours);
                    str.Append(Utils.Hour);
                    str.Append(cTime.Minutes);
                    str.Append(Utils.Minute);
                    str.Append(cTime.Seconds);
                    str.Append(Utils.Second);
                    var strRet = str.ToString();
                    MyStrBuilder.Recycle(str);
                    m_TimeLabel.text = strRet;
                }
                else if (cTime.Minutes != 0)
                {
                    var str = MyStrBuilder.Get();
                    str.Append("[34BA45]");
                    str.Append(cTime.Minutes);
                    str.Append(Utils.Minute);
                    str.Append(cTime.Seconds);
                    str.Append(Utils.Second);
                    var strRet = str.ToString();
                    MyStrBuilder.Recycle(str);
                    m_TimeLabel.text = strRet;
                }
                else
                {
                    var str = MyStrBuilder.Get();
                    str.Append("[34BA45]");
                    str.Append(cTime.Seconds);
                    str.Append(Utils.Second);
                    var strRet = str.ToString();
                    MyStrBuilder.Recycle(str);
                    m_TimeLabel.text = strRet;
                }

                LastSecond = cTime.Seconds;
            }
        }
        else
        {
            // Once the ranking end time has passed, the countdown is hidden, the heading switches
            // to the ended text and the collection panel's unlock count is disabled. This repeats
            // on every Update after the end.
            if (m_TimeLabel.gameObject.activeSelf)
            {
                m_TimeLabel.gameObject.SetActive(false);
            }
            m_LeftTimeLabel.text = StrDictionary.GetClientDictionaryString(170308);
            if (m_CardRankJiBanPanel != null)
            {
                m_CardRankJiBanPanel.DisableUnLockCountLabel();
            }
        }
    }

  

    public override void OnDestroy()
    {
        // Unregisters the four event handlers through OnDisable and clears the first-entry fields.
        base.OnDestroy();
        OnDisable();
        m_FristRedIndex = -1;
        m_FristEnter = false;
    }

    private void InitAttr()
    {
        // Widgets are bound by fixed positions in the attribute list, so the prefab's list order
        // must match these indices. Entries 7, 8 and 9 are the tab objects themselves. OnClickTag
        // parses each one's name as the tab index, and entry 9 is kept as the flip tab for
        // ChangeTabToFanPaiTab.
        AttributeList info = GetAttrList();
        List<GameObject> lstGo = info.m_lstGameObj;
        List<UILabel> lstLabel = info.m_lstLabel;
        m_ScrollView = lstGo[0].GetComponent<UIScrollView>();
        m_Grid = lstGo[1].GetComponent<UIGrid>();
        m_Tag = lstGo[2];
        m_RecommendGrid = lstGo[3].GetComponent<UIGrid>();
        m_GetPathItem = lstGo[4];
        m_RankScrollView = lstGo[5].GetComponent<UIScrollView>();
        m_RankGrid = lstGo[6].GetComponent<UIGrid>();
        m_noRankDataShowGo = lstGo[10];
        m_Info = lstGo[11];
        m_rankPanel = lstGo[12];
        m_NewIcon = lstGo[13];
        m_MainPanelRoot = lstGo[14];
        m_ContentBg1 = lstGo[15];
        m_ContentBg2 = lstGo[16];
        m_RighFenGe = lstGo[17];
        m_FanPaiBg = lstGo[18];
        m_TimeInfo = lstGo[19];
        m_TimeLabel = lstLabel[0];
        m_LeftTimeLabel = lstLabel[1];
        m_MyInfo = lstLabel[2];
        m_MyRank = lstLabel[3];
        m_RecommendTips = lstLabel[4];
        List<UIButton> lstButton = info.m_lstUIButton;
        lstButton[0].onClick.Add(new EventDelegate(CloseRank));
        lstButton[1].onClick.Add(new EventDelegate(OnClickClose));
        lstButton[2].onClick.Add(new EventDelegate(OnClickHelp));
        lstButton[3].onClick.Add(new EventDelegate(ShowRank));
        lstButton[4].onClick.Add(new EventDelegate(OnClickTag, lstGo[7]));
        lstButton[5].onClick.Add(new EventDelegate(OnClickTag, lstGo[8]));
        lstButton[6].onClick.Add(new EventDelegate(OnClickTag, lstGo[9]));
        m_FanPaiTabBtn = lstGo[9];
        // The remaining nodes are found by path. If a node is renamed, Find returns null and the
        // .gameObject access throws.
        m_TypeList = transform.Find("TagList").gameObject;
        m_TextList = transform.Find("MainPanel/RankPanel/TextureList").gameObject;
        m_RankInfo = transform.Find("MainPanel/RankPanel/RankInfo").gameObject;
        m_RankTag_1 = transform.Find("MainPanel/RankPanel/RankInfo/RankTag_1").gameObject;
        m_RankTag_2 = transform.Find("MainPanel/RankPanel/RankInfo/RankTag_2").gameObject;
        m_SpriteList = transform.Find("MainPanel/RankPanel/RecommendInfo/Grid").gameObject;
        UIManager.SetLabel(m_LeftTimeLabel, StrDictionary.GetClientDictionaryString(171017));
    }

    public void Init()
    {
        // The parameterless UpdateTagList hides ended tabs first, because UpdateRedPoint(true)
        // only auto-selects tabs that are still active. The rank list itself is filled only when
        // InitPanel runs on the rank-data event.
        UpdateTagList();
        //请求天命活动的数据
        CG_GetCardRank vMsg = new CG_GetCardRank();
        NetworkSystem.Instance.SendMessage(vMsg);
        // IsCanGetRankReward still holds the previous pass's value here (false on first open),
        // since the reward list is rebuilt below. With nIndex at -1, UpdateRedPoint may choose the
        // starting tab. A cached UI index then overrides that choice, and the ranking tab is the
        // fallback.
        UpdateRedPoint(true);

        if (UIManager.GetCacheUIInfo() != -1)//刷新的时候处理
        {
            nIndex = UIManager.GetCacheUIInfo();
        }

        if (nIndex == -1)
        {
            nIndex = (int)ECardRank_Type.EType_Tulu;
        }

        // Grades tiers with whatever vCurRank holds now. On first open the list is empty, so
        // MyRank is -1 and no tier is claimable.
        UpdateTagList(-1);
        UpdateRightList();
        //计算推荐序列
        UpdateRecommend();
    }

    /// <summary>
    /// Hides each of the three tabs, found by child names 0 to 2, whose activity has reached
    /// NoOpening. Overload resolution sends UpdateTagList() here and UpdateTagList(-1) to the
    /// reward-list builder.
    /// </summary>
    private void UpdateTagList()
    {
        //屏蔽掉已结束的活动页签
        for (int i = 0; i < 3; i++)
        {
            var IsHide = GetActivityState(i) == (int)ECardRank_Stage.EType_NoOpening;//活动结束了需要特殊判断
            m_TypeList.transform.Find(i.ToString()).gameObject.SetActive(!IsHide);
        }
    }

    //类似 天命/集班/翻牌
    public int GetActivityState(int index)
    {
        // Tabs 0 and 2 share the collection start and end times: NoOpen before the start, Opening
        // in [start, end), and NoOpening from the end on. Tab 1 has three cut-offs: Opening in
        // [start, end), CanOpen in [end, continue) while rewards can be claimed, and NoOpening
        // from the continue time on. Any other index gives NoOpen. The call also overwrites the
        // public NowTime field.
        NowTime = ServerTimeHelper.GetCurDateTime();
        switch (index)
        {
            case 0: //翻牌活动
                if (NowTime >=
                    GameManager.gameManager.ServerCfg.CardJiBanActivityEndTime)
                {
                    return (int)ECardRank_Stage.EType_NoOpening;
                }
                else if (NowTime >=
                    GameManager.gameManager.ServerCfg.CardJiBanActivityStartTime &&
                    NowTime < GameManager.gameManager.ServerCfg.CardJiBanActivityEndTime)
                {
                    return (int)ECardRank_Stage.EType_Opening;
                }
                else
                {
                    return (int)ECardRank_Stage.EType_NoOpen;
                }
            case 1://天命活动
                // This test runs first, so any time at or past the continue time is NoOpening even
                // if the other windows would also match.
                if (NowTime >=
                    GameManager.gameManager.ServerCfg.CardRankActivityContinueTime)
                {
                    return (int)ECardRank_Stage.EType_NoOpening;
                }
                else if (NowTime >=
                    GameManager.gameManager.ServerCfg.CardRankActivityStartTime &&
                    NowTime < GameManager.gameManager.ServerCfg.CardRankActivityEndTime)
                {
                    return (int)ECardRank_Stage.EType_Opening;
                }
                else if (NowTime >=
                        GameManager.gameManager.ServerCfg.CardRankActivityEndTime &&
                        NowTime < GameManager.gameManager.ServerCfg.CardRankActivityContinueTime)
                {
                    return (int)ECardRank_Stage.EType_CanOpen; // 排行榜活动，返回可开启
                }
                else
                {
                    return (int) ECardRank_Stage.EType_NoOpen;
                }
            case 2://集班
                if (NowTime >=
                    GameManager.gameManager.ServerCfg.CardJiBanActivityEndTime)
                {
                    return (int)ECardRank_Stage.EType_NoOpening;
                }
                else if (NowTime >=
                    GameManager.gameManager.ServerCfg.CardJiBanActivityStartTime &&
                    NowTime < GameManager.gameManager.ServerCfg.CardJiBanActivityEndTime)
                {
                    return (int)ECardRank_Stage.EType_Opening;
                }
                else
                {
                    return (int) ECardRank_Stage.EType_NoOpen;
                }
        }
        return (int) ECardRank_Stage.EType_NoOpen;
    }

    /// <summary>
    /// 状态机 用来获得展示页签左侧icon状态
    /// </summary>
    /// <param name="vTab">表项</param>
    /// <param name="IsUpdateIndex"></param>
    /// <returns>可缺点未开始，已完成。返回对应值</returns>
    public int GetTagStage(Tab_CardRankRewardBase vTab, bool IsUpdateIndex = true)
    {
        // Tiers are graded only in the ranking claim window (CanOpen). Before the activity starts
        // the result is NodaCheng, and during Opening or NoOpening the untouched -1 is returned.
        // The last digit of the tier ID picks the rule: 0 first place, 1 places 2 to 5, 2 places 6
        // to 20, 3 and 4 any place against GoalList[0] or GoalList[1]. Any other digit gives -1.
        int nActState = GetActivityState((int)ECardRank_Type.EType_Tulu);
        int nRet = -1;
        if (nActState == (int)ECardRank_Stage.EType_NoOpen)
        {
            return (int)ECardRank_Stage.EType_NodaCheng;
        }
        else if (nActState == (int)ECardRank_Stage.EType_CanOpen)//南3规则-领取六大奖，可以查看领取领取情况，目前还是 天命面板
        {
            if (MyRank == -1)
            {
                return (int)ECardRank_Stage.EType_NodaCheng;
            }

            // level is the player's score from the rank list. MyRank indexes vCurRank safely only
            // because InitPanel sets both from the same data.
            var level = vCurRank[MyRank].IntParam1;
            switch (vTab.ID % 10)//这里有个不同  根据ID 直接判断掉了，这代码写的有些迷
            {
                    //第一名
                    case 0:
                    // While flag is set, a tier the player meets becomes Opened when CardRankStatu
                    // is 1, or CanOpen otherwise, and clears flag. Example: MyRank 2, score 100,
                    // tiers ending in 0, 1, 2 with goals 0, 50, 30. Tier 0 fails because the
                    // player is not first, so it stays NodaCheng and flag stays set. Tier 1
                    // matches and clears flag. Tier 2 then gets dacheng.
                    if (flag == true)
                    {
                        if (MyRank == 0 && level >= vTab.GoalList[0])
                        {
                            if (GameManager.gameManager.PlayerDataPool.CardGameData.CardRankStatu == 1)
                            {
                                nRet = (int)ECardRank_Stage.EType_Opened;
                            }
                            else
                            {
                                nRet = (int)ECardRank_Stage.EType_CanOpen;
                            }

                            flag = false;
                        }
                        else
                        {
                            nRet = (int)ECardRank_Stage.EType_NodaCheng;
                        }
                    }
                    else
                    {
                        // After a claimable tier has been found, first place (MyRank 0) breaks out
                        // and returns -1. Any other place returns NodaCheng.
                        if (MyRank <= 0)
                            break;
                        nRet = (int)ECardRank_Stage.EType_NodaCheng;
                    }

                    break;
                case 1:
                    //前五
                    if (flag == true)
                    {
                        if (MyRank >= 1 && MyRank < 5 && level >= vTab.GoalList[0])
                        {
                            
                            if (GameManager.gameManager.PlayerDataPool.CardGameData.CardRankStatu == 1)
                            {
                                nRet = (int)ECardRank_Stage.EType_Opened;
                            }
                            else
                            {
                                nRet = (int)ECardRank_Stage.EType_CanOpen;
                            }

                            flag = false;
                        }
                        else
                        {
                            nRet = (int)ECardRank_Stage.EType_NodaCheng;
                        }
                    }
                    else
                    {
                        // With flag already cleared, a tier the player still meets is shown as
                        // dacheng, and one not met as NodaCheng.
                        if (MyRank >= 5 || level < vTab.GoalList[0])
                        {
                            nRet = (int)ECardRank_Stage.EType_NodaCheng;
                        }
                        else
                        {
                            nRet = (int)ECardRank_Stage.EType_dacheng;
                        }
                    }

                    break;
                case 2:
                    //前20
                    if (flag == true)
                    {
                        if (MyRank >= 5 && MyRank < 20 && level >= vTab.GoalList[0])
                        {
                            
                            if (GameManager.gameManager.PlayerDataPool.CardGameData.CardRankStatu == 1)
                            {
                                nRet = (int)ECardRank_Stage.EType_Opened;
                            }
                            else
                            {
                                nRet = (int)ECardRank_Stage.EType_CanOpen;
                            }
                            flag = false;
                        }
                        else
                        {
                            nRet = (int)ECardRank_Stage.EType_NodaCheng;
                        }
                    }
                    else
                    {
                        if (MyRank >= 20 || level < vTab.GoalList[0])
                        {
                            nRet = (int)ECardRank_Stage.EType_NodaCheng;
                        }
                        else
                        {
                            nRet = (int)ECardRank_Stage.EType_dacheng;
                        }
                    }

                    break;
                case 3:
                    //50非前20
                    if (flag == true)
                    {
                        if (level >= vTab.GoalList[0])
                        {
                            
                            if (GameManager.gameManager.PlayerDataPool.CardGameData.CardRankStatu == 1)
                            {
                                nRet = (int)ECardRank_Stage.EType_Opened;
                            }
                            else
                            {
                                nRet = (int)ECardRank_Stage.EType_CanOpen;
                            }
                            flag = false;
                        }
                        else
                        {
                            nRet = (int)ECardRank_Stage.EType_NodaCheng;
                        }
                    }
                    else
                    {
                        if (level < vTab.GoalList[0])
                        {
                            nRet = (int)ECardRank_Stage.EType_NodaCheng;
                        }
                        else
                        {
                            nRet = (int)ECardRank_Stage.EType_dacheng;
                        }
                    }

                    break;
                case 4:
                    //非前20
                    if (flag == true)
                    {
                        // This tier compares against GoalList[1], so its GoalList needs at least
                        // two entries.
                        if (level >= vTab.GoalList[1])
                        {
                            
                            if (GameManager.gameManager.PlayerDataPool.CardGameData.CardRankStatu == 1)
                            {
                                nRet = (int)ECardRank_Stage.EType_Opened;
                            }
                            else
                            {
                                nRet = (int)ECardRank_Stage.EType_CanOpen;
                            }
                            flag = false;
                        }
                        else
                        {
                            nRet = (int)ECardRank_Stage.EType_NodaCheng;
                        }
                    }
                    else
                    {
                        if (level < vTab.GoalList[1])
                        {
                            nRet = (int)ECardRank_Stage.EType_NodaCheng;
                        }
                        else
                        {
                            nRet = (int)ECardRank_Stage.EType_dacheng;
                        }
                    }

                    break;
            }
        }

        return nRet;
    }

    //更新左侧奖励列表
    public void UpdateTagList(int Stage = -1)
    {
        // Rebuilds the left reward tags from Tab_KaiFuPaiHang entry 11. If that entry is missing,
        // the method returns after the grid has been emptied and IsCanGetRankReward cleared.
        IsCanGetRankReward = false;
        m_Grid.HideChildren(itemRoot04);
        List<Tab_CardRankRewardBase> vRet = new List<Tab_CardRankRewardBase>();
        Tab_CardRankRewardBase vmycanqu = null;
        var vBase = DataInstance<Tab_KaiFuPaiHang>.Instance.GetDataById(11);
        if (vBase == null)
        {
            return;
        }

        flag = true;
        // First pass: IDs of -1 are skipped. A tier graded CanOpen is held aside, and there is at
        // most one per pass because the first match clears flag. Every other tier keeps its config
        // order.
        for (int i = 0; i < vBase.TypeList.Count; i++)
        {
            if (vBase.TypeList[i] != -1) //配置读出来的时候已经是模糊排序了
            {
                var _vTab = DataInstance<Tab_CardRankRewardBase>.Instance.GetDataById(vBase.TypeList[i]);
                // flag is reset before this pass, so the claimable tier found here does not
                // depend on the last draw.
                if (GetTagStage(_vTab, false) == (int)ECardRank_Stage.EType_CanOpen)
                {
                    vmycanqu = _vTab;
                }
                else
                {
                    vRet.Add(_vTab); //这个计算的分堆，轮到可领取的一堆就计算出可领取的，然后没跳出循环所以会将所有计算完集合
                }
            }
        }

        // The claimable tier is moved to the top of the list.
        if (vmycanqu != null)
            vRet.Insert(0, vmycanqu);

        //11-16 需求变化 没有看到任意一个可领取的区间全部可领取的表现，现在直接合并在一起  配置的时候就判断活动结束状态，能否领取总奖励，然后这里不做顺序修改
        flag = true;
        // Second pass: tiers are regraded in the new order after flag is reset. The claimable
        // tier, now first, is graded while flag is set and so keeps CanOpen. Tiers that came
        // before it in the first pass are now graded with flag cleared and may turn from NodaCheng
        // into dacheng.
        for (int i = 0; i < vRet.Count; i++)
        {
            var vTab = vRet[i];
            var curStage = GetTagStage(vTab, false);
            if (curStage == (int)ECardRank_Stage.EType_CanOpen)
            {
                IsCanGetRankReward = true;
            }

            // GetChild supplies a row for the grid from itemRoot04, with m_Tag as the template,
            // and Init passes it the regraded stage.
            var go = m_Grid.gameObject.GetChild(itemRoot04, m_Tag);
            this.CheckAndAddComp<CardRankActivityTag>(go, true, null).Init(vTab, curStage);
        }

        // Reposition lays out the new children, and ResetPosition scrolls the list back to its
        // start.
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }

    //更新右侧详情显示
    public void UpdateRightList()
    {
        // Tab children must be named by their index, from 0 to childCount - 1, and nIndex must be
        // one of those names. Otherwise Find returns null and the call throws.
        for (int i = 0; i < m_TypeList.transform.childCount; i++)
        {
            m_TypeList.transform.Find(i.ToString() + "/ActiveBg").gameObject.SetActive(false);
            m_TypeList.transform.Find(i.ToString() + "/Bg").gameObject.SetActive(true);
        }

        m_TypeList.transform.Find(nIndex.ToString() + "/ActiveBg").gameObject.SetActive(true);
        m_TypeList.transform.Find(nIndex.ToString() + "/Bg").gameObject.SetActive(false);

    
        // Ranking shows the rank panel and text list, collection shows the second background and
        // its sub-panel, and flip shows the flip background and its sub-panel. The flip panel is
        // hidden with ResetPosition(false) and the collection panel with SetActive(false). Each
        // step is skipped while its sub-panel is still unloaded.
        switch (nIndex)
        {
            case (int)ECardRank_Type.EType_Tulu: //天命
            {
                m_rankPanel.SetActive(true);
                m_TextList.SetActive(true);
                m_ContentBg1.SetActive(true);
                m_ContentBg2.SetActive(false);
                m_RighFenGe.SetActive(true);
                m_FanPaiBg.SetActive(false);
                m_TimeInfo.SetActive(false);
                if (m_CardRankJiBanPanel != null)
                {
                    m_CardRankJiBanPanel.gameObject.SetActive(false);
                }
                if (m_CardRankFanPaiPanel != null)
                {
                    m_CardRankFanPaiPanel.ResetPosition(false);
                }
                m_rankPanel.SetActive(true);
                break;
            }

            case (int)ECardRank_Type.EType_JiBan:
            {
                m_rankPanel.SetActive(false);
                m_TextList.SetActive(false);
                m_ContentBg1.SetActive(false);
                m_ContentBg2.SetActive(true);
                m_FanPaiBg.SetActive(false);
                m_RighFenGe.SetActive(false);
                m_TimeInfo.SetActive(false);
                if (m_CardRankFanPaiPanel != null)
                {
                    m_CardRankFanPaiPanel.ResetPosition(false);
                }
                ShowJiabanPanel();
                break;
            }
            case 0: //翻牌
            {
                m_TextList.SetActive(false);
                m_rankPanel.SetActive(false);
                m_ContentBg1.SetActive(false);
                m_RighFenGe.SetActive(false);
                m_ContentBg2.SetActive(false);
                m_FanPaiBg.SetActive(true);
                m_TimeInfo.SetActive(false);
                if (m_CardRankJiBanPanel != null)
                {
                    m_CardRankJiBanPanel.gameObject.SetActive(false);
                }
                ShowFanPaiPanel();
                break;
            }
        }
    }

    /// <summary>
    /// Recomputes all three tab red points from scratch. When isInit is true and nIndex is still
    /// -1, the first red point found also picks the starting tab, in the order ranking, collection,
    /// flip. The collection and flip tabs are picked only if their tab object is active.
    /// </summary>
    public void UpdateRedPoint(bool isInit = false)
    {
        //先把所有的红点灭掉
        for (int i = 0; i < 3; i++)
        {
            m_TypeList.transform.Find(i.ToString() + "/RedPoint").gameObject.SetActive(false);
        }

        //天命红点
        m_TypeList.transform.Find(((int)ECardRank_Type.EType_Tulu).ToString() + "/RedPoint").gameObject
            .SetActive(IsCanGetRankReward);
        //优先置顶有红点的活动//红点规则，默认置顶天命，无天明置顶集班，无天命集班置顶翻牌活动
        if (nIndex == -1 && IsCanGetRankReward&&isInit)
        {
            nIndex = (int)ECardRank_Type.EType_Tulu;
        }

        // A collection entry at level 0 lights the red point when every card in its CardIDList,
        // ignoring -1, has a nonzero level. For example, cards 5 and -1 qualify with card 5 at
        // level 2, but cards 5 and 6 do not if card 6 is at level 0. Entries with a nonzero level
        // are counted as finished.
        var jibanFinishCount = 0;
        for (int i = 0; i < JiBanBases.Count; i++)
        {
            if (GameManager.gameManager.PlayerDataPool.CardGameData.GetJiBanLevel(JiBanBases[i].ID) == 0)
            {
                var isCardLevelEnough = true;
                for (int j = 0; j < JiBanBases[i].CardIDList.Count; j++)
                {
                    if (JiBanBases[i].CardIDList[j] != -1)
                    {
                        var cardlevel =  GameManager.gameManager.PlayerDataPool.CardGameData
                            .GetCardLevel(JiBanBases[i].CardIDList[j]);
                        if (cardlevel == 0 )
                        {
                            isCardLevelEnough = false;
                        }
                    }
                }

                if (isCardLevelEnough)
                {
                    if (nIndex == -1 && m_TypeList.transform.Find(((int) ECardRank_Type.EType_JiBan).ToString()).gameObject.activeSelf &&isInit)
                    {
                        nIndex = (int)ECardRank_Type.EType_JiBan;
                    }
                    m_TypeList.transform.Find(((int)ECardRank_Type.EType_JiBan).ToString() + "/RedPoint").gameObject.SetActive(true);
                }
            }
            else
            {
                jibanFinishCount++;
            }
        }
        // An activation reward not yet claimed lights the collection red point once the finished
        // count reaches its ActivateLimitNum. With 3 finished entries, a reward limited to 3
        // lights it and one limited to 4 does not.
        List<int> m_AlreadyGetRewardList = new List<int>(GameManager.gameManager.PlayerDataPool.CardGameData.m_AlreadyGetRewardList);
        List<Tab_CardJiBanActivateReward> cardbaseList = DataInstance<Tab_CardJiBanActivateReward>.Instance.ListData;
        for (var i = 0; i < cardbaseList.Count; i++)
        {
            if (!m_AlreadyGetRewardList.Contains(cardbaseList[i].Id)&&jibanFinishCount >= cardbaseList[i].ActivateLimitNum)
            {
                if (nIndex == -1 && m_TypeList.transform.Find(((int) ECardRank_Type.EType_JiBan).ToString()).gameObject.activeSelf&&isInit)
                {
                    nIndex = (int) ECardRank_Type.EType_JiBan;
                }

                m_TypeList.transform.Find(((int) ECardRank_Type.EType_JiBan).ToString() + "/RedPoint").gameObject
                    .SetActive(true);
            }
        }

        //翻牌红点
        var m_TopActive_Scriptale = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyVitatly) % 1000;
        // The flip tab compares the EMD_DailyVitatly mission value modulo 1000 (12085 gives 85)
        // with each entry's ActiveLimit. Entry i lights the red point when it is reached and
        // curAlreadyOpenCardList[i] is 0, so that list needs at least as many entries as
        // cardFlopBases.
        curAlreadyOpenCardList = GameManager.gameManager.PlayerDataPool.CardGameData.m_CardFlopRewardIdList;
        for (int i = 0; i < cardFlopBases.Count; i++)
        {
            if (m_TopActive_Scriptale >= cardFlopBases[i].ActiveLimit && curAlreadyOpenCardList[i] == 0)
            {
                if (nIndex == -1 && m_TypeList.transform.Find("0").gameObject.activeSelf &&isInit)
                {
                    nIndex = 0;
                }

                m_TypeList.transform.Find("0/RedPoint").gameObject
                    .SetActive(true);
            }
        }
    }

    public void OnClickHelp()
    {
        // Picks the help text and title by the current tab. Any other nIndex opens the box with
        // empty strings.
        string text = "";
        string title = "";
        switch (nIndex)
        {
            case (int)ECardRank_Type.EType_Tulu:
            {
                text = StrDictionary.GetClientDictionaryString(170302);
                title = StrDictionary.GetClientDictionaryString(170303);
                break;
            }

            case (int)ECardRank_Type.EType_JiBan:
            {
                text = StrDictionary.GetClientDictionaryString(170306);
                title = StrDictionary.GetClientDictionaryString(170307);
                break;
            }

            case 0: //翻牌
            {
                text = StrDictionary.GetClientDictionaryString(170304);
                title = StrDictionary.GetClientDictionaryString(170305);
                break;
            }
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        HelpTipsUI.OpenWaitBox(title, text, NGUIText.Alignment.Left);
    }

    public void CloseRank()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        m_RankInfo.SetActive(false);
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(516);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        GameManager.gameManager.PlayerDataPool.CurKaiFuPaiHangIndex = -1;
    }

    public void CloseRedPoint(int nCurIndex)
    {
    }

    //点击标签栏
    public void OnClickTag(GameObject go)
    {
        // The clicked tab's name is parsed as the new nIndex, so int.Parse throws FormatException
        // on a non-numeric name. The ranking tab redraws from the rank data held in PlayerDataPool
        // without waiting for an event. UpdateRightList then applies the highlight and panel
        // visibility.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        nIndex = int.Parse(go.name);
        switch (nIndex)
        {
            case (int)ECardRank_Type.EType_Tulu:
            {
                InitPanel(GameManager.gameManager.PlayerDataPool.GetCardRank());
                break;
            }
            case (int) ECardRank_Type.EType_JiBan:
            {
                ShowJiabanPanel();
                break;
            }
            case 0: //翻牌
            {
                ShowFanPaiPanel();
                break;
            }
        }

        UpdateRightList();
    }
    //这个协议回来表示活动还开着
    public void InitPanel(WELTATROKaiFuPaiHangRankData vRank)
    {
        // MyRank must be found before UpdateRankInfo and the tier grading read it.
        // UpdateTagList(-1) must set IsCanGetRankReward before UpdateRedPoint reads it.
        // UpdateRedPoint runs with isInit false here, so a rank update never changes the selected
        // tab.
        ProcessInit(gameObject);
        vCurRank.Clear();
        vCurRank.AddRange(vRank.RankList);
        MyRank = GetMyRank();
        UpdateRankInfo();
        UpdateTagList();
        UpdateTagList(-1);
        UpdateRedPoint();
        UpdateRightList();
    }

    public int GetMyRank()
    {
        // Searches the list in order for the main player's GUID and returns the first matching
        // index (0 is first place), or -1 when the player is not listed.
        int rank = -1;
        for (int i = 0; i < vCurRank.Count; i++)
        {
            if (vCurRank[i].Guid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
            {
                rank = i;
                break;
            }
        }
        return rank;
    }

    public void UpdateRankInfo()
    {
        // The rank text has three cases: not listed, index 50 or beyond, or a one-based place
        // (MyRank 0 shows as 1). The score in m_MyInfo is refreshed only on the ranking tab, but
        // MyRankStr always copies the label, so on other tabs it keeps the last written text.
        if (MyRank == -1)
        {
            m_MyRank.text = StrDictionary.GetClientDictionaryString(1669184);
        }else if (MyRank >= 50)
        {
            m_MyRank.text = StrDictionary.GetClientDictionaryString(1669185);
        }
        else
        {
            m_MyRank.text = StrDictionary.GetClientDictionaryString(1669186,MyRank+1);
        }
        if (nIndex == (int) ECardRank_Type.EType_Tulu)
        {
            if (MyRank == -1)
            {
                m_MyInfo.text = StrDictionary.GetClientDictionaryString(1669184);
            }
            else
            {
                m_MyInfo.text = vCurRank[MyRank].IntParam1.ToString();
            }
          
        }
        MyRankStr = m_MyInfo.text;
        m_Info.SetActive(true);
    }

    //更新推荐序列
    public void UpdateRecommend()
    {
        // Recommend entries map by position to sprites named 1 to 4, so entry i shows sprite i +
        // 1, and only the first four positions have a sprite. An ID missing from Tab_GetPathBase
        // ends the method early, which leaves later entries undrawn and skips the grid reposition.
        var vTab = DataInstance<Tab_KaiFuPaiHang>.Instance.GetDataById(11);
        if (vTab != null)
        {
            m_RecommendGrid.HideChildren(itemRoot01);
            m_RecommendTips.text = vTab.RecommendName;
            for (var i = 1; i <= 4; ++i)
            {
                m_SpriteList.transform.Find(i.ToString()).gameObject.SetActive(false);
            }

            for (int i = 0; i < vTab.RecommendList.Count; i++)
            {
                if (vTab.RecommendList[i] >= 0)
                {
                    var getPathTab = DataInstance<Tab_GetPathBase>.Instance.GetDataById(vTab.RecommendList[i]);
                    if (getPathTab == null)
                    {
                        return;
                    }

                    m_SpriteList.transform.Find((i + 1).ToString()).gameObject.SetActive(true);
                    var go = m_RecommendGrid.gameObject.GetChild(itemRoot01, m_GetPathItem);
                    this.CheckAndAddComp<GetPathItem>(go, true, null).InitItem(getPathTab, vTab.ItemId);
                }
            }

            m_RecommendGrid.Reposition();
        }
    }

    //点击排行板
    public void ShowRank()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        // Parks every existing row. Badges and backgrounds are cleared first, then rows named
        // itemRoot02 go under itemRoot02 and all others under itemRoot03.
        var vList = m_RankGrid.GetChildList();
        for (int i = 0; i < vList.Count; i++)
        {
            vList[i].Find("Num1").gameObject.SetActive(false);
            vList[i].Find("Num2").gameObject.SetActive(false);
            vList[i].Find("Num3").gameObject.SetActive(false);
            vList[i].Find("BG1").gameObject.SetActive(false);
            vList[i].Find("BG2").gameObject.SetActive(false);
            if (vList[i].name == "itemRoot02")
            {
                NGUITools.HideChild(itemRoot02, vList[i].gameObject);
            }
            else
            {
                NGUITools.HideChild(itemRoot03, vList[i].gameObject);
            }
        }

        if (vCurRank.Count > 0)
        {
            m_noRankDataShowGo.SetActive(false);
        }
        else
        {
            m_noRankDataShowGo.SetActive(true);
        }

        var vOffset = 0;
        // When the last entry is the main player, it is left out of the list, because the player's
        // own row is drawn in the MyRank block below. For example, 11 entries with the player last
        // draw 10 rows.
        if (vCurRank.Count !=0 && vCurRank[vCurRank.Count - 1].Guid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
        {
            vOffset = 1;
        }

        for (int i = 0; i < vCurRank.Count-vOffset; i++)
        {
            var go = m_RankGrid.gameObject.GetChild(itemRoot03, m_RankTag_1);
            go.transform.Find("Id").GetComponent<UILabel>().text = (i + 1).ToString();
            go.transform.Find("Name").GetComponent<UILabel>().text = vCurRank[i].StrParam1;

            // Places 1 to 3 get their badge. From place 4 on, rows alternate backgrounds by index
            // parity: index 3 (place 4) takes BG1 and index 4 (place 5) takes BG2.
            if (i + 1 == 1)
            {
                go.transform.Find("Num1").gameObject.SetActive(true);
            }
            else if (i + 1 == 2)
            {
                go.transform.Find("Num2").gameObject.SetActive(true);
            }
            else if (i + 1 == 3)
            {
                go.transform.Find("Num3").gameObject.SetActive(true);
            }
            else if (i % 2 == 1)
            {
                go.transform.Find("BG1").gameObject.SetActive(true);
            }
            else
            {
                go.transform.Find("BG2").gameObject.SetActive(true);
            }

            if (nIndex == (int) ECardRank_Type.EType_Tulu)
            {
                go.transform.Find("Lvl").GetComponent<UILabel>().text = vCurRank[i].IntParam1.ToString();
            }

            go.SetActive(true);
        }

        m_RankInfo.transform.Find("1").gameObject.SetActive(true);
        m_RankInfo.transform.Find("2").gameObject.SetActive(false);
        if (nIndex == (int) ECardRank_Type.EType_Tulu)
        {
            m_RankInfo.transform.Find("1/Lvl").GetComponent<UILabel>().text =
                StrDictionary.GetClientDictionaryString(171015);
        }

        m_RankInfo.transform.Find("MyRank/1/Num1").gameObject.SetActive(false);
        m_RankInfo.transform.Find("MyRank/1/Num2").gameObject.SetActive(false);
        m_RankInfo.transform.Find("MyRank/1/Num3").gameObject.SetActive(false);
        m_RankInfo.transform.Find("MyRank/2/Num1").gameObject.SetActive(false);
        m_RankInfo.transform.Find("MyRank/2/Num2").gameObject.SetActive(false);
        m_RankInfo.transform.Find("MyRank/2/Num3").gameObject.SetActive(false);
        // An unlisted player or one at index 50 or beyond gets a fixed text in Label1. Otherwise
        // Label1 shows the one-based place, and places 1 to 3 also get their badge, so MyRank 1
        // enables Num2. Both branches show block 1 and hide block 2.
        if (MyRank == -1||MyRank>=50)
        {
            m_RankInfo.transform.Find("MyRank/1").gameObject.SetActive(true);
            m_RankInfo.transform.Find("MyRank/2").gameObject.SetActive(false);
            m_RankInfo.transform.Find("MyRank/1/Label1").GetComponent<UILabel>().text =
                StrDictionary.GetClientDictionaryString(1662375);
            m_RankInfo.transform.Find("MyRank/1/Name").GetComponent<UILabel>().text =
                Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
            m_RankInfo.transform.Find("MyRank/1/Rank").GetComponent<UILabel>().text = MyRankStr;
        }
        else
        {
            m_RankInfo.transform.Find("MyRank/1").gameObject.SetActive(true);
            m_RankInfo.transform.Find("MyRank/2").gameObject.SetActive(false);
            if (MyRank < 3)
            {
                m_RankInfo.transform.Find("MyRank/1/Num" + (MyRank + 1)).gameObject.SetActive(true);
            }

            m_RankInfo.transform.Find("MyRank/1/Label1").GetComponent<UILabel>().text = (MyRank + 1).ToString();
            m_RankInfo.transform.Find("MyRank/1/Name").GetComponent<UILabel>().text =
                Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
            m_RankInfo.transform.Find("MyRank/1/Rank").GetComponent<UILabel>().text = MyRankStr;
        }

        m_RankInfo.SetActive(true);
        m_RankGrid.Reposition();
        m_RankScrollView.ResetPosition();
    }

    /// <summary>
    /// Flip table rows, read at construction. UpdateRedPoint pairs entry i with
    /// curAlreadyOpenCardList[i].
    /// </summary>
    private List<Tab_CardFlopBase> cardFlopBases = DataInstance<Tab_CardFlopBase>.Instance.ListData;
    /// <summary>
    /// Reassigned from CardGameData on each UpdateRedPoint. A zero at position i lets flip entry i
    /// light the red point.
    /// </summary>
    private List<int> curAlreadyOpenCardList;
    private void ShowJiabanPanel()
    {
        // Until the first load's callback sets m_CardRankJiBanPanel, each call requests another
        // load of 6001. OnLoadJiBanOverBackCall attaches only the first result.
        if (m_CardRankJiBanPanel==null)
        {
            UIManager.LoadUISubPanel(6001, OnLoadJiBanOverBackCall);
        }
        else
        {
            m_CardRankJiBanPanel.gameObject.SetActive(true);
        }
    }
    private void OnLoadJiBanOverBackCall(GameObject resItem, object param1)
    {
        // A result is recycled when panel 6001 is already attached or the main root is gone.
        // Otherwise it is parented under the main root with an identity local transform, and
        // hidden again if another tab was selected while it loaded.
        if (m_AlreadyLoadPanel.Contains(6001) || m_MainPanelRoot == null)
        {
            GameManager.gameManager.ABManager.Recycle(resItem);
        }
        else
        {
            m_AlreadyLoadPanel.Add(6001);
            m_JiBanPanel = resItem;
            Transform vParent = m_JiBanPanel.transform;
            vParent.parent = m_MainPanelRoot.transform;
            vParent.localPosition = Vector3.zero;
            vParent.localScale = Vector3.one;
            vParent.localRotation = Quaternion.identity;
            m_JiBanPanel.SetActive(true);
            m_CardRankJiBanPanel = this.CheckAndAddComp<CardRankJiBanPanel>(m_JiBanPanel, true, null);
            if (nIndex != (int) ECardRank_Type.EType_JiBan)
            {
                m_CardRankJiBanPanel.gameObject.SetActive(false);
            }
        }
    }

    private void ShowFanPaiPanel()
    {
        // Lazy load for sub-panel 6002. Once loaded, the panel is shown with ResetPosition(true)
        // rather than SetActive.
        if (m_CardRankFanPaiPanel==null)
        {
            UIManager.LoadUISubPanel(6002, OnLoadFanPaiOverBackCall);
        }
        else
        {
            m_CardRankFanPaiPanel.ResetPosition(true);
        }
    }
    
    /// <summary>
    /// Handler for Event_CardChangeTabToFanPai. It behaves as a click on the flip tab object, so
    /// that object's name sets nIndex.
    /// </summary>
    private void ChangeTabToFanPaiTab()
    {
        OnClickTag(m_FanPaiTabBtn);
    }

    private void OnLoadFanPaiOverBackCall(GameObject resItem, object param1)
    {
        // Uses the same guard as the collection callback. The flip panel is placed at local offset
        // (100, 15, 0) and hidden with ResetPosition(false) when a tab other than 0 is selected.
        if (m_AlreadyLoadPanel.Contains(6002) || m_MainPanelRoot == null)
        {
            GameManager.gameManager.ABManager.Recycle(resItem);
        }
        else
        {
            m_AlreadyLoadPanel.Add(6002);
            m_FanPaiPanel = resItem;
            Transform vParent = m_FanPaiPanel.transform;
            vParent.parent = m_MainPanelRoot.transform;
            vParent.localPosition = new Vector3(100,15,0);
            vParent.localScale = Vector3.one;
            vParent.localRotation = Quaternion.identity;
            m_FanPaiPanel.SetActive(true);
            m_CardRankFanPaiPanel = this.CheckAndAddComp<CardRankFanPaiPanel>(m_FanPaiPanel, true, null);
            if (nIndex != 0)
            {
                m_CardRankFanPaiPanel.ResetPosition(false);
            }
        }
    }
}
