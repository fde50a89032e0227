/*
 * Decides which activities the player may see and join, and turns clicks on activity entries into
 * actions. GetCanJoinList passes each table row through several checks in turn. CanInsertActivity
 * handles the cross-server and level gate, and CanJoinAfterSomeDayOpen handles days since server
 * open. CanJoinActivity then calls ActivityLimit, IsActivityTime and TomorrowActivity. Every
 * member is static and reads shared state through GameManager.gameManager: player attributes,
 * server config, and mission data ints that pack a period stamp above a count, split by /1000 (or
 * /100) and %1000 (or %100). ActivityOnClick and CopySceneOnClick map a row's SearchType or
 * InitLogic to UI, pathfinding or mission calls, and other helpers read memory-challenge progress,
 * treasure awards and limited-sale timing.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Garrevex;

public class ActivityUtils
{
    /// <summary>
    /// 是否开了跨服，判断玩家等级是否达到开启跨服的要求，而且平台是否配置了跨服
    /// </summary>
    /// <returns></returns>
    public static bool IsOpenOtherWorldFunc()
    {
        // Cross-server features need both this level gate (level 351 or above passes) and a
        // configured world server host; IsOpenOtherWorld holds the host test alone.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 351)
        {
            return false;
        }
        // An empty host or the loopback address counts as no cross-server configured.
        if (String.IsNullOrEmpty(GameManager.gameManager.ServerCfg.WorldServerHost) || GameManager.gameManager.ServerCfg.WorldServerHost.Equals("127.0.0.1"))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 是否配置了跨服，只判断平台是否开启跨服
    /// </summary>
    /// <returns></returns>
    public static bool IsOpenOtherWorld()
    {
        if (String.IsNullOrEmpty(GameManager.gameManager.ServerCfg.WorldServerHost) || GameManager.gameManager.ServerCfg.WorldServerHost.Equals("127.0.0.1"))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 判断一个活动是否可以添加到活动表中进行判断
    /// </summary>
    /// <returns></returns>
    public static bool CanInsertActivity(Tab_ActivityBase vData)
    {
        bool bFlag = false;
        // OpenType -1 is always listed, and 0 only when no cross-server is configured. OpenType 1
        // is listed only when cross-server is configured, both level limits are set (not -1) and
        // the level lies in MinLvlLimit..MaxLvlLimit inclusive, so limits 300..400 with level 350
        // pass. Any other OpenType yields false.
        switch (vData.OpenType)
        {
            case -1:
                bFlag = true;
                break;
            case 0:
                if (IsOpenOtherWorld() == false)
                {
                    bFlag = true;
                }
                break;
            case 1:
                if (IsOpenOtherWorld() == true && vData.MinLvlLimit != -1 && vData.MaxLvlLimit != -1
                    && GameManager.gameManager.PlayerDataPool.AttrData.Level >= vData.MinLvlLimit
                    && GameManager.gameManager.PlayerDataPool.AttrData.Level <= vData.MaxLvlLimit)
                {
                    bFlag = true;
                }
                break;
            default:
                break;
        }
        return bFlag;
    }

    /// <summary>
    /// Appends to vCanJoinList without clearing it, so the caller decides its starting contents.
    /// Only the welfare-hall entry is guarded against duplicates; other rows are added each time
    /// they pass.
    /// </summary>
    public static void GetCanJoinList(List<Tab_ActivityBase> vDataList, ref List<Tab_ActivityBase> vCanJoinList, bool CheckRed = false)
    {
        for (int i = 0; i < vDataList.Count; i++)
        {
            Tab_ActivityBase data = vDataList[i];
            // Rows failing CanInsertActivity are skipped before any special case is considered.
            if (ActivityUtils.CanInsertActivity(data))
            {
                //检查是否是老虎机
                if (CheckRed && data.ID == 49)
                {
                    // With CheckRed set, ID 49 is dropped here, before the welfare-hall or general
                    // checks.
                    continue;
                }
                // The welfare-hall row bypasses the general checks. It is listed only when the
                // player has welfare data entries and IsFuLiDaTingActivityDone reports unfinished,
                // and the loop moves on whether or not it was added.
                if (data.ID == ((int)EActivity.FuLiDaTing))
                {
                    if (GameManager.gameManager.PlayerDataPool.FuLiDaTing.FuLiDataList.Count > 0 && ActivityUtils.IsFuLiDaTingActivityDone() == false && vCanJoinList.Contains(data) == false)
                    {
                        vCanJoinList.Add(data);
                    }
                    continue;
                }

                // General rows need the days-since-open gate, an OpenTimeType other than 6 (the
                // same exclusion IsCanJoinActivity applies), and CanJoinActivity with the same
                // CheckRed flag.
                if (ActivityUtils.CanJoinAfterSomeDayOpen(data.ID) && data.OpenTimeType != 6 && ActivityUtils.CanJoinActivity(data, CheckRed))
                {
                    vCanJoinList.Add(data);
                }
            }
        }
    }
    /// <summary>
    /// 不是在活动时间内也不能进行
    /// </summary>
    /// <param name="vData"></param>
    /// <returns></returns>
    public static bool CanJoinActivity(Tab_ActivityBase vData, bool checkRed = false)
    {
        bool bFlag = false;
        // The join limit and the time window are hard gates; after them the first matching branch
        // below grants entry.
        if (!ActivityUtils.ActivityLimit(vData))
        {
            return false;
        }
        if (ActivityUtils.IsActivityTime(vData.ID) == false)
        {
            return false;
        }

        // A record from an earlier refresh period makes the activity fresh again, so it passes
        // whatever its count. Otherwise nJoinCount holds the stored count for the branches that
        // follow.
        if (ActivityUtils.TomorrowActivity(vData, out int nJoinCount))
        {
            bFlag = true;
        }
        else if (vData.TotalPoint != 0 && nJoinCount * vData.ActivityPoint < vData.TotalPoint)
        {
            bFlag = true;
        }
        else if (nJoinCount < vData.Rounds)
        {
            bFlag = true;
        }
        else if ((vData.TotalPoint == 0 && vData.Rounds == 0) || vData.Rounds == 0)
        {
            bFlag = true;
        }
        else if (vData.InitLogic == 7 && checkRed == false)
        {
            //我系统
            bFlag = true;
        }
        return bFlag;
    }

    /// <summary>
    /// 是不是明天的活动
    /// </summary>
    /// <returns></returns>
    public static bool TomorrowActivity(Tab_ActivityBase vData, out int nJoinCount)
    {
        bool bFlag = false;
        // The mission data int packs a period stamp and a count: a stored 12345004 gives count 4
        // (%1000) and stamp 12345 (/1000).
        nJoinCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.AddActivityId) % 1000;
        int nValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.AddActivityId) / 1000;
        // RefreshType 2 compares the stamp with the weekly refresh value; every other RefreshType
        // uses the daily one.
        if (vData.RefreshType == 2)
        {
            //每周
            int nWeek = TimeCheckHelp.CheckRefreshTime(nValue, ERefreshType.WeeklyAtFive);
            // A stamp of 0 means nothing was recorded, so it never counts as an earlier period. A
            // nonzero stamp that differs from CheckRefreshTime's result marks the record stale:
            // the method returns true and sets nJoinCount to -1, so callers do not use the old
            // count.
            if (nValue != 0 && nValue != nWeek)
            {
                bFlag = true;
                nJoinCount = -1;
            }
        }
        else
        {
            //每天
            int nDay = TimeCheckHelp.CheckRefreshTime(nValue, ERefreshType.DailyAtFive);
            // Same staleness rule as the weekly branch, checked against the daily value.
            if (nValue != 0 && nValue != nDay)
            {
                bFlag = true;
                nJoinCount = -1;
            }
        }
        return bFlag;
    }
    /// <summary>
    /// 是否福利大厅的
    /// </summary>
    /// <returns></returns>
    public static bool IsFuLiDaTingActivityDone()
    {
        // Returns false outright when the welfare-hall function bit is not open.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.FuliHall) == true)
        {
            bool bFlag = false;
            // CheckRefreshTime with 0 serves as today's stamp; each entry's stored stamp is
            // compared with it.
            int TodayCount = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.DailyAtFive);
            // nTotalPoint sums each found activity's TotalPoint, and nTotalNum sums today's count
            // times ActivityPoint. Two rows with TotalPoint 50 and ActivityPoint 10, each counted
            // 5 today, give 100 >= 100, which means done. If one stamp is stale, its count becomes
            // 0 and the sum drops to 50 < 100.
            int nTotalPoint = 0;
            int nTotalNum = 0;
            var FuLiData = GameManager.gameManager.PlayerDataPool.FuLiDaTing.FuLiDataList;
            for (int i = 0; i < FuLiData.Count; i++)
            {
                Tab_ActivityBase vActivity = DataInstance<Tab_ActivityBase>.Instance.GetDataById(FuLiData[i].ActivityId);
                if (vActivity != null)
                {
                    nTotalPoint += vActivity.TotalPoint;
                    int nData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vActivity.AddActivityId);
                    int nValue = nData / 1000;//记录的时间
                    bFlag = false;
                    if (nValue != TodayCount)
                    {
                        // bFlag is reset for each activity, so only an activity with a stale
                        // stamp has its count zeroed.
                        bFlag = true;
                    }
                    // The count here is taken with %100 from the packed value.
                    int nCount = nData % 100;//记录的次数
                    if (bFlag == true)
                    {
                        nCount = 0;
                    }
                    nTotalNum += nCount * vActivity.ActivityPoint;
                }
                else
                {
                    // An entry with no activity row is judged by its mission flag instead; an
                    // unset flag returns false at once and skips the remaining entries.
                    if (!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)FuLiData[i].MFId))
                    {
                        return false;
                    }
                }
            }
            // With no entries both sums stay 0, so 0 >= 0 returns true whenever the function bit
            // is open.
            if (nTotalNum >= nTotalPoint)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 是擂台活动才能进入
    /// </summary>
    /// <returns></returns>
    public static bool IsLadderActivityTime()
    {
        // Five fixed weekly windows are tried in turn with EEveryWeek. Each needs both the begin
        // and the end trigger to report true, and any match returns true.
        if (Garrevex.TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EEveryWeek, 12100)
            && Garrevex.TimeCheckHelp.Instance.IsTrigger_EndTime(ETimeType.EEveryWeek, 12200))
        {
            return true;
        }

        if (Garrevex.TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EEveryWeek, 32100)
            && Garrevex.TimeCheckHelp.Instance.IsTrigger_EndTime(ETimeType.EEveryWeek, 32200))
        {
            return true;
        }

        if (Garrevex.TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EEveryWeek, 52100)
            && Garrevex.TimeCheckHelp.Instance.IsTrigger_EndTime(ETimeType.EEveryWeek, 52200))
        {
            return true;
        }

        if (Garrevex.TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EEveryWeek, 22100)
            && Garrevex.TimeCheckHelp.Instance.IsTrigger_EndTime(ETimeType.EEveryWeek, 22200))
        {
            return true;
        }

        if (Garrevex.TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EEveryWeek, 42100)
            && Garrevex.TimeCheckHelp.Instance.IsTrigger_EndTime(ETimeType.EEveryWeek, 42200))
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// 是赤鸡活动的时间内
    /// </summary>
    /// <returns></returns>
    public static bool IsChiJiActivityTime()
    {
        // A missing FriedChicken row means the activity is closed.
        Tab_ActivityBase m_Data = DataInstance<Tab_ActivityBase>.Instance.GetDataById((int)EActivity.FriedChicken);
        if (m_Data == null)
        {
            return false;
        }

        // OpenTimeList and EndTimeList are paired by index, so EndTimeList needs at least as many
        // entries as OpenTimeList. A negative entry disables its slot, and the row's OpenTimeType
        // sets the time type for both triggers.
        for (int i = 0; i < m_Data.OpenTimeList.Count; i++)
        {
            int nOpen = m_Data.OpenTimeList[i];
            int nEnd = m_Data.EndTimeList[i];
            if (nOpen >= 0 && nEnd >= 0 && TimeCheckHelp.Instance.IsTrigger_BeginTime((ETimeType)m_Data.OpenTimeType, nOpen)
                && TimeCheckHelp.Instance.IsTrigger_EndTime((ETimeType)m_Data.OpenTimeType, nEnd))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 活动是否在活动时间内
    /// </summary>
    /// <param name="nActivityID"></param>
    /// <returns></returns>
    public static bool IsActivityTime(int nActivityID)
    {
        Tab_ActivityBase m_Data = DataInstance<Tab_ActivityBase>.Instance.GetDataById(nActivityID);
        if (m_Data == null)
        {
            return false;
        }

        // For these three activities, during the first three days after server open the timing
        // comes from the paired OpenSvr row instead. A missing paired row means closed, and the
        // out values of SeverOpenedThreeDay are not used here.
        if (nActivityID == (int)EActivity.OceanMonster || nActivityID == (int)EActivity.FirstDemonStep || nActivityID == (int)EActivity.HighLoolInvasion)
        {
            int nDay = 0;
            int nOpenDayOfWeek = 0;
            if (SeverOpenedThreeDay(out nDay, out nOpenDayOfWeek))
            {
                int nGuildActId = -1;
                switch (nActivityID)
                {
                    case (int)EActivity.OceanMonster:
                        nGuildActId = (int)EActivity.OceanMonsterOpenSvr;
                        break;
                    case (int)EActivity.FirstDemonStep:
                        nGuildActId = (int)EActivity.FirstDemonStepOpenSvr;
                        break;
                    case (int)EActivity.HighLoolInvasion:
                        nGuildActId = (int)EActivity.HigLoolInvasionOpenSvr;
                        break;
                }
                m_Data = DataInstance<Tab_ActivityBase>.Instance.GetDataById(nGuildActId);
                if (m_Data == null)
                {
                    return false;
                }
            }
        }

        for (int i = 0; i < m_Data.OpenTimeList.Count; i++)
        {
            // Only entries equal to -1 are skipped here; the row's OpenTimeType sets the time type
            // for both triggers.
            if (m_Data.OpenTimeList[i] != -1 && m_Data.EndTimeList[i] != -1 && TimeCheckHelp.Instance.IsTrigger_BeginTime((ETimeType)m_Data.OpenTimeType, m_Data.OpenTimeList[i])
                && TimeCheckHelp.Instance.IsTrigger_EndTime((ETimeType)m_Data.OpenTimeType, m_Data.EndTimeList[i]))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 开服几天了，开区时间超过几点都不算
    /// </summary>
    /// <param name="nDay"></param>
    /// <returns></returns>
    public static bool SeverOpenedThreeDayAtFive(out int nDay, out int nOpenDayOfWeek)
    {
        // The open date is truncated to midnight, so the three-day window ends at midnight three
        // days later whatever the opening hour.
        var time = GameManager.gameManager.ServerCfg.ServerOpenDate;

        var dtServerOpenDate = new DateTime(time.Year, time.Month, time.Day);
        DateTime dtCloseDate = dtServerOpenDate.AddDays(3);

        DateTime dtCurDate = ServerTimeHelper.GetCurDateTime();
        // Shifting the current time back five hours moves the close to 05:00 instead of midnight.
        // With the server opened on the 1st, at 03:00 on the 4th the shifted time is 22:00 on the
        // 3rd, so this returns true while SeverOpenedThreeDay returns false.
        DateTime dtCurDateAtFive = dtCurDate.AddHours(-5);

        // nDay uses the unshifted current time. Within the same month it is the calendar-day
        // difference plus one, so opening on the 10th and checking on the 12th gives 3. Across
        // months it is the whole days elapsed since the open date's midnight.
        if (dtCurDate.Month == dtServerOpenDate.Month)
        {
            nDay = dtCurDate.Day - dtServerOpenDate.Day + 1;
        }
        else
        {
            nDay = (int)(dtCurDate - dtServerOpenDate).TotalDays;
        }

        // DayOfWeek numbers Sunday as 0; this maps Sunday to 7 and leaves Monday to Saturday as 1
        // to 6.
        nOpenDayOfWeek = (int)dtServerOpenDate.DayOfWeek == 0 ? (int)DayOfWeek.Saturday + 1 : (int)dtServerOpenDate.DayOfWeek;

        if (dtCurDateAtFive >= dtCloseDate)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 开服几天了，开区时间超过几点都不算
    /// </summary>
    /// <param name="nDay"></param>
    /// <returns></returns>
    public static bool SeverOpenedThreeDay(out int nDay, out int nOpenDayOfWeek)
    {
        // Same computation as SeverOpenedThreeDayAtFive, except that the window closes at midnight
        // three days after the open date.
        var time = GameManager.gameManager.ServerCfg.ServerOpenDate;

        var dtServerOpenDate = new DateTime(time.Year, time.Month, time.Day);
        DateTime dtCloseDate = dtServerOpenDate.AddDays(3);

        DateTime dtCurDate = ServerTimeHelper.GetCurDateTime();

        if (dtCurDate.Month == dtServerOpenDate.Month)
        {
            nDay = dtCurDate.Day - dtServerOpenDate.Day + 1;
        }
        else
        {
            nDay = (int)(dtCurDate - dtServerOpenDate).TotalDays;
        }

        nOpenDayOfWeek = (int)dtServerOpenDate.DayOfWeek == 0 ? (int)DayOfWeek.Saturday + 1 : (int)dtServerOpenDate.DayOfWeek;

        // Returns false from that midnight onward, true only before it.
        if (dtCurDate >= dtCloseDate)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// True only for the three OpenSvr rows that IsActivityTime substitutes during the first three
    /// server days.
    /// </summary>
    public static bool SeverOpenedFixedAct(Tab_ActivityBase vData)
    {
        if (vData.ID != (int)EActivity.OceanMonsterOpenSvr &&
            vData.ID != (int)EActivity.FirstDemonStepOpenSvr &&
            vData.ID != (int)EActivity.HigLoolInvasionOpenSvr)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// 判断活动功能是否开启，活动是否激活能否参加
    /// </summary>
    /// <returns></returns>
    public static bool IsCanJoinActivity(int nActivityId)
    {
        // 活动功能没有开启，打开快捷栏自动打开活动界面
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.Activity) == false)
        {
            return false;
        }

        // 活动配置表数据为空
        var m_Data = DataInstance<Tab_ActivityBase>.Instance.GetDataById(nActivityId);
        if (m_Data == null)
        {
            return false;
        }

        // 活动开服几天后可参加
        if (!ActivityUtils.CanJoinAfterSomeDayOpen(nActivityId))
        {
            return false;
        }

        // 和PVP势力战开启时间有重叠，开启时间和活动开启时间有重叠的活动不显示
        // 策划要求隐藏整个活动
        if (m_Data.OpenTimeType == 6)
        {
            return false;
        }

        // 活动是否在游戏规定的参加时间内
        if (!ActivityUtils.CanJoinActivity(m_Data))
        {
            // CanJoinActivity runs with checkRed false here, so an InitLogic 7 row still passes
            // once its counts are spent.
            return false;
        }

        return true;
    }

    /// <summary>
    /// 点击活动事件
    /// </summary>
    /// <param name="m_Data"></param>
    public static void ActivityOnClick(Tab_ActivityBase m_Data)
    {
        // The click sound plays even when the cross-server check below stops the click.
        GameManager.gameManager.SoundManager.PlaySoundEffect(EST_UISoundEffect.ButtonClickDefalut);
        // While the player is in the other world, a row not marked as supporting cross-server does
        // nothing; IsInOtherWorld is called with true.
        if (m_Data.IsSupportOtherWorld == false && Utils.IsInOtherWorld(true))
        {
            return;
        }
        int nSearchType = m_Data.SearchType;
        // SearchType values not listed in this switch do nothing after the sound.
        switch (nSearchType)
        {
            case (int)EActivitySearchType.OpenUI:
                {
                    switch (m_Data.UIID)
                    {
                        case (int)EUIType.MapUI://挂机区域
                            UIManager.CloseUI((int)EUIType.PlayerBag);
                            // When GetPerfectGuaJiSceneId returns -1, the map opens on the current
                            // running scene instead.
                            int nBestSceneID = MiniMapData.GetPerfectGuaJiSceneId();
                            if (nBestSceneID == -1)
                            {
                                GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = GameManager.gameManager.RunningScene;
                            }
                            else
                            {
                                GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = nBestSceneID;
                            }
                            UIManager.ShowUI(EUIType.MapUI);
                            break;
                        case (int)EUIType.GuaJiSettingUI:
                            // The combat-setting event is fired from the ShowUI callback, not
                            // right after the call.
                            UIManager.ShowUI(EUIType.GuaJiSettingUI, (isSync, param) =>
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_GotoCombatSetPanel);
                            });
                            break;
                        default:
                            UIManager.ShowUI(m_Data.UIID);
                            break;
                    }
                }
                break;
            case (int)EActivitySearchType.Npc://去寻找Npc 这是为水王、大青娥油这样宝箱、精英npc类型为路径寻找
                {
                    UIManager.CloseUI((int)EUIType.PlayerBag);
                    // The target scene and X/Z position come from the row. ChangeSenceType is 2,
                    // or 3 when the target scene is 100.
                    AutoSearchPoint point = new AutoSearchPoint(m_Data.TargetNpcSceneID, m_Data.TargetNpcPosX, m_Data.TargetNpcPosZ, -1);
                    point.ChangeSenceType = 2;
                    if (m_Data.TargetNpcSceneID == 100)
                    {
                        point.ChangeSenceType = 3;
                    }
                    // OnSelectNPC is passed as the path callback together with TargetNpcDataID; it
                    // reads its first parameter as an int NPC id.
                    GameManager.gameManager.AutoSearch.BuildPath(point, true, true, 2, OnSelectNPC, m_Data.TargetNpcDataID);
                }
                break;
            case (int)EActivitySearchType.GuildMission://精英任务
                {
                    UIManager.CloseUI((int)EUIType.PlayerBag);
                    // Accepts the round mission when the player does not hold it; otherwise
                    // pathfinds to the one already held.
                    MissionUnit RoundMission = GameManager.gameManager.MissionManager.GetRoundMission(m_Data.MissionID);
                    if (RoundMission == null)
                    {
                        GameManager.gameManager.MissionManager.Mission_Accept(-1, null, m_Data.MissionID, (int)EMissionClassId.RoundMission);
                    }
                    else
                    {
                        GameManager.gameManager.MissionManager.OnMissionPathSearch(RoundMission);
                    }
                }
                break;
            case (int)EActivitySearchType.BangPai://帮派宝箱、帮派令牌
                {
                    // The bang-pai case, like the wolf case, needs a GuildId of at least 1.
                    if (GameManager.gameManager.PlayerDataPool.GuildId < 1)
                    {
                        MessageTipManager.ShowTips((int)(ETipCommonMessage.ShowGuildCommon));
                    }
                    else
                    {
                        UIManager.CloseUI((int)EUIType.PlayerBag);
                        MissionUnit bangpInmission = GameManager.gameManager.MissionManager.GetRoundMission(m_Data.MissionID);
                        if (bangpInmission == null)
                        {
                            GameManager.gameManager.MissionManager.Mission_Accept(-1, null, m_Data.MissionID, (int)EMissionClassId.RoundMission);
                        }
                        else
                        {
                            GameManager.gameManager.MissionManager.OnMissionPathSearch(bangpInmission);
                        }
                    }
                }
                break;
            case (int)EActivitySearchType.GuildApplica://帮派任务申请 温泉这样
                {
                    UIManager.CloseUI((int)EUIType.PlayerBag);
                    // A MissionID of -1 means the click only closes the bag. Holding the mission
                    // already shows a tip instead of accepting it again.
                    if (m_Data.MissionID != -1)
                    {
                        if (GameManager.gameManager.MissionManager.GetRoundMission(m_Data.MissionID) != null)
                        {
                            MessageTipManager.ShowTips((int)(ETipCommonMessage.HaveApplication));
                        }
                        else
                        {
                            GameManager.gameManager.MissionManager.Mission_Accept(-1, null, m_Data.MissionID, (int)EMissionClassId.RoundMission);
                        }
                    }
                }
                break;
            case (int)EActivitySearchType.OpenPanel://点击功能栏直接打开界面
                {
                    switch (m_Data.UIID)
                    {
                        case (int)EUIType.PVPPanelUI://如果是排行榜 向服务器请求数据
                            {
                                // The PVP panel is not shown here; a rank-data request goes to the
                                // server instead.
                                CG_GetPvpRankData msg = new CG_GetPvpRankData();
                                NetworkSystem.Instance.SendMessage(msg);
                            }
                            break;
                        default:
                            UIManager.ShowUI(m_Data.UIID);
                            break;
                    }
                }
                break;
            case (int)EActivitySearchType.Wolf:
                {
                    if (GameManager.gameManager.PlayerDataPool.GuildId < 1)
                    {
                        MessageTipManager.ShowTips((int)(ETipCommonMessage.ShowGuildCommon));
                    }
                    else
                    {
                        // Only a UIID of MutiTeam opens anything; any other UIID does nothing even
                        // with a guild.
                        if (m_Data.UIID == (int)EUIType.MutiTeam)
                        {
                            UIManager.ShowUI(m_Data.UIID);
                        }
                    }
                }
                break;
        }
    }
    private static void OnSelectNPC(object[] vParams)
    {
        // vParams[0] must be a boxed int, or the cast throws. Nothing happens when no character
        // with that id is found in the scene.
        int npcID = (int)vParams[0];
        Games.LogicObj.Obj_Character npc = Singleton<ObjManager>.Instance.FindObjCharacterInSceneByRoleBaseId(npcID);
        if (npc != null)
        {
            Singleton<ObjManager>.Instance.MainPlayer.OnSelectTarget(npc);
        }
    }
    /// <summary>
    /// 活动副本
    /// </summary>
    /// <param name="m_Data"></param>
    public static void CopySceneOnClick(Tab_ActivityBase m_Data)
    {
        // Same cross-server guard as ActivityOnClick, without the click sound.
        if (m_Data.IsSupportOtherWorld == false && Utils.IsInOtherWorld(true))
        {
            return;
        }
        // Nothing opens unless the row's CopySceneID has a Tab_CopySceneLimit entry.
        Tab_CopySceneLimit refCopyLimit = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(m_Data.CopySceneID);
        if (refCopyLimit != null)
        {
            // InitLogic values not listed here do nothing.
            switch (m_Data.InitLogic)
            {
                case (int)EActivityType.Type_Exp: //在通天塔这些初始化
                case (int)EActivityType.Type_Dynamic:
                    // Under Exp and Dynamic, only ExpDungeon and TaiGuJiTanXu open a panel. Each
                    // case opens WushengTrialUI and, in its callback, fires Event_SelectEnterPanel
                    // with an enter type and the row.
                    if (m_Data.ID == (int)EActivity.ExpDungeon)//如果是经验副本车打开经验副本那一部分
                    {
                        UIManager.ShowUI(EUIType.WushengTrialUI, (isSync, param) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_Exp, m_Data);
                        });
                    }
                    if (m_Data.ID == (int)EActivity.TaiGuJiTanXu)
                    {
                        UIManager.ShowUI(EUIType.WushengTrialUI, (isSync, param) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_TaiGuJiTanXu, m_Data);
                        });
                    }
                    break;
                case (int)EActivityType.Type_EnterFlyUI://SYS天界
                    UIManager.ShowUI(EUIType.WushengTrialUI, (isSync, param) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_LiTianHuanJing, m_Data);
                    });
                    break;
                case (int)EActivityType.Type_CangBaoHui:
                    UIManager.ShowUI(EUIType.WushengTrialUI, (isSync, param) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_XueShiBaoKu, m_Data);
                    });
                    break;
            }

        }
    }

    public static bool CanJoinAfterSomeDayOpen(int nActivityId)
    {
        // A missing row gives false, and an AfterSomeDayOpen of -1 means no day limit.
        bool bRet = false;
        var activityData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(nActivityId);
        if (activityData != null)
        {
            if (activityData.AfterSomeDayOpen != -1)
            {
                // CurServerTime is multiplied by TicksPerMillisecond to compare it with the
                // threshold's Ticks.
                long curServerTime = ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond;
                // The threshold is the open date's midnight plus AfterSomeDayOpen days. With the
                // server opened on the 10th and a value of 2, the activity opens strictly after
                // midnight starting the 12th.
                DateTime dt = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
                dt = dt.AddDays(activityData.AfterSomeDayOpen);
                long dtTicks = dt.Ticks;
                if (curServerTime > dtTicks)
                {
                    bRet = true;
                }
            }
            else
            {
                bRet = true;
            }
        }

        return bRet;
    }

    public static List<Tab_SYHCangBaoHuiAward> GetCutLayerGift()
    {
        List<Tab_SYHCangBaoHuiAward> ListSYHCangBaoHuiAward = new List<Tab_SYHCangBaoHuiAward>();
        int nLayer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TreasurePlaceLayer);
        int nIndex = GameManager.gameManager.ServerCfg.TreasurePlaceNumOfIndex;
        int nLvl = GameManager.gameManager.ServerCfg.TreasurePlaceWorldLvl;

        // Keeps award rows matching the current layer, the server's award index, and a world level
        // inside MinLevel..MaxLevel inclusive.
        foreach (var item in DataInstance<Tab_SYHCangBaoHuiAward>.Instance.ListData)
        {
            if (item.LayerId == nLayer && item.AwardIndex == nIndex && item.MinLevel <= nLvl && item.MaxLevel >= nLvl)
            {
                ListSYHCangBaoHuiAward.Add(item);
            }
        }
        // Sorted by ascending TargetPoint; List.Sort is unstable, so rows with equal TargetPoint
        // may come in any order.
        ListSYHCangBaoHuiAward.Sort((left, right) =>
        {
            return left.TargetPoint - right.TargetPoint;
        });
        return ListSYHCangBaoHuiAward;
    }

    public static bool IsJoinRewareDone()
    {
        int nData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MemoryChallengeJoinRewardtState);
        int TodayCount = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.DailyAtFive);
        // Done only when the stored stamp (/1000) equals today's value and the stored state
        // (%1000) is nonzero; a stale stamp always means not done.
        if (nData / 1000 != TodayCount)
        {
            return false;
        }
        if (nData % 1000 == 0)
        {
            return false;
        }
        return true;
    }
    public static int GetMemoryChallengeFindCount()
    {
        int nData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MemoryChallengeFindCount);
        int TodayCount = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.DailyAtFive);
        // A stale stamp gives 0; otherwise the low three digits hold the count.
        if (nData / 1000 != TodayCount)
        {
            return 0;
        }
        return nData % 1000;
    }
    public static int GetRountFingerCout(int nRound)
    {
        int nData = -1;
        int TodayCount = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.DailyAtFive);
        // Rounds 1 to 3 each have their own mission data. Any other round leaves nData at -1, and
        // since -1/1000 is 0 in C#, the stamp test compares 0 with today's value.
        switch (nRound)
        {
            case 1:
                nData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MemoryChallengeFingerCount_Round1);
                break;
            case 2:
                nData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MemoryChallengeFingerCount_Round2);
                break;
            case 3:
                nData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MemoryChallengeFingerCount_Round3);
                break;
        }
        if (nData / 1000 != TodayCount)
        {
            return 0;
        }
        return nData % 1000;
    }
    public static int GetRoundFingerLimit(int nRound)
    {
        Tab_JiYiBase data = DataInstance<Tab_JiYiBase>.Instance.GetDataById(nRound);
        // A missing round row gives a limit of 0.
        if (data != null)
        {
            return data.LimitFinger;
        }
        return 0;
    }
    /// <summary>
    /// 得到完成的轮数
    /// </summary>
    /// <returns></returns>
    public static int GetDoneRounCout()
    {
        int nRet = 0;
        // A round counts when its finger count is nonzero, within that round's limit, and its
        // result flag is set, so the result is 0 to 3. With a missing limit row (0), a positive
        // count never passes.
        if (GetRountFingerCout(1) != 0 && GetRountFingerCout(1) <= GetRoundFingerLimit(1) && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_MemoryChallenge_RoundResult1) == true)
        {
            nRet++;
        }

        if (GetRountFingerCout(2) != 0 && GetRountFingerCout(2) <= GetRoundFingerLimit(2) && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_MemoryChallenge_RoundResult2) == true)
        {
            nRet++;
        }

        if (GetRountFingerCout(3) != 0 && GetRountFingerCout(3) <= GetRoundFingerLimit(3) && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_MemoryChallenge_RoundResult3) == true)
        {
            nRet++;
        }
        return nRet;

    }
    public static bool IsRoundRewardDone()
    {
        int nData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MemoryChallengeRoundRewardState);
        int TodayCount = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.DailyAtFive);
        if (nData / 1000 != TodayCount)
        {
            return false;
        }
        if (nData % 1000 == 0)
        {
            return false;
        }
        return true;
    }
    public static int GetMemoryChallengeRound()
    {
        int nData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MemoryChallengeRoundCount);
        int TodayCount = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.DailyAtFive);
        // This value splits at 100 rather than 1000: a stored 1234502 gives stamp 12345 and round
        // 2.
        if (nData / 100 != TodayCount)
        {
            return 0;
        }
        return nData % 100;
    }

    public static bool IsBagEnough()
    {
        // At least two free bag slots are required; otherwise a tip is shown and false returned.
        bool state = GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() >= 2;
        if (!state)
        {
            // 您的背包空间不足，请整理背包，以免错过领奖
            MessageTipManager.ShowTips(1662032);
        }
        return state;
    }

    /// <summary>
    /// 活动条件限制
    /// </summary>
    /// <param name="vData"></param>
    /// <returns></returns>
    public static bool ActivityLimit(Tab_ActivityBase vData, bool bShowTips = false)
    {
        // Join limit types not listed pass. The message id and its parameter are filled only on
        // failure, for the optional tip.
        bool bFlag = true;
        int msgID = -1;
        string legInfo = string.Empty;  // 参数
        switch ((EActivityJoinType)(vData.JoinLimitType))
        {
            case EActivityJoinType.Type_Level:
                // The level check is inclusive: a JoinLimit of 60 passes at level 60.
                bFlag = GameManager.gameManager.PlayerDataPool.AttrData.Level >= vData.JoinLimit;
                if (!bFlag)
                {
                    msgID = 1671023; // 玩家等级达到%s级开放
                    legInfo = vData.JoinLimit.ToString();
                }
                break;
            case EActivityJoinType.Type_Realm:
                bFlag = GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID >= vData.JoinLimit;
                // The realm row is fetched before the comparison but read only for the tip's name.
                var realmData = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(vData.JoinLimit);
                if (!bFlag)
                {
                    msgID = 1671025; // 达到%s后开放
                    legInfo = realmData.Name;
                }
                break;
            case EActivityJoinType.Type_ChangeJob:
                // Only ChangeJobId % 10 is compared, so 23 counts as 3.
                bFlag = GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= vData.JoinLimit;
                if (!bFlag)
                {
                    msgID = 1671024; // 达到%s转开放
                    legInfo = Utils.GetAdvancedNameByChangeJob(vData.JoinLimit);
                }
                break;
            case EActivityJoinType.Type_CompleteMission:
                bFlag = GameManager.gameManager.MissionManager.IsMissionHaveDone(vData.JoinLimit);
                if (!bFlag)
                {
                    // legInfo stays empty for this type.
                    msgID = 8521;   // 完成 %s
                }
                break;
        }
        // 不满足条件时弹出Tip
        if (bShowTips && !bFlag)
        {
            // CanJoinActivity calls this without bShowTips, so that check never shows a tip.
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(msgID, legInfo));
        }
        return bFlag;
    }

    // 限时促销活动剩余时间
    public static double GetResidueTime(int type)
    {
        // Stays -1 when no purchase activity matches.
        double leftTime = -1;

        ServerConfig serverConfif = GameManager.gameManager.ServerCfg;
        DateTime nowtime = ServerTimeHelper.GetCurDateTime();
        Tab_IapGift2 tableIap = null;
        for (int i = 0; i < serverConfif.DirectPurchaseActivities.Count; i++)
        {
            tableIap = DataInstance<Tab_IapGift2>.Instance.GetDataById(serverConfif.DirectPurchaseActivities[i].Kind);
            if (tableIap != null && tableIap.Type == type)
            {
                // StartTime and EndTime go to the DateTime tick constructor, so they are read as
                // tick counts.
                DateTime starttime = new DateTime(serverConfif.DirectPurchaseActivities[i].StartTime);
                DateTime endtime = new DateTime(serverConfif.DirectPurchaseActivities[i].EndTime);
                // The window includes its start and excludes its end, and WorldLvList[0]..[1] is
                // an inclusive world-level range. The first qualifying entry wins: one ending 90
                // seconds from now gives 90.
                if (nowtime >= starttime && nowtime < endtime)
                {
                    var worldlevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
                    if (worldlevel >= tableIap.WorldLvList[0] && worldlevel <= tableIap.WorldLvList[1])
                    {
                        leftTime = (endtime - nowtime).TotalSeconds;
                        break;
                    }
                }
            }
        }

        return leftTime;
    }

    public static bool IsXianshiActOopen(int nActId, int type)
    {
        // Needs a table row and IsActOpenByFunc before scanning the same direct-purchase entries
        // as GetResidueTime; it returns true on the first entry that matches by type, time window
        // and world level.
        var tableActivity = DataInstance<Tab_ActivityBase>.Instance.GetDataById(nActId);
        if (tableActivity == null)
            return false;

        if (!GameManager.gameManager.PlayerDataPool.TopRightActivityData.IsActOpenByFunc(nActId))
        {
            return false;
        }

        bool bOpenFlag = false;
        var serverConfif = GameManager.gameManager.ServerCfg;
        DateTime nowtime = ServerTimeHelper.GetCurDateTime();
        Tab_IapGift2 tableIap = null;
        for (int i = 0; i < serverConfif.DirectPurchaseActivities.Count; i++)
        {
            tableIap = DataInstance<Tab_IapGift2>.Instance.GetDataById(serverConfif.DirectPurchaseActivities[i].Kind);
            if (tableIap != null && tableIap.Type == type)
            {
                DateTime starttime = new DateTime(serverConfif.DirectPurchaseActivities[i].StartTime);
                DateTime endtime = new DateTime(serverConfif.DirectPurchaseActivities[i].EndTime);
                if (nowtime >= starttime && nowtime < endtime)
                {
                    var worldlevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
                    if (worldlevel >= tableIap.WorldLvList[0] && worldlevel <= tableIap.WorldLvList[1])
                    {
                        bOpenFlag = true;
                        break;
                    }
                }
            }
        }

        return bOpenFlag;
    }
}
