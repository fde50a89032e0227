/*
 * Runs a PvP contest panel. Awake binds the prefab objects and fills the static parts: the
 * activity text, the remaining attempts, the reward items, the level and description, and the
 * player's own rank row. These come from tables and the shared PvPContestData, and both scroll
 * lists are parked offscreen at this point. Live data arrives through the events registered in
 * OnEnable. A rank-data response reaches UpdatePanelByRequestMsg, which starts the countdown, sets
 * the prize icons once, and fills the ranking list, the record labels and the streak tips. A
 * one-second timer drives UpdateTime. The buttons only send match, cancel or reward requests; the
 * panel changes when the matching events come back, and OnDisable undoes every registration, the
 * timer and the effects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Games.Item;
using UnityEngine;
using Garrevex;

public class PvPContestPanel : ComponentBase
{
    public override void Awake()
    {
        // SetAttributes must run first, because every field used below is assigned there from the
        // prefab's attribute lists.
        SetAttributes();
        m_pvpContestData = GameManager.gameManager.PlayerDataPool.PvPContestData;

        // The ranking list is moved far offscreen and its real position is saved.
        // FillLeftScrollView moves it back to m_leftShowPosit once there is rank data, so an empty
        // list is never visible.
        m_rankWrapContentHelper = UIWrapContentHelper.Create(m_rankWrapContent);
        m_rankWrapContentHelper.OnRenderEvent = OnRenderRankWrapContent;

        m_leftHidePosit = new Vector3(-10000, -10000, 0);
        m_leftShowPosit = m_rankWrapContent.transform.localPosition;
        m_rankWrapContent.transform.localPosition = m_leftHidePosit;

        // The streak reward tips on the right, likewise until the first rank data (FillRightScrollView).
        m_rewardTipsWrapContentHelper = UIWrapContentHelper.Create(m_rewardTipsWrapContent);
        m_rewardTipsWrapContentHelper.OnRenderEvent = OnRenderRewardTipsWrapContent;
        m_rightHidePosit = new Vector3(-10000, -10000, 0);
        m_rightShowPosit = m_rewardTipsWrapContent.transform.localPosition;
        m_rewardTipsWrapContent.transform.localPosition = m_rightHidePosit;

        Tab_ActivityBase  Single = DataInstance<Tab_ActivityBase>.Instance.GetDataById(8);
        if (null != Single)
        {
            m_TimeLabel.text = Single.TxtTips;

            m_TypeLabel.text = 0 == Single.OpenTimeType
                ? StrDictionary.GetClientDictionaryString(1667046)
                : StrDictionary.GetClientDictionaryString(1667047);


            // The mission value packs two parts. The last two digits are the attempts used, and
            // the value divided by 1000 is a time stamp. For example, 1234503 gives a count of 3
            // and a time of 1234; the hundreds digit is dropped by both operations.
            int iJoinCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)Single.JoinCountId) % 100;
            int iJoinTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)Single.JoinCountId) / 1000;
            // If the stored time differs from the refresh time computed for the daily five-o'clock
            // reset, the stored count is treated as stale and all Rounds are available. Otherwise
            // the used count is subtracted, so with Rounds 5 and 3 used, 2 remain.
            if (TimeCheckHelp.CheckRefreshTime(iJoinTime, ERefreshType.DailyAtFive) != iJoinTime)
            {
                iJoinCount = Single.Rounds;
            }
            else
            {
                iJoinCount = Single.Rounds - iJoinCount;
            }


            // A positive remainder shows as "2/5" in one color and enables the match button. Zero
            // or less shows the count in red and swaps in the disabled button, which
            // MatchBtnOnClick later checks to refuse matching.
            if (iJoinCount > 0)
            {
                StringBuilder builder = MyStrBuilder.Get();
                builder.Append("[FBFFFF]");
                builder.Append(iJoinCount);
                builder.Append("/");
                builder.Append(Single.Rounds);
                builder.Append("[-]");
                string iNum = builder.ToString();
                MyStrBuilder.Recycle(builder);

                m_CountLabel.text = iNum;
                m_EnableBtn.SetActive(true);
                m_DisableBtn.SetActive(false);
            }
            else
            {
                StringBuilder builder = MyStrBuilder.Get();
                builder.Append("[F93F4C]");
                builder.Append(iJoinCount);
                builder.Append("[-][FBFFFF]/");
                builder.Append(Single.Rounds);
                builder.Append("[-]");
                string iNum = builder.ToString();
                MyStrBuilder.Recycle(builder);

                m_CountLabel.text = iNum;
                m_EnableBtn.SetActive(false);
                m_DisableBtn.SetActive(true);
            }


            // The loop is capped by the three controls built in SetAttributes, so any reward ids
            // beyond the third are ignored. A reward id missing from the item table hides that
            // control instead of showing an empty item.
            for (int i = 0; i < Single.RewardIDList.Count; ++i)
            {
                if (i > m_ItemCtrls.Length - 1)
                    break;
                Tab_CommonItem E = DataInstance<Tab_CommonItem>.Instance.GetDataById(Single.RewardIDList[i]);
                if (E != null)
                {
                    CItem Item = new CItem();
                    Item.ItemId = E.Id;
                    m_ItemCtrls[i].ChangeItem(Item, m_BitNum);
                    m_ItemCtrls[i].SetBtnOnClickNoneBtnAndNoneGetPath();
                }
                else
                {
                    m_ItemCtrls[i].gameObject.SetActive(false);
                }
            }

        }


        {
            Tab_CopySceneLimit LimitSingle = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(50);
            if(LimitSingle!=null)
            {
                m_LevelLabel.text = LimitSingle.MinLvl.ToString();//等级

                string text= StrDictionary.GetClientDictionaryString(LimitSingle.IntroduceId);
                // The pattern removes every bracketed run with no nested brackets, such as
                // "[FF0000]" or "[-]". For example, "[FF0000]Lv 30[-]" becomes "Lv 30", leaving
                // the description without inline color tags.
                Regex r = new Regex(@"\[[^\[\]]+\]",RegexOptions.IgnoreCase);
                text = r.Replace(text, "");
                m_DescLabel.text = text;//说明
            }
        }

        //首胜
        m_FirstWinReward = GameManager.gameManager.PlayerDataPool.PvPContestData.FirstWinReward;
        // The effect is played only for state 1. The finish flags below show only for state 2, so
        // state 0 shows neither.
        if(m_FirstWinReward ==1)
        {
            PlayRewardEffect(0);
        }

        //五连胜
        m_FiveBattleReward = GameManager.gameManager.PlayerDataPool.PvPContestData.FiveBattleReward;
        if(m_FiveBattleReward == 1)
        {
            PlayRewardEffect(1);
        }

        //完成标志
        m_FirstFinishFlag.SetActive(m_FirstWinReward == 2);
        m_FiveFinishFlag.SetActive(m_FiveBattleReward == 2);


        PlayerData Player = GameManager.gameManager.PlayerDataPool;
       
        //我的信息
        WELTATROPvpRankData d = Player.PvPContestData.RankData;

        m_myRoleNameLabel.text = d.PlayerName;//姓名
        m_myScoreLabel.text = d.Score.ToString();//拨乱值
        // The total games are capped at the activity's Rounds: 4 wins and 3 losses with Rounds 5
        // show "4/5". FillLeftScrollView later rewrites this label as wins over wins plus losses,
        // without the cap.
        m_mySuccRateLabel.text = d.WinNum.ToString() + "/" + Math.Min(d.WinNum + d.LoseNum, Single.Rounds).ToString();//战绩 参与最大局数 
        // The record and streak from the stored rank answer, for a panel opened again without one (the
        // reopen stack).
        FillRecordLabels(d);
        // A VIP level of 0 hides the label entirely rather than showing "V0".
        if (Player.VipLvl > 0)
        {
            m_myVipLevel.text = "V" + Player.VipLvl.ToString();//VIP等级
        }
        else
        {
            m_myVipLevel.gameObject.SetActive(false);
        }

        m_myRealmSp.spriteName = UITool.GetJingJieSprite((int)Player.RealmData.BigLevel);

        // The rank number is shown only when the score is above 0 and the rank is 50 or better.
        // Any other case shows a dictionary string, and the rank icon stays hidden in both
        // branches.
        if (d.Score > 0 && d.Rank <= 50) //积分为0认为未上榜
        {
            m_myRankLabel.text = d.Rank.ToString();
            m_myRankIcon.gameObject.SetActive(false);
        }
        else
        {
            m_myRankIcon.gameObject.SetActive(false);
            m_myRankLabel.text = StrDictionary.GetClientDictionaryString(1667048);
        }

        // These are called directly so that the event handlers and the countdown timer are in
        // place, and the left list is built from the stored top players, before Awake returns.
        OnEnable();
        Start();
    }

    //首胜奖励
    public void OnClickFirstWinRewardBtn()
    {
        // The click sends reward type 0 and changes nothing locally. The effect and the finish
        // flag update only when Event_SetPvpRewardState reaches SetPvpRewardState.
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);

        CG_GetPvpReward p = new CG_GetPvpReward();
        p.ClickRewardType = 0;
        NetworkSystem.Instance.SendMessage(p);

    }

    //五连胜
    public void OnClickFiveBattleRewardBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);

       // This is the same request as the first-win button with reward type 1. Those two values are
       // the same Type values that SetPvpRewardState and PlayRewardEffect switch on.
       CG_GetPvpReward p = new CG_GetPvpReward();
       p.ClickRewardType = 1;
       NetworkSystem.Instance.SendMessage(p);
    }

    //设置首胜、五连胜状态
    public void SetPvpRewardState(int Type,int State)
    {
        // Type 0 drives the first-win widgets and type 1 the five-battle widgets; any other type
        // is ignored. State 1 turns the effect holder on and creates the effect, every other state
        // turns it off, and state 2 also shows the finish flag.
        if(Type==0)
        {
            m_FirstWinReward = State;
            if (State == 1)
            {
                m_FirstWinEffect.SetActive(true);
                PlayRewardEffect(Type);
            }
            else
                m_FirstWinEffect.SetActive(false);
            m_FirstFinishFlag.SetActive(State==2);
            
        }
            
        else if (Type == 1)
        {
            m_FiveBattleReward = State;
            if (State == 1)
            {
                m_FiveBattleEffect.SetActive(true);
                PlayRewardEffect(Type);
            }
            else
                m_FiveBattleEffect.SetActive(false);
            m_FiveFinishFlag.SetActive(State == 2);

        }
    }

    //显示领取奖励特效
    public void PlayRewardEffect(int Type)
    {
        // Both effects are created under the same group name, RewardEffectName, which is what lets
        // OnDisable remove them with one call. Types other than 0 and 1 create nothing.
        if(Type == 0)
            EffectManager.Instance.CreateEffect("WSUIeffect/" + RewardEffectName, m_FirstWinEffect, 0, RewardEffectName,-1,null,false);
        else if(Type == 1)
            EffectManager.Instance.CreateEffect("WSUIeffect/" + RewardEffectName, m_FiveBattleEffect, 0, RewardEffectName, -1, null, false);
    }

    private void UpdateTime(System.Object o)
    {
        // Ticks are ignored until UpdatePanelByRequestMsg has set m_seconds from the server and
        // enabled the countdown. Until then the timer fires but the label keeps its initial text.
        if(m_isCanCountDown)
        {
            if (m_seconds <= 0)
            {
                m_leftTimeLabel.text = StrDictionary.GetClientDictionaryString(1667049);
                // The flag makes the close, the entry-button reset and the tip happen once per
                // panel instance. Without it, every later tick at zero would close the panel and
                // show the tip again.
                if (!m_isNotifiedBtnShowFlag)
                {
                    m_isNotifiedBtnShowFlag = true;
                    UIManager.CloseUI(EUIID.UI_pvp1);
                    GameManager.gameManager.PlayerDataPool.PvPContestData.IsShowPvpEntryBtn = false;
                    // 拨乱反正未开启
                    MessageTipManager.ShowTips(12019);
                }
            }
            else
            {
                // Seconds are split into minutes and seconds, each padded to two digits. For
                // example, 125 gives 2 and 5 and shows "02:05"; minutes of 100 or more print with
                // three digits.
                int tmp = m_seconds / 60;
                int tmp1 = m_seconds % 60;

                {
                    StringBuilder builder = MyStrBuilder.Get();

                    if (tmp < 10)
                    {
                        builder.Append("0");
                    }
                    builder.Append(tmp);

                    builder.Append(":");

                    if (tmp1 < 10)
                    {
                        builder.Append("0");
                    }
                    builder.Append(tmp1);

                    string str = builder.ToString();
                    MyStrBuilder.Recycle(builder);
                    m_leftTimeLabel.text = str;
                }

                // The color flag is true only while more than 60 seconds remain, so the label
                // changes color for the last minute. The decrement comes after display, so the
                // first tick shows the server's exact value.
                UIManager.SetLabelColorByEnough(m_leftTimeLabel, m_seconds > 60);
                m_seconds--;
            }

            // While the matching label is visible, each tick replaces the tip with a dictionary
            // string picked at random from the RAND_STR_DICT_ID range.
            if (m_isOnMatchingLabel.gameObject.activeSelf)
            {
                int index = RandomHelper.Instance.Range(RAND_STR_DICT_ID_STA, RAND_STR_DICT_ID_END);
                m_tipsLabel.text = StrDictionary.GetClientDictionaryString(index);
            }
        }
    }

    /// <summary>
    /// The main player is looked up from ObjManager on every access rather than cached, so each use
    /// sees the current object.
    /// </summary>
    Games.LogicObj.Obj_MainPlayer m_ObjMP
    {
        get { return Singleton<ObjManager>.Instance.MainPlayer; }
    }

    /// <summary>
    /// This sends only the player's GUID. The answer is expected to come back through the
    /// Event_UpdatePvpContestPanelByRequestMsg handler.
    /// </summary>
    void RequestPvpData()
    {
        CG_GetPvpRankData msg = new CG_GetPvpRankData();
        msg.PlayerId = m_ObjMP.GUID;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// The message passed here is freshly built, and FillLeftScrollView reads the top players from
    /// PvPContestData rather than from the message. The call therefore shows whatever ranking the
    /// data pool already holds, unless the new message's PvpTopPlayers is null.
    /// </summary>
    void Start()
    {
        GC_GetPvpRankData_Ret msg = new GC_GetPvpRankData_Ret();
        FillLeftScrollView(msg);
    }

    public void CloseBtnOnClick()
    {
        UIManager.CloseUI(EUIID.UI_pvp1);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
    }

    private void CancelMatch()
    {
        // The cancel carries the player's GUID, name and team id. When the team id is not -1, this
        // player is named as leader and every member's GUID, including this player's, is added to
        // the list.
        CG_PvpMatchCancel msg = new CG_PvpMatchCancel();
        msg.PvpMatchData = new WELTATROPvpMatchData();
        msg.PvpMatchData.PlayerId = m_ObjMP.GUID;
        msg.PvpMatchData.PlayerName = m_ObjMP.BaseAttr.RoleName;
        msg.PvpMatchData.TeamId = m_ObjMP.TeamManager.TeamId;
        if (m_ObjMP.TeamManager.TeamId != -1)
        {
            msg.PvpMatchData.LeaderGuid = m_ObjMP.GUID;
            for (int i = 0; i < m_ObjMP.TeamManager.MemberCount; ++i)
            {
                TeamMemberUnit m = m_ObjMP.TeamManager.GetMemberByIndex(i);
                msg.PvpMatchData.PlayerGuidList.Add(m.CharGuid);
            }
        }
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void MatchBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // The button toggles: while matching, a click cancels and sends nothing else. The checks
        // after this run in order, and each one stops the request.
        if (m_pvpContestData.IsOnMatching)
        {
            CancelMatch();
            return;
        }

        // The disabled button's visibility, set in Awake from the remaining attempts, is the
        // attempt check here. No separate count is kept.
        if (m_DisableBtn.activeSelf)
        {
            MessageTipManager.ShowTips(42004);//活动次数已用完。
            return;
        }

        // 小森林
        if (GameManager.gameManager.RunningScene == 53)
        {
            MessageTipManager.ShowTips(24021);
            return;
        }

        Games.LogicObj.Obj_MainPlayer MPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        // A player in a team only gets a confirm box whose OK quits the team. No match request is
        // sent, so the player must click again after leaving.
        if (MPlayer != null && MPlayer.IsInTeam())
        {
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1062), null,
                new MessageBoxLogic.OnOKClickParam(GameManager.gameManager.TeamManager.RequestQuitTeam));
            return;
        }

        // The request carries no fields. The matching state on screen changes only through the
        // Event_SetPvpMatchBtnState or Event_PvpResetMatchBtn handlers.
        CG_PvpMatch msg = new CG_PvpMatch();
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void SetMatchState(bool isOnMatching)
    {
        // The matching label and the tip label share visibility. The battle info container is
        // moved 22 units up while matching and back to the origin when not.
        m_isOnMatchingLabel.gameObject.SetActive(isOnMatching);
        m_tipsLabel.gameObject.SetActive(isOnMatching);
        if (!isOnMatching)
        {
            m_btnLabel.text = StrDictionary.GetClientDictionaryString(1667050);
            m_battalInfoContainer.transform.localPosition = new Vector3(0, 00, 0);
        }
        else
        {
            m_btnLabel.text = StrDictionary.GetClientDictionaryString(1667051);
            int index = RandomHelper.Instance.Range(RAND_STR_DICT_ID_STA, RAND_STR_DICT_ID_END);
            m_tipsLabel.text = StrDictionary.GetClientDictionaryString(index);
            m_battalInfoContainer.transform.localPosition = new Vector3(0, 22, 0);
        }
    }

    public void OnFilterValueChange()
    {
        // Update时触发
        if (m_isOnStartSet)
        {
            m_isOnStartSet = false;// 后续修改时，默认值会影响到OnFilterValueChange

            // On the first call, the stored preference is pushed into the toggle instead of the
            // toggle's initial value overwriting it. Every later call saves the toggle's value
            // into PvPContestData, so the choice outlives the panel.
            m_toggleBtn.value = m_pvpContestData.IsOnlyShowMine;
        }
        else
        {
            m_pvpContestData.IsOnlyShowMine = m_toggleBtn.value;
        }

        // The right list is rebuilt on every call. FillRightScrollView returns early while no rank
        // data has arrived.
        FillRightScrollView(m_pvpContestData.IsOnlyShowMine);
    }

    /// <summary>
    /// Shows the contest type's two prize items on the first-win and five-battle item controls. An
    /// unknown type gets ids of 0 and is logged only in development or editor builds.
    /// </summary>
    private void SetPrizeIcon(EPvpType pvpType)
    {
        CItem item0 = new CItem();
        CItem item1 = new CItem();

        m_pvpType = pvpType;
        switch (m_pvpType)
        {
            case EPvpType.OneVOne:
                {
                    item0.ItemId = 107000071;
                    item1.ItemId = 107000072;
                    break;
                }
            case EPvpType.ThreeVThree:
                {
                    item0.ItemId = 107000073;
                    item1.ItemId = 107000074;
                    break;
                }
            case EPvpType.FiveVFive:
                {
                    item0.ItemId = 107000075;
                    item1.ItemId = 107000076;
                    break;
                }
            default:
                {
                    item0.ItemId = 0;
                    item1.ItemId = 0;
                    if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
                    {
                        LogModule.ErrorLog("SetPrizeIcon base id =" + PvPContestData.PVP_ACTIVITY_BASE_ID + " pvpType=" + m_pvpType);
                    }
                    break;
                }
        }
        m_firstItemCtrl.ChangeItem(item0, m_BitNum);
        m_fiveItemCtrl.ChangeItem(item1, m_BitNum);

        // The flag is set only for a real type. UpdatePanelByRequestMsg therefore keeps retrying
        // the prize icons on each response until the server reports something other than None.
        m_isSetPrizeIocn = m_pvpType != EPvpType.None;
    }

    private void UpdatePanelByRequestMsg(GC_GetPvpRankData_Ret msg)
    {
        // Setting the seconds and enabling the countdown must come before FillRightScrollView
        // below, which returns early while the countdown is still disabled.
        m_seconds = msg.Time;
        m_isCanCountDown = true;

        // This keeps a reference to the message's list, not a copy, and List.Reverse works in
        // place, so the message's own list is reversed as well. The reversal is what puts the
        // entries in the order the tips list shows.
        m_allRewardTipsList = msg.PvpWinningStreak;
        m_allRewardTipsList.Reverse();
        m_pvpContestData.IsOnMatching = msg.IsPvpMatch;


        // The contest type from the message is written to the shared data only until prize icons
        // have been set for a real type. After that, later responses do not change PvpType.
        if (!m_isSetPrizeIocn)
        {
            m_pvpContestData.PvpType = (EPvpType)msg.PvpType;

            if (m_pvpContestData.PvpType == EPvpType.None)
            {
                LogModule.ErrorLog("UpdatePanelByRequestMsg SetPrizeIcon=" +
                               m_pvpContestData.PvpType);
            }
            else
            {
                if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
                {
                    LogModule.DebugLog("UpdatePanelByRequestMsg SetPrizeIcon="+
                                       m_pvpContestData.PvpType);
                }
            }

            SetPrizeIcon(m_pvpContestData.PvpType);
        }

        SetMatchState(m_pvpContestData.IsOnMatching);
        FillLeftScrollView(msg);
        FillLabelTextInfos(msg);
        FillRightScrollView(m_pvpContestData.IsOnlyShowMine);
        // Calling the tick directly shows the server time at once instead of waiting up to a
        // second. It also counts one second down, and it overwrites the placeholder text that
        // FillLabelTextInfos just set.
        UpdateTime(null);
    }

    private void FillLabelTextInfos(GC_GetPvpRankData_Ret msg)
    {
        // This toggle write is what later lets OnFilterValueChange restore the stored preference.
        m_toggleBtn.value = m_pvpContestData.IsOnlyShowMine;
        m_leftTimeLabel.text = StrDictionary.GetClientDictionaryString(1667052);
        FillRecordLabels(msg.PvpRankData);
    }

    private void FillRecordLabels(WELTATROPvpRankData data)
    {
        // The second number is wins plus losses with no cap. For example, 3 wins and 2 losses show
        // "3/5".
        m_successRateLabel.text = data.WinNum.ToString() + "/" + (data.LoseNum + data.WinNum).ToString();
        m_comboSuccessLabel.text = data.WinningStreak.ToString();
    }

    private void FillLeftScrollView(GC_GetPvpRankData_Ret msg)
    {
        // A null top-player list leaves the ranking list hidden and the own-rank row unchanged. An
        // empty but non-null list still shows the list.
        if (msg.PvpTopPlayers == null)
        {
            return;
        }

        // The data pool's list is sorted in place by ascending Rank, so rank 1 comes first.
        // Subtracting ranks is the comparison: for ranks 4 and 2, the result 2 places 2 before 4.
        m_pvpTopPlayers = GameManager.gameManager.PlayerDataPool.PvPContestData.TopRankData;
        if (m_pvpTopPlayers.Count > 1)
        {
            m_pvpTopPlayers.Sort(delegate (WELTATROPvpTopPlayer x, WELTATROPvpTopPlayer y)
            {
                return x.Rank - y.Rank;
            });
        }

        // The list is brought back from its offscreen position, then scrolled to the top and sized
        // to the player count, so a refresh never keeps an old scroll offset.
        m_rankWrapContent.transform.localPosition = m_leftShowPosit;
        m_rankWrapContentHelper.ResetScroll();
        m_rankWrapContentHelper.Refresh(m_pvpTopPlayers.Count);

        if (msg.PvpRankData != null && m_pvpTopPlayers != null)
        {
            // A rank beyond the number of listed players counts as not on the board. Ranks 1 to 3
            // use the medal icon at index rank minus one, and any other rank shows as a number.
            if (msg.PvpRankData.Rank > m_pvpTopPlayers.Count)
            {
                m_myOrderLabel.text = StrDictionary.GetClientDictionaryString(1667048);//未上榜
            }
            else if (msg.PvpRankData.Rank <= 3)
            {
                m_myRankIcon.spriteName = m_rankIconName[msg.PvpRankData.Rank - 1];
                m_myRankIcon.gameObject.SetActive(true);
                m_myOrderLabel.gameObject.SetActive(false);
            }
            else
            {
                m_myOrderLabel.text = (msg.PvpRankData.Rank.ToString() != null) ? msg.PvpRankData.Rank.ToString() : "";
                m_myRankIcon.gameObject.SetActive(false);
                m_myOrderLabel.gameObject.SetActive(true);
            }

            m_myVipLevel.text = "V" + GameManager.gameManager.PlayerDataPool.VipLvl.ToString();
            m_myVipLevel.gameObject.SetActive(GameManager.gameManager.PlayerDataPool.VipLvl > 0);
            m_myRealmSp.spriteName = UITool.GetJingJieSprite((int)GameManager.gameManager.PlayerDataPool.RealmData.BigLevel);

            m_myRoleNameLabel.text = msg.PvpRankData.PlayerName;
            m_mySuccRateLabel.text = msg.PvpRankData.WinNum.ToString() + "/" + (msg.PvpRankData.WinNum + msg.PvpRankData.LoseNum).ToString();
            m_myScoreLabel.text = (msg.PvpRankData.Score.ToString() != null) ? msg.PvpRankData.Score.ToString() : "";
        }
    }

    private void OnRenderRankWrapContent(GameObject gameObj, int idx)
    {
        if (gameObj.transform == null)
        {
            return;
        }

        if (m_pvpTopPlayers != null && m_pvpTopPlayers.Count > 0)
        {
            // The index is a position in the sorted list, so it maps directly to the row order
            // that FillLeftScrollView set up.
            WELTATROPvpTopPlayer info = m_pvpTopPlayers[idx];
            PvPRankTableItem item = this.CheckAndAddComp<PvPRankTableItem>(gameObj, true, null);

            item.OrderNoLabel.text = (info.Rank.ToString() != null) ? info.Rank.ToString() : "";
            item.RoleNameLabel.text = info.PlayerName;
            item.SuccRateLabel.text = info.WinNum.ToString() + "/" + (info.LoseNum + info.WinNum).ToString();
            item.ScoreLabel.text =  info.Score.ToString() ?? "";
            // The realm sprite is changed only when the realm level exists in the table. Otherwise
            // the row keeps whatever sprite it already had.
            if (null != DataInstance<Tab_AdvancedBase>.Instance.GetDataById(info.RealmLevel))
            {
                item.RealmSp.spriteName = UITool.GetJingJieSprite(info.RealmLevel);
            }

            if (info.VipLevel > 0)
            {
                item.VipLevel.gameObject.SetActive(true);
                item.VipLevel.text = "V" + info.VipLevel.ToString(); ;
            }
            else
            {
                item.VipLevel.gameObject.SetActive(false);
            }

            // Medal art goes by row position: the first three rows get the matching background and
            // icon and hide the number and stripes. Later rows alternate stripes, so index 4 shows
            // Bg2 and index 5 shows Bg1.
            if (idx < 3)
            {
                item.RankBg.spriteName = m_rankBgName[idx];
                item.RankIcon.spriteName = m_rankIconName[idx];

                item.RankBg.gameObject.SetActive(true);
                item.RankIcon.gameObject.SetActive(true);
                item.OrderNoLabel.gameObject.SetActive(false);
                item.Bg2.SetActive(false);
                item.Bg1.SetActive(false);
            }
            else
            {
                item.RankBg.gameObject.SetActive(false);
                item.RankIcon.gameObject.SetActive(false);
                item.OrderNoLabel.gameObject.SetActive(true);

                item.Bg2.SetActive((idx % 2) == 0);
                item.Bg1.SetActive(!item.Bg2.activeSelf);
            }
        }
    }

    private void OnRenderRewardTipsWrapContent(GameObject gameObj, int idx)
    {
        if (gameObj.transform == null)
        {
            return;
        }

        if (m_currentRewardTipsList == null)
        {
            return;
        }

        // Out-of-range indexes are skipped, since the wrap content can ask for rows while the list
        // is being swapped by the filter toggle.
        if (idx < 0 || idx >= m_currentRewardTipsList.Count)
            return;

        WELTATROPvpWinningStreak info = m_currentRewardTipsList[idx];

        PvPRewardTipsTableItem item = this.CheckAndAddComp<PvPRewardTipsTableItem>(gameObj, true, null);

        // A streak of -1 marks a match-result entry, which is worded from this player's side. The
        // text uses the player's entry in the win or lose number list at the same position as
        // their GUID, with one-versus-one and team contests using different strings.
        if (info.WinningStreak == -1)
        {
            if (info.PlayerGuidWin.Contains(m_ObjMP.GUID))
            {
                int index = info.PlayerGuidWin.IndexOf(m_ObjMP.GUID);
                if (m_pvpType == EPvpType.OneVOne)
                    item.m_tipsLabel.text = StrDictionary.GetClientDictionaryString(12024, info.PlayerNameLose, info.PlayerMatchNumWin[index]);
                else
                    item.m_tipsLabel.text = StrDictionary.GetClientDictionaryString(12043, info.PlayerNameLose, info.PlayerMatchNumWin[index]);
            }
            // If the player's GUID is in both lists, this losing text replaces the winning one. If
            // it is in neither, the row keeps its previous text.
            if (info.PlayerGuidLose.Contains(m_ObjMP.GUID))
            {
                int index = info.PlayerGuidLose.IndexOf(m_ObjMP.GUID);
                if (m_pvpType == EPvpType.OneVOne)
                    item.m_tipsLabel.text = StrDictionary.GetClientDictionaryString(12025, info.PlayerNameWin, info.PlayerMatchNumLose[index]);
                else
                    item.m_tipsLabel.text = StrDictionary.GetClientDictionaryString(12044, info.PlayerNameWin, info.PlayerMatchNumLose[index]);        
            }
        }
        else
        {
            // A streak entry without a loser name shows only the winner and the streak; with a
            // loser name, all three appear.
            if (info.PlayerNameLose == null || info.PlayerNameLose == "")
            {
                item.m_tipsLabel.text = StrDictionary.GetClientDictionaryString(12000, info.PlayerNameWin, info.WinningStreak);
            }
            else
            {
                item.m_tipsLabel.text = StrDictionary.GetClientDictionaryString(12001, info.PlayerNameWin, info.PlayerNameLose, info.WinningStreak);
            }
        }
    }

    private List<WELTATROPvpWinningStreak> GetOnlyMe(List<WELTATROPvpWinningStreak> all)
    {
        // A new list is built, so filtering never changes m_allRewardTipsList. Entries keep their
        // order and are kept when the player is on either side.
        List<WELTATROPvpWinningStreak> list = new List<WELTATROPvpWinningStreak>();
        for (int i = 0; i < all.Count; ++i)
        {
            WELTATROPvpWinningStreak info = all[i];
            if (info.PlayerGuidWin.Contains(m_ObjMP.GUID) || info.PlayerGuidLose.Contains(m_ObjMP.GUID))
            {
                list.Add(info);
            }
        }
        return list;
    }

    private void FillRightScrollView(bool isOnlyShowMe)
    {
        // 数据未同步
        if (!m_isCanCountDown)
        {
            return;
        }
        // With the filter off, the current list is the same object as the full list. With it on,
        // it is a filtered copy built from scratch on every call.
        if (isOnlyShowMe)
        {
            m_currentRewardTipsList = GetOnlyMe(m_allRewardTipsList);
        }
        else
        {
            m_currentRewardTipsList = m_allRewardTipsList;
        }
        if (m_currentRewardTipsList == null)
        {
            return;
        }

        // The scroll is reset and the row count updated before the list is moved back onscreen, so
        // the first visible frame already shows the new rows.
        m_rewardTipsWrapContentHelper.ResetScroll();
        m_rewardTipsWrapContentHelper.Refresh(m_currentRewardTipsList.Count);
        m_rewardTipsWrapContent.transform.localPosition = m_rightShowPosit;
    }

    private void ResetMatchBtn()
    {
        // Both the shared flag and the widgets are cleared, so MatchBtnOnClick will send a new
        // match request instead of a cancel on the next click.
        m_pvpContestData.IsOnMatching = false;
        SetMatchState(m_pvpContestData.IsOnMatching);
    }

    private void UpdatePvpMoney(int pvpMoney)
    {
        m_scoreLabel.text = pvpMoney.ToString() ?? "";
    }

    public override void OnEnable()
    {
        // Each registration here has a matching removal in OnDisable. Any new event must be added
        // to both, or a disabled panel would keep receiving it.
        CEventManager.Instance.RegisterEvent<GC_GetPvpRankData_Ret>(EEventType.Event_UpdatePvpContestPanelByRequestMsg, UpdatePanelByRequestMsg);
        CEventManager.Instance.RegisterEvent(EEventType.Event_PvpResetMatchBtn, ResetMatchBtn);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdatePvpMoney, UpdatePvpMoney);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetPvpMatchBtnState, SetMatchState);
        CEventManager.Instance.RegisterEvent<int,int>(EEventType.Event_SetPvpRewardState, SetPvpRewardState);
        // 本地数据1s推进
        m_timerID = CreateAndAddTimer(0f, 1f, -1, false, UpdateTime);
    }

    /// <summary>
    /// Removing the effect group clears both reward effects, since PlayRewardEffect creates them
    /// under the same name.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_GetPvpRankData_Ret>(EEventType.Event_UpdatePvpContestPanelByRequestMsg, UpdatePanelByRequestMsg);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_PvpResetMatchBtn, ResetMatchBtn);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdatePvpMoney, UpdatePvpMoney);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetPvpMatchBtnState, SetMatchState);
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_SetPvpRewardState, SetPvpRewardState);

        // 取消计时器
        RemoveTimer(m_timerID);

        EffectManager.Instance.RemoveByGroupName(RewardEffectName);
    }

    private UIScrollView m_rankScrollView;
    private UICustomWrapContent m_rankWrapContent;

    private UIScrollView m_rewardTipsScrollView;
    private UICustomWrapContent m_rewardTipsWrapContent;

    private UILabel m_myOrderLabel;
    private UILabel m_myRoleNameLabel;
    private UILabel m_mySuccRateLabel;
    private UILabel m_myScoreLabel;

    private UISprite m_myRankIcon;
    private UILabel m_myVipLevel;
    private UILabel m_myRankLabel;
    private UISprite m_myRealmSp;

    private UILabel m_leftTimeLabel;
    private UILabel m_successRateLabel;
    private UILabel m_scoreLabel;
    private UILabel m_comboSuccessLabel;
    private UIToggle m_toggleBtn;
    private UILabel m_btnLabel;
    private UILabel m_isOnMatchingLabel;
    private UILabel m_tipsLabel;
    private UIItemCtrl m_firstItemCtrl;
    private UIItemCtrl m_fiveItemCtrl;

    private GameObject m_battalInfoContainer;

    private Tab_CommonItem m_firstComItem;
    private Tab_CommonItem m_fiveComItem;
    private PvPContestData m_pvpContestData;

    /// <summary>
    /// This stays true only until the first OnFilterValueChange, which uses it to load rather than
    /// save the filter preference.
    /// </summary>
    private bool m_isOnStartSet = true;

    // 倒计时
    private int m_seconds;

    /// <summary>
    /// The type from the last SetPrizeIcon call. The streak tips use it to choose between the
    /// one-versus-one and team wordings.
    /// </summary>
    private EPvpType m_pvpType = EPvpType.None;
    /// <summary>
    /// Both arrays have three entries, indexed by row position 0 to 2 in the ranking list or by own
    /// rank minus one.
    /// </summary>
    private string[] m_rankIconName = new string[] { "paiming_01", "paiming_02", "paiming_03" };
    private string[] m_rankBgName = new string[] { "RankBg_1", "RankBg_2", "RankBg_3" };

    // 尽量前端处理好数据
    private List<WELTATROPvpWinningStreak> m_allRewardTipsList;
    /// <summary>
    /// Either the same object as m_allRewardTipsList or a filtered copy from GetOnlyMe. The tips
    /// renderer reads only this list.
    /// </summary>
    private List<WELTATROPvpWinningStreak> m_currentRewardTipsList;

    private bool m_isNotifiedBtnShowFlag = false;
    /// <summary>
    /// Set only by UpdatePanelByRequestMsg. It gates both the countdown and every right-list
    /// refill, so nothing on the right shows before the first rank data.
    /// </summary>
    private bool m_isCanCountDown = false;

    /// <summary>
    /// Random tip ids are drawn between these two bounds on each matching tick and on entering the
    /// matching state.
    /// </summary>
    private const int RAND_STR_DICT_ID_STA = 12002;
    private const int RAND_STR_DICT_ID_END = 12011;

    /// <summary>
    /// The effect resource name doubles as the group name passed to EffectManager, so creation and
    /// removal stay tied together.
    /// </summary>
    private string RewardEffectName = "WS_UI_jiangli_tishi_01";
    private UIWrapContentHelper m_rankWrapContentHelper;
    private UIWrapContentHelper m_rewardTipsWrapContentHelper;

    private List<WELTATROPvpTopPlayer> m_pvpTopPlayers;

    /// <summary>
    /// The hide positions keep the lists far offscreen until data is ready; the show positions are
    /// the prefab's own positions, captured in Awake.
    /// </summary>
    private Vector3 m_leftHidePosit;
    private Vector3 m_leftShowPosit;
    private Vector3 m_rightHidePosit;
    private Vector3 m_rightShowPosit;

    private bool m_isSetPrizeIocn = false;

    #region 界面组件
    UILabel m_TimeLabel;//活动时间
    UILabel m_CountLabel;//剩余次数
    UILabel m_TypeLabel;//每日 每周
    UILabel m_LevelLabel;//等级
    UILabel m_DescLabel;//说明
    GameObject m_EnableBtn;
    GameObject m_DisableBtn;
    UIItemCtrl[] m_ItemCtrls;

    GameObject m_FirstWinEffect;
    GameObject m_FiveBattleEffect;

    GameObject m_FirstFinishFlag;
    GameObject m_FiveFinishFlag;
    #endregion

    #region UI数据
    int m_FirstWinReward;//1为可领取，2为已完成
    int m_FiveBattleReward;//1为可领取，2为已完成

    int m_BitNum;//掉落个数前缀特效类型
    #endregion


    int m_timerID;//计时器ID

    /// <summary>
    /// These indexes must match the order of the attribute lists on the prefab.
    /// </summary>
    void SetAttributes()
    {
        // The array size of three sets how many activity reward ids Awake can display.
        m_ItemCtrls = new UIItemCtrl[3];
        // The result is passed to every ChangeItem call in this panel as the drop-count effect
        // type.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6306);
        AttributeList attriList = GetAttrList();
        m_rankScrollView = attriList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_rankWrapContent = attriList.m_lstGameObj[1].GetComponent<UICustomWrapContent>();
        m_rewardTipsScrollView = attriList.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_rewardTipsWrapContent = attriList.m_lstGameObj[3].GetComponent<UICustomWrapContent>();
        m_toggleBtn = attriList.m_lstGameObj[4].GetComponent<UIToggle>();
        m_firstItemCtrl = this.CheckAndAddComp<UIItemCtrl>(attriList.m_lstGameObj[5], true, null);
        m_fiveItemCtrl = this.CheckAndAddComp<UIItemCtrl>(attriList.m_lstGameObj[6], true, null);
        m_battalInfoContainer = attriList.m_lstGameObj[7];

        m_EnableBtn = attriList.m_lstGameObj[8];
        m_DisableBtn = attriList.m_lstGameObj[9];

        m_ItemCtrls[0] = this.CheckAndAddComp<UIItemCtrl>(attriList.m_lstGameObj[10], true, null);
        m_ItemCtrls[1] = this.CheckAndAddComp<UIItemCtrl>(attriList.m_lstGameObj[11], true, null);
        m_ItemCtrls[2] = this.CheckAndAddComp<UIItemCtrl>(attriList.m_lstGameObj[12], true, null);

        m_FirstWinEffect = attriList.m_lstGameObj[13];
        m_FiveBattleEffect = attriList.m_lstGameObj[14];
        m_FirstFinishFlag = attriList.m_lstGameObj[15];
        m_FiveFinishFlag = attriList.m_lstGameObj[16];

        m_myOrderLabel = attriList.m_lstLabel[0];   
        m_myRoleNameLabel = attriList.m_lstLabel[1];
        m_mySuccRateLabel = attriList.m_lstLabel[2];
        m_myScoreLabel = attriList.m_lstLabel[3];

        m_leftTimeLabel = attriList.m_lstLabel[4];
        m_successRateLabel = attriList.m_lstLabel[5];
        m_scoreLabel = attriList.m_lstLabel[6];
        m_comboSuccessLabel = attriList.m_lstLabel[7];
        m_btnLabel = attriList.m_lstLabel[8];
        m_isOnMatchingLabel = attriList.m_lstLabel[9];
        m_tipsLabel = attriList.m_lstLabel[10];

        m_TimeLabel = attriList.m_lstLabel[11];
        m_CountLabel = attriList.m_lstLabel[12];
        m_TypeLabel = attriList.m_lstLabel[13];
        m_LevelLabel = attriList.m_lstLabel[14];
        m_DescLabel = attriList.m_lstLabel[15];

        m_myVipLevel = attriList.m_lstLabel[16];
        m_myRankLabel = attriList.m_lstLabel[17];

        m_myRankIcon = attriList.m_lstSprite[0];
        m_myRealmSp = attriList.m_lstSprite[1];

        // The buttons are bound by index, in the order close, match, first-win reward, five-battle
        // reward. Reordering them on the prefab would silently swap these actions.
        attriList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseBtnOnClick));
        attriList.m_lstUIButton[1].onClick.Add(new EventDelegate(MatchBtnOnClick));
        attriList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickFirstWinRewardBtn));
        attriList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickFiveBattleRewardBtn));
    }
}
