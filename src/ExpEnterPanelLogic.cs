/*
 * Two entry panels built on EnterModelPanelLogic. The first works out how many runs are left from
 * mission data stored as a stamp times 100 plus a count in the low two digits. It lets the player
 * raise a combine multiplier up to that limit, checks ticket items against it, shows a per-second
 * cooldown countdown, and sends a go-to-copy-scene request through a team-match, team-leader or
 * solo button. Broadcast events re-run the count and cooldown logic after a purchase or a cooldown
 * clear. The second panel picks one of two icons by activity ID, shows the ticket cost, and offers
 * only a solo entry button that sends no multiplier. In both, InitEnterPanel calls the base first
 * so m_CopySceneData and the button fields are filled before they are read.
 */
using System;
using System.Linq;
using System.Text;
using Games.GlobeDefine;
using Garrevex;
using Games.Item;
using Games;
using Games.Mission;
using UnityEngine;

/// <summary>
/// 经验副本入场面板
/// </summary>
public class ExpEnterPanelLogic : EnterModelPanelLogic
{
    /// <summary>
    /// Id of the repeating countdown timer; -1 until ClearCopySceneCD creates one, then passed to
    /// CheckAndRemoveTimer when the countdown reaches zero.
    /// </summary>
    private int nTimeId = -1;
    /// <summary>
    /// Number of runs to merge into one entry; sent as Multiple in the request, reset to 1 by
    /// InitEnterPanel and raised one step per combine-button click.
    /// </summary>
    private int m_combineNum = 1; // 合并挑战次数

    /// <summary>
    /// Seconds of cooldown left; CoolDown displays it and then lowers it by one on each timer tick.
    /// </summary>
    int m_CDTime;
    bool m_bIsCD = false;
    bool m_bIsEnougth = false;
    bool m_bCanJoin = false;
    /// <summary>
    /// Separate from m_bIsCD: this flag only records that a countdown timer is running, so
    /// ClearCopySceneCD never starts a second timer over the first.
    /// </summary>
    bool m_IsCD = false;

    /// <summary>
    /// Display value from Utils.GetBitNumOfItemShowTypeList, passed with the ticket item to
    /// m_MenPiaoCtrl.ChangeItem.
    /// </summary>
    int m_BitNum;
    UILabel m_combineCount;

    public override void Awake()
    {
        // InitAttr must run before the AttributeList lookups and before any base fields are used.
        InitAttr();

        m_BitNum = Utils.GetBitNumOfItemShowTypeList(3902);

        AttributeList att = gameObject.GetComponent<AttributeList>();
        if (att != null)
        {
            // Each index is bounds- and null-checked, so a prefab with fewer entries just skips
            // that label or button instead of throwing.
            if (att.m_lstLabel.Count > 7 && att.m_lstLabel[7] != null)
            {
                m_combineCount = att.m_lstLabel[7];
            }
            if (att.m_lstUIButton.Count > 5 && att.m_lstUIButton[5] != null)
            {
                att.m_lstUIButton[5].onClick.Add(new EventDelegate(this.OnClickHelp));
            }

            if (att.m_lstUIButton.Count > 6 && att.m_lstUIButton[6] != null)
            {
                att.m_lstUIButton[6].onClick.Add(new EventDelegate(this.OnCombineBtnClick));
            }
        }
        // Called by hand so the three event handlers are registered as soon as the panel wakes.
        OnEnable();
    }

