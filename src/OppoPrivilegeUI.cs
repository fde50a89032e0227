/*
 * Drives a rewards panel with three claimable rewards (a daily launch reward, a weekly VIP reward
 * and a seven-day sign-in) plus a button that opens the game center. Awake binds the prefab's
 * widgets and fills the launch and sign-in grids from Tab_OppoReward and Tab_BagTreasure rows. It
 * then registers events and requests VIP info; the VIP section stays hidden until the
 * OPPO_VIP_INFO event reaches InitVipReward. Claim buttons check the drawn state held in mission
 * data and, if the reward is unclaimed, send CG_DrawOppoReward_Ask; the panel refreshes only when
 * Event_UpdateOppoRewardState reaches UpdateRewardStae.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using Games.Item;

public class OppoPrivilegeUI : ComponentBase
{
    /// <summary>
    /// Used both as the effect resource name under UIEffect/ and as the effect group name, so
    /// OnDisable can remove all three button effects with one RemoveByGroupName call.
    /// </summary>
    private readonly string EFFECT_NAME = "BG_UI_lingqu_huodong_pop_01";

    public GameObject m_launchGameCenterBtn;
    public GameObject m_launchDailyBtn;
    public GameObject m_vipBtn;
    public GameObject m_dailySignBtn;
    public GameObject m_retryBtn;
    public GameObject m_launchDailyDraw;
    public GameObject m_vipDraw;
    public GameObject m_dailyDraw;
    public UIGrid m_launchGrid;
    public UIGrid m_vipGrid;
    public Transform m_vipGridTr;
    public UIGrid m_signGrid1;
    public UIGrid m_signGrid2;
    public UILabel m_vipTitleLabel;
    public UILabel m_vipTipsLabel;
    
    /// <summary>
    /// Holds the children of m_signGrid1 followed by those of m_signGrid2, in that order; index i
    /// is the day slot tested against bit i of the weekly sign mission data (0 is Monday through 6
    /// is Sunday).
    /// </summary>
    private List<OppoDailySignItem> m_listDailySignItem;

    /// <summary>
    /// SetAttributes must run first because every later step reads the fields it assigns. The VIP
    /// widgets and the retry button start hidden because their state is unknown until the VIP info
    /// request answers. OnEnable and Start are called directly here, so event registration and the
    /// VIP request both happen as part of Awake.
    /// </summary>
    public override void Awake()
    {
        SetAttributes();

        m_vipGrid.gameObject.SetActive(false);
        m_vipBtn.SetActive(false);
        m_vipDraw.SetActive(false);
        m_retryBtn.SetActive(false);

        BillingManager.Instance.OppoPrintPoint(EOppoPrintType.Type_PVUV);
        InitDailyLaunchReward();
        InitDailySignReward();
        AddBtnEffect();

        OnEnable();
        Start();
    }

    /// <summary>
    /// Reads widgets by fixed position, so the prefab's m_lstGameObj order (0-13 for widgets, 14
    /// for the close button) must match these indices exactly, and a shorter list throws. It then
    /// wires each button's click handler and adds an OppoDailySignItem to every sign-in cell in
    /// both grids.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList list = GetAttrList();
        m_launchGameCenterBtn = list.m_lstGameObj[0];
        m_launchDailyBtn = list.m_lstGameObj[1];
        m_vipBtn = list.m_lstGameObj[2];
        m_dailySignBtn = list.m_lstGameObj[3];
        m_retryBtn = list.m_lstGameObj[4];
        m_launchDailyDraw = list.m_lstGameObj[5];
        m_vipDraw = list.m_lstGameObj[6];
        m_dailyDraw = list.m_lstGameObj[7];
        m_launchGrid = list.m_lstGameObj[8].GetComponent<UIGrid>();
        m_vipGrid = list.m_lstGameObj[9].GetComponent<UIGrid>();
        m_vipGridTr = m_vipGrid.transform;
        m_signGrid1 = list.m_lstGameObj[10].GetComponent<UIGrid>();
        m_signGrid2 = list.m_lstGameObj[11].GetComponent<UIGrid>();
        m_vipTitleLabel = list.m_lstGameObj[12].GetComponent<UILabel>();
        m_vipTipsLabel = list.m_lstGameObj[13].GetComponent<UILabel>();

        // The close button is reached only through this click delegate; no field keeps it.
        list.m_lstGameObj[14].GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(CloseBtnOnClick)));

        m_launchGameCenterBtn.GetComponent<UIButton>().onClick.Add(
            new EventDelegate(new EventDelegate.Callback(LaunchGameCenterBtnOnClick)));
        m_launchDailyBtn.GetComponent<UIButton>().onClick.Add(
            new EventDelegate(new EventDelegate.Callback(DailyLaunchRewardBtnOnClick)));
        m_vipBtn.GetComponent<UIButton>().onClick.Add(
            new EventDelegate(new EventDelegate.Callback(VipRewardBtnOnClick)));
        m_dailySignBtn.GetComponent<UIButton>().onClick.Add(
            new EventDelegate(new EventDelegate.Callback(DailySignRewardBtnOnClick)));
        m_retryBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(RetryBtnOnClick)));

        var list3 = m_signGrid1.GetChildList();
        for (int i = 0; i < list3.Count; i++)
        {
            CheckAndAddComp<OppoDailySignItem>(list3[i].gameObject);
        }
        list3 = m_signGrid2.GetChildList();
        for (int i = 0; i < list3.Count; i++)
        {
            CheckAndAddComp<OppoDailySignItem>(list3[i].gameObject);
        }
    }

    /// <summary>
    /// Attaches the same UI effect to the three claim buttons, all under the EFFECT_NAME group.
    /// </summary>
    private void AddBtnEffect()
    {
        EffectManager.Instance.CreateEffect("UIEffect/" + EFFECT_NAME, m_launchDailyBtn, 0, EFFECT_NAME);
        EffectManager.Instance.CreateEffect("UIEffect/" + EFFECT_NAME, m_vipBtn, 0, EFFECT_NAME);
        EffectManager.Instance.CreateEffect("UIEffect/" + EFFECT_NAME, m_dailySignBtn, 0, EFFECT_NAME);
    }

    /// <summary>
    /// Fills the launch grid from reward row 8's packet and shows at most three items. The loop
    /// stops at index 3 or at the first -1 id, whichever comes first; for example, the item list
    /// [a, b, -1, c] shows two items. The grid needs at least as many children as the items shown,
    /// because GetChild(i) is called for each one.
    /// </summary>
    private void InitDailyLaunchReward()
    {
        var dailyLaunch = DataInstance<Tab_OppoReward>.Instance.GetDataById(8);
        if (dailyLaunch != null)
        {
            var bagTreasure = DataInstance<Tab_BagTreasure>.Instance.GetDataById(dailyLaunch.PacketId);
            if (bagTreasure != null)
            {
                int i = 0;
                for (; i < bagTreasure.ItemList.Count; i++)
                {
                    int itemId = bagTreasure.ItemList[i];
                    // -1 ends the packet's item list, and i > 2 caps the display at three slots.
                    if (itemId == -1 || i > 2)
                    {
                        break;
                    }

                    UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(m_launchGrid.transform.GetChild(i).gameObject);
                    if (itemCtrl.gameObject)
                    {
                        CItem item = new CItem();
                        item.ItemId = itemId;
                        item.ItemShowGetPath = false;
                        item.BindFlag = true;
                        item.ItemCount = bagTreasure.ItemNumList[i];
                        itemCtrl.ChangeItem(item);
                        itemCtrl.SetShowGetWay(false);
                    }
                }

                // i continues from where the fill loop stopped, so only the unused slots are
                // destroyed. Unity defers Destroy to the end of the frame, so childCount doesn't
                // drop while this loop runs and the indices stay valid.
                for (; i < m_launchGrid.transform.childCount; i++)
                {
                    UnityEngine.Object.Destroy(m_launchGrid.transform.GetChild(i).gameObject);
                }
                m_launchGrid.Reposition();
            }
        }

        // Runs even when the table rows are missing, so the launch buttons still reflect the
        // game-center and claimed state.
        UpdateLaunchState();
    }

    /// <summary>
    /// Collects the cells of both grids, then fills the first seven from reward rows 1 to 7, one
    /// per weekday: cell i shows the first item of row i+1's packet. At least seven cells must
    /// exist, or the indexing throws. Each present reward row needs a matching Tab_BagTreasure row,
    /// since the packet is read without a null check.
    /// </summary>
    private void InitDailySignReward()
    {
        m_listDailySignItem = new List<OppoDailySignItem>();
        Transform trans = m_signGrid1.transform;
        for (int i = 0; i < trans.childCount; ++i)
        {
            m_listDailySignItem.Add(CheckAndAddComp<OppoDailySignItem>(trans.GetChild(i).gameObject));
        }
        trans = m_signGrid2.transform;
        for (int i = 0; i < trans.childCount; ++i)
        {
            m_listDailySignItem.Add(CheckAndAddComp<OppoDailySignItem>(trans.GetChild(i).gameObject));
        }

        for (int i = 0; i < 7; i++)
        {
            OppoDailySignItem item = m_listDailySignItem[i];

            var signReward = DataInstance<Tab_OppoReward>.Instance.GetDataById(i + 1);
            if (signReward != null)
            {
                Tab_BagTreasure bagTreasure = DataInstance<Tab_BagTreasure>.Instance.GetDataById(signReward.PacketId);
                CItem itemData = new CItem();
                itemData.ItemId = bagTreasure.ItemList[0];
                itemData.ItemCount = bagTreasure.ItemNumList[0];
                itemData.ItemShowGetPath = false;
                itemData.BindFlag = true;
                item.m_itemCtrl.ChangeItem(itemData);
                item.m_itemCtrl.SetShowGetWay(false);
                // Cleared here and set again by UpdateRewardStae from the mission bits just below.
                item.m_drawSign.SetActive(false);
            }
        }

        UpdateRewardStae(true, EOppoRewardType.DailySign);
    }

    /// <summary>
    /// On failure this shows the failure text and the retry button and leaves the grid hidden. On
    /// success the title joins a tier string chosen by level (0 or less, 1-3, 4-6, 7-9, 10 and up)
    /// with a fixed suffix. The grid is filled from reward row 9 plus the level, with the level
    /// capped at 11: level 0 uses row 9, level 5 row 14, and level 15 row 20.
    /// </summary>
    private void InitVipReward(bool bIsSuccess, int nVipLevel, string vipName)
    {
        if (!bIsSuccess)
        {
            m_vipTipsLabel.text = StrDictionary.GetClientDictionaryString(1667035);
            m_retryBtn.SetActive(true);
            return;
        }

        m_vipGrid.gameObject.SetActive(true);
        string vipLvShowStr = string.Empty;
        if (nVipLevel <= 0)
        {
            vipLvShowStr = StrDictionary.GetClientDictionaryString(1667036);
        }
        else if (nVipLevel >= 1 && nVipLevel <= 3)
        {
            vipLvShowStr = StrDictionary.GetClientDictionaryString(1667037);
        }
        else if (nVipLevel >= 4 && nVipLevel <= 6)
        {
            vipLvShowStr = StrDictionary.GetClientDictionaryString(1667038);
        }
        else if (nVipLevel >= 7 && nVipLevel <= 9)
        {
            vipLvShowStr = StrDictionary.GetClientDictionaryString(1667039);
        }
        else if (nVipLevel >= 10)
        {
            vipLvShowStr = StrDictionary.GetClientDictionaryString(1667040);
        }

        m_vipTitleLabel.text = vipLvShowStr + StrDictionary.GetClientDictionaryString(1667041);

        int vipIndex = nVipLevel;
        if (vipIndex > 11)
        {
            vipIndex = 11;
        }

        var signReward = DataInstance<Tab_OppoReward>.Instance.GetDataById(9 + vipIndex);
        if (signReward != null)
        {
            Tab_BagTreasure bagTreasure = DataInstance<Tab_BagTreasure>.Instance.GetDataById(signReward.PacketId);
            if (bagTreasure != null)
            {
                int i = 0;
                for (; i < bagTreasure.ItemList.Count; i++)
                {
                    int itemId = bagTreasure.ItemList[i];
                    // Shows at most four items here (indices 0-3), one more than the launch grid;
                    // -1 ends the list early.
                    if (itemId == -1 || i > 3)
                    {
                        break;
                    }

                    UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(m_vipGridTr.GetChild(i).gameObject);
                    if (itemCtrl.gameObject)
                    {
                        CItem item = new CItem();
                        item.ItemId = itemId;
                        item.ItemShowGetPath = false;
                        item.BindFlag = true;
                        item.ItemCount = bagTreasure.ItemNumList[i];
                        itemCtrl.ChangeItem(item);
                        itemCtrl.SetShowGetWay(false);
                    }
                }

                for (; i < m_vipGridTr.childCount; i++)
                {
                    UnityEngine.Object.Destroy(m_vipGridTr.GetChild(i).gameObject);
                }
                // Reposition goes through a coroutine yield rather than a direct call, so the
                // layout runs later than the Destroy calls above, which Unity also defers.
                AddAndProcessCoroutine(DelayToInitVipReward());
            } 
        }

        // Reached whenever the request succeeded, even if the reward rows were missing;
        // UpdateRewardStae then chooses between the claim button and the drawn mark from the
        // weekly state.
        m_vipTipsLabel.gameObject.SetActive(false);
        m_retryBtn.SetActive(false);
        m_vipDraw.SetActive(true);

        UpdateRewardStae(true, EOppoRewardType.VipWeekly);
    }

    void Start()
    {
        RequestVipInfo();
    }

    /// <summary>
    /// Shows the waiting text in the tips label, then sends the request. The reply arrives through
    /// OPPO_VIP_INFO and UpdateVipReward, and RetryBtnOnClick reuses this same path.
    /// </summary>
    private void RequestVipInfo()
    {
        m_vipTipsLabel.text = StrDictionary.GetClientDictionaryString(1667042);
        ChanConnector.RequestOppoVipInfo();
    }

    public void CloseBtnOnClick()
    {
        UIManager.CloseUI(361);
    }

    public void LaunchGameCenterBtnOnClick()
    {
        BillingManager.Instance.OppoPrintPoint(EOppoPrintType.Type_LaunchGameCenter);
        ChanConnector.LaunchOppoGameCenter();
    }

    /// <summary>
    /// Checks the daily claim state locally and shows a tip instead of sending when the reward is
    /// already claimed. Otherwise only the request is sent; the buttons change later, through
    /// Event_UpdateOppoRewardState.
    /// </summary>
    public void DailyLaunchRewardBtnOnClick()
    {
        if (IsDailyLaunchRewardDraw())
        {
            MessageTipManager.ShowTips(1667043);
            return;
        }

        SendMsg(EOppoRewardType.DailyLaunch);
    }

    public void VipRewardBtnOnClick()
    {
        if (IsVipWeeklyRewardDraw())
        {
            MessageTipManager.ShowTips(1667044);
            return;
        }
        SendMsg(EOppoRewardType.VipWeekly);
    }

    /// <summary>
    /// True when CheckRefreshTime returns the stored draw time unchanged for the weekly period,
    /// which this code treats as claimed this week; any other return means the reward is claimable.
    /// </summary>
    private bool IsVipWeeklyRewardDraw()
    {
        int nDrawTime = GetMissionMD(EMissionDataId.EMD_Oppo_VIPGift);
        if (nDrawTime == TimeCheckHelp.CheckRefreshTime(nDrawTime, ERefreshType.Weekly))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Same test as IsVipWeeklyRewardDraw, but with the daily refresh period.
    /// </summary>
    private bool IsDailyLaunchRewardDraw()
    {
        int nDrawTime = GetMissionMD(EMissionDataId.EMD_Oppo_DailyLaunchGift);
        if (nDrawTime == TimeCheckHelp.CheckRefreshTime(nDrawTime, ERefreshType.Daily))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Maps the server weekday to a bit. DayOfWeek gives Sunday as 0, so it becomes 7, and bit
    /// nDayOfWeek-1 is tested: Monday tests bit 0 and Sunday bit 6. A set bit means today's sign-in
    /// is claimed.
    /// </summary>
    private bool IsDailySignRewardDraw()
    {
        DateTime dateTime = ServerTimeHelper.GetCurDateTime();
        int nDayOfWeek = (int)dateTime.DayOfWeek;
        if (nDayOfWeek == 0)
        {
            nDayOfWeek = 7;
        }

        return BitOperator.GetBitFlag(GetMissionMD(EMissionDataId.EMD_Oppo_WeekGift_Stage), nDayOfWeek - 1);
    }

    /// <summary>
    /// Sends the reward type as an int; no local state changes here.
    /// </summary>
    private void SendMsg(EOppoRewardType type)
    {
        CG_DrawOppoReward_Ask askMsg = new CG_DrawOppoReward_Ask();
        askMsg.RewardType = (int)type;
        NetworkSystem.Instance.SendMessage(askMsg);
    }

    public void DailySignRewardBtnOnClick()
    {
        if (IsDailySignRewardDraw())
        {
            MessageTipManager.ShowTips(1667045);
            return;
        }

        SendMsg(EOppoRewardType.DailySign);
    }

    /// <summary>
    /// Handler for OPPO_VIP_INFO; its (bool, int, string) parameters match the registered event
    /// type.
    /// </summary>
    private void UpdateVipReward(bool bSuccess, int nVipLevel, string vipLevelName)
    {
        InitVipReward(bSuccess, nVipLevel, vipLevelName);
    }

    /// <summary>
    /// Yields once, so the grid is laid out on a later step than the item fill and destroys in
    /// InitVipReward.
    /// </summary>
    private IEnumerator DelayToInitVipReward()
    {
        yield return 1;
        m_vipGrid.Reposition();
    }

    public void RetryBtnOnClick()
    {
        RequestVipInfo();
    }

    /// <summary>
    /// Refreshes the widgets of one reward. Its three parameters match Event_UpdateOppoRewardState
    /// so it can be registered directly, and the init calls pass true with the default result.
    /// </summary>
    private void UpdateRewardStae(bool bInit, EOppoRewardType rewardType, EOppoRetType result = EOppoRetType.Type_Success)
    {
        DateTime date = ServerTimeHelper.GetCurDateTime();
        switch (rewardType)
        {
            case EOppoRewardType.DailySign:
                int nDayOfWeek = (int)date.DayOfWeek;
                if (nDayOfWeek == 0)
                {
                    nDayOfWeek = 7;
                }

                int nStage = GetMissionMD(EMissionDataId.EMD_Oppo_WeekGift_Stage);
                for (int i = 0; i < m_listDailySignItem.Count; i++)
                {
                    OppoDailySignItem item = m_listDailySignItem[i];
                    // For cell i, a clear bit on a day before today marks the cell missed, a set
                    // bit marks it drawn, and otherwise neither mark shows. For example, on
                    // Wednesday (nDayOfWeek 3) with nStage 0b001, cell 0 is drawn, cell 1 is
                    // missed and cells 2-6 are blank.
                    if (BitOperator.GetBitFlag(nStage, i) == false &&
                        i < (nDayOfWeek - 1))
                    {
                        item.m_missSign.SetActive(true);
                        item.m_drawSign.SetActive(false);
                        continue;
                    }

                    if (BitOperator.GetBitFlag(nStage, i))
                    {
                        item.m_missSign.SetActive(false);
                        item.m_drawSign.SetActive(true);
                        continue;
                    }

                    item.m_missSign.SetActive(false);
                    item.m_drawSign.SetActive(false);
                }

                // Today's bit decides between the claim button and the drawn mark for the whole
                // sign-in section.
                if (BitOperator.GetBitFlag(nStage, nDayOfWeek - 1))
                {
                    m_dailyDraw.SetActive(true);
                    m_dailySignBtn.SetActive(false);
                }
                else
                {
                    m_dailyDraw.SetActive(false);
                    m_dailySignBtn.SetActive(true);
                }

                break;
            case EOppoRewardType.DailyLaunch:
                UpdateLaunchState();
                break;
            // Unlike the sign-in case, this reads the claimed state through the refresh-time check
            // rather than a bit field.
            case EOppoRewardType.VipWeekly:
                if (IsVipWeeklyRewardDraw())
                {
                    m_vipBtn.SetActive(false);
                    m_vipDraw.SetActive(true);
                }
                else
                {
                    m_vipBtn.SetActive(true);
                    m_vipDraw.SetActive(false);
                }
                break;
        }
    }

    /// <summary>
    /// Reads one mission data value by id; all three claim states come from here.
    /// </summary>
    private static int GetMissionMD(EMissionDataId eMissionDataId)
    {
        return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(eMissionDataId);
    }

    /// <summary>
    /// Without a game-center launch, only the button that opens the game center shows and both
    /// daily widgets hide. With one, that button hides and either the claim button or the drawn
    /// mark shows. This also runs on OPPO_GET_BACK_TO_GAME, so returning to the game refreshes it.
    /// </summary>
    private void UpdateLaunchState()
    {
        if (ChanConnector.IsFromOppoGameCenter())
        {
            m_launchGameCenterBtn.SetActive(false);

            if (IsDailyLaunchRewardDraw())
            {
                m_launchDailyDraw.SetActive(true);
                m_launchDailyBtn.SetActive(false);
            }
            else
            {
                m_launchDailyDraw.SetActive(false);
                m_launchDailyBtn.SetActive(true);
            }
        }
        else
        {
            m_launchGameCenterBtn.SetActive(true);
            m_launchDailyDraw.SetActive(false);
            m_launchDailyBtn.SetActive(false);
        }
    }

    /// <summary>
    /// Each of these three registrations must be removed in OnDisable with the same delegate and
    /// type arguments.
    /// </summary>
    public override void OnEnable()
    {
        GfxEventManager.RegisterEvent<bool, int, string>(GfxEventType.OPPO_VIP_INFO, UpdateVipReward);
        CEventManager.Instance.RegisterEvent<bool, EOppoRewardType, EOppoRetType>(EEventType.Event_UpdateOppoRewardState,
            UpdateRewardStae);
        GfxEventManager.RegisterEvent(GfxEventType.OPPO_GET_BACK_TO_GAME, UpdateLaunchState);
    }

    /// <summary>
    /// Unregisters events through OnDisable first, then clears the click lists of the five buttons
    /// held in fields and drops every widget reference.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();

        m_launchGameCenterBtn.GetComponent<UIButton>().onClick.Clear();
        m_launchDailyBtn.GetComponent<UIButton>().onClick.Clear();
        m_vipBtn.GetComponent<UIButton>().onClick.Clear();
        m_dailySignBtn.GetComponent<UIButton>().onClick.Clear();
        m_retryBtn.GetComponent<UIButton>().onClick.Clear();
        m_launchGameCenterBtn = null;
        m_launchDailyBtn = null;
        m_vipBtn = null;
        m_dailySignBtn = null;
        m_retryBtn = null;
        m_launchDailyDraw = null;
        m_vipDraw = null;
        m_dailyDraw = null;
        m_launchGrid = null;
        m_vipGrid = null;
        m_vipGridTr = null;
        m_signGrid1 = null;
        m_signGrid2 = null;
        m_vipTitleLabel = null;
        m_vipTipsLabel = null;
    }

    public override void OnDisable()
    {
        GfxEventManager.UnRegisterEvent<bool, int, string>(GfxEventType.OPPO_VIP_INFO, UpdateVipReward);
        CEventManager.Instance.UnRegisterEvent<bool, EOppoRewardType, EOppoRetType>(EEventType.Event_UpdateOppoRewardState,
            UpdateRewardStae);
        GfxEventManager.UnRegisterEvent(GfxEventType.OPPO_GET_BACK_TO_GAME, UpdateLaunchState);
        // Removes the button effects by the group name passed in AddBtnEffect.
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME);
    }
}