    public override void OnEnable()
    {
        // These events let other UIs ask this panel to recompute its cooldown, its counts or its
        // team info while it stays open.
        CEventManager.Instance.RegisterEvent(EEventType.Event_ClearCopySceneCD, ClearCopySceneCD);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateAfterBuyCopySceneCount);
        CEventManager.Instance.RegisterEvent(EEventType.Event_GotoTeamInfo, ShowTeamInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ClearCopySceneCD, ClearCopySceneCD);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateAfterBuyCopySceneCount);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GotoTeamInfo, ShowTeamInfo);
    }

    public override void OnDestroy()
    {
        // Unregisters on destroy as well, so the event manager holds no handlers for a destroyed
        // panel.
        OnDisable();
    }

    public override void InitEnterPanel(Tab_ActivityBase vData, bool bIsCanBuyCount, bool bIsNeedMenPiao)
    {
        // The base call fills m_CopySceneData, m_MenPiaoCtrl and the button fields that the rest
        // of this method reads.
        base.InitEnterPanel(vData, bIsCanBuyCount, bIsNeedMenPiao);

        int nItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_CopySceneData.CostItemID); // 获取通行证的数量
        // At this point only one run's cost is checked; the multiplier is reset to 1 a few lines
        // further down.
        if (nItemCount < m_CopySceneData.CostNum)
        {
            m_bIsEnougth = false;
        }
        else
        {
            m_bIsEnougth = true;
        }

        CItem vItem = new CItem();
        vItem.ItemId = m_CopySceneData.CostItemID;
        vItem.ItemCount = nItemCount;
        m_MenPiaoCtrl.SetNeedCount(m_CopySceneData.CostNum, true, false);
        m_MenPiaoCtrl.ChangeItem(vItem, m_BitNum);
        m_MenPiaoCtrl.SetBtnOnClickNoneBtn();

        int missionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        int buyMissionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
        // Each value packs a stamp (value / 100) and a count (value % 100); a count is used only
        // when its stamp equals the value CheckRefreshTime returns.
        int refreshTime = Garrevex.TimeCheckHelp.CheckRefreshTime(missionData / 100, ERefreshType.DailyAtFive);

        int addJoinCount = GetAddJoninCount();
        int limitCount = 0;
        // Worked case: Rounds 3, extra joins 1, a current purchase count of 2 and a current used
        // count of 1 give 3 + 1 + 2 - 1 = 5 runs left. A stale stamp drops that part, so with both
        // stale the result is 4.
        if (missionData / 100 != refreshTime)
        {
            if (buyMissionData / 100 != refreshTime)
            {
                limitCount = vData.Rounds + addJoinCount;
            }
            else
            {
                limitCount = vData.Rounds + addJoinCount + (buyMissionData % 100);
            }
        }
        else
        {
            if (buyMissionData / 100 != refreshTime)
            {
                limitCount = vData.Rounds + addJoinCount - (missionData % 100);
            }
            else
            {
                limitCount = vData.Rounds + addJoinCount + (buyMissionData % 100) - (missionData % 100);
            }
        }

        m_combineNum = 1;
        // NGUI color tags show the combine number in red when tickets run short; the text reads as
        // combine / runs left, e.g. "1/5".
        m_combineCount.text = (m_bIsEnougth ? "[FBFFFF]" : "[F93F4C]") + m_combineNum.ToString() + "[FBFFFF]/" + limitCount.ToString();

        // Sets the cooldown state and starts the countdown if needed, before the buttons are
        // shown.
        ClearCopySceneCD();

        // m_bCanJoin gates every entry button; a limit of zero makes them show tip 24022 instead.
        if (limitCount == 0)
        {
            m_bCanJoin = false;
        }
        else
        {
            m_bCanJoin = true;
        }

        m_Btn1.SetActive(true);
        m_Btn2.SetActive(true);
        m_Btn3.SetActive(true);

        m_Btn1.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662065);
        m_Btn2.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662066);
        m_Btn3.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662067);
    }

    /// <summary>
    /// Also the handler for Event_ClearCopySceneCD. It rebuilds the last finish time from mission
    /// data, compares it with server time and either starts a countdown or marks the cooldown as
    /// over.
    /// </summary>
    public void ClearCopySceneCD()
    {
        DateTime now = ServerTimeHelper.GetCurDateTime();
        int lastFinishTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.CoolDownTimeMDID);
        // A zero value means no finish time is stored, so the cooldown overlay is hidden.
        if (lastFinishTime != 0)
        {
            // The stored value carries no year, so the current year is used. Example: 512083015
            // splits into month 5, day 12, 08:30:15.
            int year = now.Year;
            int month = lastFinishTime / 100000000;
            int day = (lastFinishTime % 100000000) / 1000000;
            int hour = (lastFinishTime % 1000000) / 10000;
            int minute = (lastFinishTime % 10000) / 100;
            int second = lastFinishTime % 100;
            DateTime lastTime = new DateTime(year, month, day, hour, minute, second);
            // Duration() makes the gap positive, so a stored time later than now is measured the
            // same way as one in the past.
            TimeSpan span = now.Subtract(lastTime).Duration();//直接时间差
            // A gap of an hour or more ends the cooldown at once; below that, only minutes and
            // seconds are compared with CoolDownTime, which is counted in seconds.
            if (span.Days > 0 || span.Hours > 0)
            {
                m_CDTime = 0;
                m_bIsCD = false;
            }
            else
            {
                if (span.Minutes * 60 + span.Seconds < m_CopySceneData.CoolDownTime)
                {
                    m_bIsCD = true;
                    m_CDObj.SetActive(true);
                    // Example: CoolDownTime 300 and a gap of 2 min 10 s leave 300 - 130 = 170
                    // seconds.
                    int leftCoolTime = m_CopySceneData.CoolDownTime - (span.Minutes * 60 + span.Seconds);
                    m_CDTime = leftCoolTime;
                    if (!m_IsCD)
                    {
                        // Called once right away so the label shows the time before the first
                        // one-second tick; the timer then repeats with no end until CoolDown
                        // removes it.
                        CoolDown(null);
                        nTimeId = CreateAndAddTimer(0, 1, -1, false, new Timer.ProcessOnceCallBack(CoolDown));
                        m_IsCD = true;
                    }
                }
                else
                {
                    m_CDTime = 0;
                    m_bIsCD = false;
                }
            }

        }
        else
        {
            m_bIsCD = false;
            m_CDObj.SetActive(false);
        }
    }

    public void OnClickHelp()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(8566).Replace("\\n", "\n"),
             StrDictionary.GetClientDictionaryString(8563), NGUIText.Alignment.Left);
    }

    /// <summary>
    /// Timer callback that writes the remaining time as a dictionary prefix plus mm:ss. For
    /// example, 125 seconds shows as "02:05".
    /// </summary>
    void CoolDown(System.Object obj)
    {
        int nMin = m_CDTime / 60;
        int nSecond = m_CDTime % 60;
        StringBuilder vSB = MyStrBuilder.Get();
        vSB.Append(StrDictionary.GetClientDictionaryString(1662068));
        if (nMin < 10)
        {
            vSB.Append("0");
        }
        vSB.Append(nMin);
        vSB.Append(":");
        if (nSecond < 10)
        {
            vSB.Append("0");
        }
        vSB.Append(nSecond);
        string vStr = vSB.ToString();
        MyStrBuilder.Recycle(vSB);
        m_CDLabel.text = vStr;
        // At zero it hides the overlay, stops the timer and clears m_IsCD so a later
        // ClearCopySceneCD can start a new countdown.
        if (m_CDTime == 0)
        {
            m_bIsCD = false;
            m_CDObj.SetActive(false);
            CheckAndRemoveTimer(nTimeId);
            m_IsCD = false;
        }
        m_CDTime--;
    }

    /// <summary>
    /// Handler for Event_UpdateAfterBuyCopySceneCount, so bought runs show up while the panel stays
    /// open.
    /// </summary>
    void UpdateAfterBuyCopySceneCount()
    {
        UpdateCopyScene();
    }

    /// <summary>
    /// Same stamp-and-count rules as InitEnterPanel, but it keeps two values: leftTime (runs still
    /// available) and limitCount (total allowed today, without the used runs taken off).
    /// </summary>
    public void UpdateCopyScene()
    {
        int missionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        int buyMissionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
        int refreshTime = Garrevex.TimeCheckHelp.CheckRefreshTime(missionData / 100, ERefreshType.DailyAtFive);

        int addJoinCount = GetAddJoninCount();
        int leftTime = 0;
        int limitCount = 0;
        if (missionData / 100 != refreshTime)
        {
            if (buyMissionData / 100 != refreshTime)
            {
                leftTime = m_Data.Rounds + addJoinCount;
                limitCount = m_Data.Rounds + addJoinCount;
            }
            else
            {
                leftTime = m_Data.Rounds + addJoinCount + buyMissionData % 100;
                limitCount = m_Data.Rounds + buyMissionData % 100 + addJoinCount;
            }
        }
        else
        {
            if (buyMissionData / 100 != refreshTime)
            {
                // A current used count lowers only leftTime. Example: Rounds 3, extra 1, used 1
                // give leftTime 3 and limitCount 4.
                leftTime = m_Data.Rounds + addJoinCount - (missionData % 100);
                limitCount = m_Data.Rounds + addJoinCount;
            }
            else
            {
                leftTime = m_Data.Rounds + addJoinCount + buyMissionData % 100 - (missionData % 100);
                limitCount = m_Data.Rounds + buyMissionData % 100 + addJoinCount;
            }
        }

        StringBuilder sb = MyStrBuilder.Get();
        // Limit minus left is the number of runs used, so the example above shows "1/4".
        sb.Append((limitCount - leftTime));
        sb.Append("/");
        sb.Append(limitCount);
        string mText = sb.ToString();
        MyStrBuilder.Recycle(sb);
        m_CountLimit.text = mText;

        int nItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_CopySceneData.CostItemID); // 获取通行证的数量
        // Here the cost is scaled by the current multiplier. Example: m_combineNum 3 with CostNum
        // 2 needs 6 tickets.
        if (nItemCount < m_combineNum * m_CopySceneData.CostNum)
        {
            m_bIsEnougth = false;
        }
        else
        {
            m_bIsEnougth = true;
        }
        m_combineCount.text = (m_bIsEnougth ? "[FBFFFF]" : "[F93F4C]") + m_combineNum.ToString() + "[FBFFFF]/" + leftTime.ToString();

        if (leftTime == 0)
        {
            m_bCanJoin = false;
        }
        else
        {
            m_bCanJoin = true;
        }

        // The cooldown is re-checked last, after the counts and the join flag are set.
        ClearCopySceneCD();
    }

    /// <summary>
    /// Team-matching entry. With no team it opens auto-match for the copy scene's team platform; a
    /// leader sees the target panel; a member is asked to confirm leaving the team.
    /// </summary>
    public override void Btn1OnClick()
    {
        base.Btn1OnClick();
        // The cooldown check comes before the count check, so during a cooldown no count tip is
        // shown.
        if (GameManager.gameManager.IsCopySceneCD(m_CopySceneData.Id, true)) { return; }
        if (!m_bCanJoin) { MessageTipManager.ShowTips(24022); return; }

        if (!Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
        {
            UIManager.ShowUI(UIInfo.TeamRootUI, TeamRootUILogic.AutoMatch, new object[1] { m_CopySceneData.TeamPlatformId });
        }
        else
        {
            if (Singleton<ObjManager>.Instance.MainPlayer.IsTeamLeader())
            {
                UIManager.ShowUI(UIInfo.TeamRootUI, MyTeamUILogic.ShowTargetPanel, new object[1] { m_CopySceneData.PassIndex }); // 显示目标界面
            }
            else // 离开自己的队伍去匹配
            {
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24009), null, LeaveTeam);
            }
        }
        // Both entry UIs close on every path that gets past the two checks, including while the
        // leave-team dialog is still open.
        UIManager.CloseUI(UIInfo.ActivityEnter);
        UIManager.CloseUI(UIInfo.ExpEnterUI, false);
    }

    /// <summary>
    /// Team entry. Only a team leader sends the request, with the combine multiplier. A member gets
    /// tip 1662069 and the panels close. With no team, the player is asked to build one.
    /// </summary>
    public override void Btn2OnClick()
    {
        base.Btn2OnClick();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);

        if (GameManager.gameManager.IsCopySceneCD(m_CopySceneData.Id, true)) { return; }
        if (m_CopySceneData != null)
        {
            if (!m_bCanJoin) { MessageTipManager.ShowTips(24022); return; }
            if (Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
            {
                if (Singleton<ObjManager>.Instance.MainPlayer.IsTeamLeader())
                {
                    // The server gets the copy scene id and Multiple, so one request covers
                    // m_combineNum runs.
                    CG_RequestGoToCopyScene vNetData = new CG_RequestGoToCopyScene();
                    vNetData.CopySceneId = m_CopySceneData.Id;
                    vNetData.Multiple = m_combineNum;
                    NetworkSystem.Instance.SendMessage(vNetData);

                    UIManager.CloseUI(UIInfo.ActivityEnter);
                    UIManager.CloseUI(UIInfo.ExpEnterUI);
                }
                else
                {
                    MessageTipManager.ShowTips(1662069);
                    UIManager.CloseUI(UIInfo.ActivityEnter);
                    UIManager.CloseUI(UIInfo.ExpEnterUI);
                }
            }
            else
            {
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24023), null, BuildTeam);
            }
        }
    }

    /// <summary>
    /// Solo entry. The checks run in order: scene row, player level, whether the current scene
    /// allows entry, the scene type and id filter, runs left, cooldown, then tickets. Any failure
    /// returns before a request is sent.
    /// </summary>
    public override void Btn3OnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        base.Btn3OnClick();
        Tab_SceneClass vSceneTableData = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (vSceneTableData == null)
        {
            return;
        }
        if (m_CopySceneData.MinLvl > GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(8548, ""));
            return;
        }
        if (!vSceneTableData.CanEnterCopyScene)
        {
            MessageTipManager.ShowTips(2003188);
            return;
        }
        if (vSceneTableData.Type == 2 || vSceneTableData.SceneID == 101) // 非部落或新手村
        {
            MessageTipManager.ShowTips(24021);
            return;
        }

        // With no runs left it shows a tip and opens the purchase UI. The callback fires the init
        // event with this copy scene's data so the purchase UI knows which scene it is for.
        if (!m_bCanJoin) { MessageTipManager.ShowTips(24022); UIManager.ShowUI(UIInfo.BuyAttendTimesUI, (bool bSync, object[] vParams) => { CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData); }); return; }

        if (GameManager.gameManager.IsCopySceneCD(m_CopySceneData.Id, true)) { return; }
        if (m_CopySceneData != null)
        {
            // The tip names the ticket item; if the item row is missing, the method returns with
            // no tip.
            if (!m_bIsEnougth)
            {
                Tab_CommonItem vCopySceneData = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_CopySceneData.CostItemID);
                if (vCopySceneData != null)
                {
                    MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(24014, vCopySceneData.Name));
                }
                return;
            }
            if (Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
            {
                // A player in a team gets a dialog: confirming goes to LeaveTeamAndGoCopyScene and
                // the other choice to JumpTeamUI, with the copy scene id passed along and OnExit
                // given as a further callback.
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24033), string.Empty, LeaveTeamAndGoCopyScene, JumpTeamUI, m_CopySceneData.Id, null, NGUIText.Alignment.Center, -1, -1,
                    StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1662073), OnExit);
            }
            else
            {
                // The UIs close before the request is sent, and no reply is awaited here.
                UIManager.CloseUI(UIInfo.ActivityEnter);
                UIManager.CloseUI(UIInfo.ExpEnterUI);
                CG_RequestGoToCopyScene vNetData = new CG_RequestGoToCopyScene();
                vNetData.CopySceneId = m_CopySceneData.Id;
                vNetData.Multiple = m_combineNum;
                NetworkSystem.Instance.SendMessage(vNetData);
            }
        }
    }

    public override void BuyAddCountBtnOnClick()
    {
        base.BuyAddCountBtnOnClick();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        // The event fires inside the show callback, after the purchase UI has been set up to
        // receive it.
        UIManager.ShowUI(UIInfo.BuyAttendTimesUI, (bool bSync, object[] vParams) => { CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData); });
    }

    public override void CDBtnOnClick()
    {
        base.CDBtnOnClick();
        // The confirm text is formatted with 50; DoClearCD runs only if the player confirms.
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24008, 50), "", DoClearCD, null, NGUIText.Alignment.Center);
    }

    /// <summary>
    /// Raises the combine multiplier by one while it is below the runs left, which are computed
    /// with the same stamp rules as InitEnterPanel. At the limit it opens the purchase UI instead.
    /// </summary>
    void OnCombineBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        int missionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        int buyMissionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
        int refreshTime = Garrevex.TimeCheckHelp.CheckRefreshTime(missionData / 100, ERefreshType.DailyAtFive);

        int addJoinCount = GetAddJoninCount();
        int limitCount = 0;
        if (missionData / 100 != refreshTime)
        {
            if (buyMissionData / 100 != refreshTime)
            {
                limitCount = m_Data.Rounds + addJoinCount;
            }
            else
            {
                limitCount = m_Data.Rounds + addJoinCount + (buyMissionData % 100);
            }
        }
        else
        {
            if (buyMissionData / 100 != refreshTime)
            {
                limitCount = m_Data.Rounds + addJoinCount - (missionData % 100);
            }
            else
            {
                limitCount = m_Data.Rounds + addJoinCount + (buyMissionData % 100) - (missionData % 100);
            }
        }
        // Example: 2 runs left with m_combineNum already 2 goes to the purchase branch; with
        // m_combineNum 1 it rises to 2 and the label reads "2/2".
        if (m_combineNum < limitCount)
        {
            m_combineNum++;
            int nItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_CopySceneData.CostItemID); // 获取通行证的数量
            // Ticket sufficiency is re-checked against the new multiple, so the number turns red
            // once tickets cover fewer runs.
            if (nItemCount < m_combineNum * m_CopySceneData.CostNum)
            {
                m_bIsEnougth = false;
            }
            else
            {
                m_bIsEnougth = true;
            }
            m_combineCount.text = (m_bIsEnougth ? "[FBFFFF]" : "[F93F4C]") + m_combineNum.ToString() + "[FBFFFF]/" + limitCount.ToString();
        }
        else // 需要购买次数
        {
            UIManager.ShowUI(UIInfo.BuyAttendTimesUI, (bool bSync, object[] vParams) => { CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData); });
        }
    }
}

/// <summary>
/// 幻天神殿与神王游乐场复用类。支持界面切换icon。
/// </summary>
public class HuanTianShenDianEnterPanelLogic : EnterModelPanelLogic
{
    /// <summary>
    /// Same flag set as the experience panel. In this class only m_bIsEnougth is read, by
    /// Btn3OnClick.
    /// </summary>
    int m_CDTime;
    bool m_bIsCD = false;
    bool m_bIsEnougth = false;
    bool m_bCanJoin = false;
    bool m_IsCD = false;

    private Tab_ActivityBase vActivityBase;
    /// <summary>
    /// Cached once by InitEnterPanel; the two icons are toggled so that only one shows at a time.
    /// </summary>
    private GameObject m_CopySceneIcon_HuanTianShenDian;
    private GameObject m_CopySceneIcon_ShenWangYouLeChang;

    public override void Awake()
    {
        InitAttr();

        AttributeList att = gameObject.GetComponent<AttributeList>();
        if (att != null)
        {
            if (att.m_lstUIButton.Count > 5 && att.m_lstUIButton[5] != null)
            {
                att.m_lstUIButton[5].onClick.Add(new EventDelegate(this.OnClickHelp));
            }
        }
        OnEnable();
    }

    /// <summary>
    /// Empty overrides: this panel subscribes to no events, so counts and cooldowns are not
    /// refreshed here.
    /// </summary>
    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    public override void InitEnterPanel(Tab_ActivityBase vData, bool bIsCanBuyCount, bool bIsNeedMenPiao)
    {
        // The lookup runs only while the first icon is still unset; once it is found, later calls
        // reuse the cached objects.
        if (m_CopySceneIcon_HuanTianShenDian == null)
        {
            var copySceneIcon_huantianshendianTrans = transform.Find("CopySceneIcon");
            if (copySceneIcon_huantianshendianTrans != null)
            {
                m_CopySceneIcon_HuanTianShenDian = copySceneIcon_huantianshendianTrans.gameObject;
            }

            copySceneIcon_huantianshendianTrans = transform.Find("CopySceneIcon2");
            if (copySceneIcon_huantianshendianTrans != null)
            {
                m_CopySceneIcon_ShenWangYouLeChang = copySceneIcon_huantianshendianTrans.gameObject;
            }
        }

        if (vData.ID == 61) //神王游乐场
        {
            // The icons are toggled only when both children were found; otherwise their active
            // states stay as they are.
            if (m_CopySceneIcon_ShenWangYouLeChang != null && m_CopySceneIcon_HuanTianShenDian != null)
            {
                m_CopySceneIcon_ShenWangYouLeChang.SetActive(true);
                m_CopySceneIcon_HuanTianShenDian.SetActive(false);
            }
        }
        else //幻天神殿
        {
            if (m_CopySceneIcon_ShenWangYouLeChang != null && m_CopySceneIcon_HuanTianShenDian != null)
            {
                m_CopySceneIcon_ShenWangYouLeChang.SetActive(false);
                m_CopySceneIcon_HuanTianShenDian.SetActive(true);
            }
        }

        // Kept before the base call, with the rest of the setup running on the base-filled
        // m_CopySceneData.
        vActivityBase = vData;
        base.InitEnterPanel(vData, bIsCanBuyCount, bIsNeedMenPiao);

        CItem vItem = new CItem();
        vItem.ItemId = m_CopySceneData.CostItemID;
        // The item shown carries only the id, not the count; the count is written to m_MenPiaoCost
        // below.
        m_MenPiaoCtrl.ChangeItem(vItem);

        int nItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_CopySceneData.CostItemID); // 获取通行证的数量
        // A short count is wrapped in a red NGUI color tag, e.g. "[ff0a0a]1[-]/3", while an enough
        // count reads as a plain "3/3".
        if (nItemCount < m_CopySceneData.CostNum)
        {
            m_bIsEnougth = false;
            StringBuilder enterCost = MyStrBuilder.Get();
            enterCost.Append("[ff0a0a]");
            enterCost.Append(nItemCount);
            enterCost.Append("[-]/");
            enterCost.Append(m_CopySceneData.CostNum);
            string enterCostStr = enterCost.ToString();
            MyStrBuilder.Recycle(enterCost);
            m_MenPiaoCost.text = enterCostStr;
        }
        else
        {
            m_bIsEnougth = true;
            StringBuilder enterCost = MyStrBuilder.Get();
            enterCost.Append(nItemCount);
            enterCost.Append("/");
            enterCost.Append(m_CopySceneData.CostNum);
            string enterCostStr = enterCost.ToString();
            MyStrBuilder.Recycle(enterCost);
            m_MenPiaoCost.text = enterCostStr;
        }

        // Only the solo entry button is shown for this panel.
        m_Btn1.SetActive(false);
        m_Btn2.SetActive(false);
        m_Btn3.SetActive(true);

        m_Btn3.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1671007);
    }

    /// <summary>
    /// Same scene, level and ticket checks as the experience panel's solo entry, but with no run
    /// count, cooldown or team checks. The request carries only the copy scene id.
    /// </summary>
    public override void Btn3OnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        base.Btn3OnClick();
        Tab_SceneClass vSceneTableData = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (vSceneTableData == null)
        {
            return;
        }
        if (m_CopySceneData.MinLvl > GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(8548, ""));
            return;
        }
        if (!vSceneTableData.CanEnterCopyScene)
        {
            MessageTipManager.ShowTips(2003188);
            return;
        }
        if (vSceneTableData.Type == 2 || vSceneTableData.SceneID == 101) // 非部落或新手村
        {
            MessageTipManager.ShowTips(24021);
            return;
        }
        if (m_CopySceneData != null)
        {
            if (!m_bIsEnougth)
            {
                Tab_CommonItem vCopySceneData = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_CopySceneData.CostItemID);
                if (vCopySceneData != null)
                {
                    MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(24014, vCopySceneData.Name));
                }
                return;
            }

            // The panels close before the request is sent.
            UIManager.CloseUI(UIInfo.ActivityEnter);
            UIManager.CloseUI(UIInfo.ExpEnterUI);
            CG_RequestGoToCopyScene vNetData = new CG_RequestGoToCopyScene();
            vNetData.CopySceneId = m_CopySceneData.Id;
            NetworkSystem.Instance.SendMessage(vNetData);
        }
    }

    /// <summary>
    /// Shows the help text from the dictionary, with escaped "\n" sequences turned into real line
    /// breaks.
    /// </summary>
    public void OnClickHelp()
    {
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(97407).Replace("\\n", "\n"),
             StrDictionary.GetClientDictionaryString(97406), NGUIText.Alignment.Left);
    }
}
