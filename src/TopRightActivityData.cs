/*
 * Decides, from static table rows, ServerCfg time windows, mission data and player state, whether
 * each top-right activity entry or related red dot should show. IsActivityOpenById maps an
 * activity base id to one per-activity checker. Most checkers first require a Tab_ActivityBase row
 * and pass IsActOpenByFunc, which applies the shared level, function-unlock, recharge and schedule
 * gates. They then test the current server time against a window that includes its start and
 * excludes its end. Every call rereads GameManager.gameManager, so results follow whatever the
 * player data pool and ServerCfg hold at that moment. The remaining methods drive panels and red
 * dots outside that dispatch: first-recharge rewards, seven-day gifts, the tower and a countdown
 * string.
 */
using UnityEngine;
using System;
using Garrevex;
using System.Text;
using System.Collections.Generic;

/// <summary>
/// Instances carry no data of their own. The constructor's CleanUp call has an empty body, so any
/// instance gives the same answers as any other.
/// </summary>
public class TopRightActivityData
{
    #region 成员变量

    /// <summary>
    /// Read through on every access rather than cached. Within this class it is used only by the
    /// group-33 fallback in JugleHasYunYingAct.
    /// </summary>
    private ActivityTimeManager ActivityTimeManage
    {
        get => GameManager.gameManager.PlayerDataPool.ActivityTimeManager;
    }

    #endregion

    public TopRightActivityData()
    {
        CleanUp();
    }

    // 清理资源
    public void CleanUp()
    {
    }

    // 日常主活动通用的开启条件
    public bool IsActOpenByFunc(int id)
    {
        // Starts as true and is narrowed with && by each later gate, so a gate can close the
        // activity but never reopen it. When the Tab_ActivityBase row is missing, no gate runs and
        // the method returns true. For that reason the callers in this class look up the row
        // themselves before calling it.
        bool IsCommonOpen = true;
        Tab_ActivityBase dbData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(id);
        if (dbData != null)
        {
            // The player level is compared with JoinLimit only when JoinLimitType is 0; any other
            // type skips the level gate here. Example: JoinLimit 60 with level 59 gives false.
            if (dbData.JoinLimitType == 0)
            {
                IsCommonOpen = GameManager.gameManager.PlayerDataPool.AttrData.Level >= dbData.JoinLimit;
            }

            // A positive FunctionBaseID is used as a bit index into the FunctionOpen byte array.
            // Zero or a negative value means there is no unlock requirement.
            if (dbData.FunctionBaseID > 0)
            {
                IsCommonOpen = IsCommonOpen && (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, dbData.FunctionBaseID));
            }

            // RechargeJudgment is a minimum for the EMD_TotalRMBRechargeMoney mission value.
            // Example: a threshold of 100 with 99 recorded closes the activity.
            if (dbData.RechargeJudgment > 0)
            {
                int rechargeMoney = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRMBRechargeMoney);
                IsCommonOpen = IsCommonOpen && (rechargeMoney >= dbData.RechargeJudgment);
            }

            // OpenTimeType -1 skips the schedule check entirely. Of the other values, only 0, 1,
            // 2, 5, 6 and 8 defer to ActivityUtils.IsActivityTime, and any other type is not
            // time-checked here.
            if (-1 != dbData.OpenTimeType)
            {
                if (dbData.OpenTimeType == 0 || dbData.OpenTimeType == 1 || dbData.OpenTimeType == 2 || dbData.OpenTimeType == 5 || dbData.OpenTimeType == 6 || dbData.OpenTimeType == 8)
                {
                    IsCommonOpen = IsCommonOpen && ActivityUtils.IsActivityTime(id);
                }
            }
        }

        return IsCommonOpen;
    }

    // 判断一个活动是否开启
    public bool IsActivityOpenById(int baseId)
    {
        // Any id without a Tab_ActivityBase row, or matching no branch below, yields false.
        bool isOpen = false;
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return isOpen;

        // Branches are tested top to bottom and the first match wins. If a ServerCfg id further
        // down (JianActivityBaseId, NiuDanJiActivityBaseId, DZGDrawActivityBaseId) equals one of
        // the fixed ids above, the fixed branch's checker is the one used. A new activity id needs
        // its own branch here to be reported as open.
        if (baseId == 1002)
        {
            isOpen = IsOpenActYunGou(baseId);
        }
        else if (baseId == 1003 || baseId == 1004 || baseId == 1005 || baseId == 1006 || baseId == 1007 || baseId == 1008)
        {
            // Ids 1003 to 1008 share one checker, which matches the id against many configured
            // windows.
            isOpen = JugleHasYunYingAct(baseId);
        }
        else if (baseId == 1012)
        {
            isOpen = IsOpenActDailyRecharge(baseId);
        }
        else if (baseId == 1060)
        {
            isOpen = IsOpenActLimitSpecialDiscount(baseId);
        }
        else if (baseId == 1061)
        {
            isOpen = IsOpenActPurchaseRestitut(baseId);
        }
        else if (baseId == 1100)
        {
            isOpen = IsOpenActTaiGuYiBao(baseId);
        }
        else if (baseId == 1200)
        {
            isOpen = IsOpenActQianKunDuoBao(baseId);
        }
        else if (baseId == 1300)
        {
            isOpen = IsOpenActCardTreasureHunt(baseId);
        }
        else if (baseId == 1301)
        {
            isOpen = IsOpenActCardRank(baseId);
        }
        else if (baseId == 1400)
        {
            isOpen = IsOpenActMarryPerfectLover(baseId);
        }
        else if (baseId == 1500)
        {
            isOpen = IsOpenActTreasureHunt(baseId);
        }
        else if (baseId == 1501)
        {
            isOpen = IsOpenActChickenLittle(baseId);
        }
        else if (baseId == 1700)
        {
            isOpen = IsOpenActStarWish(baseId);
        }
        else if (baseId == 2002)
        {
            isOpen = IsOpenActLuckyRoll(baseId);
        }
        else if (baseId == 2100)
        {
            isOpen = IsOpenActIapGift(baseId);
        }
        else if (baseId >= 2101 && baseId <= 2150)
        {
            // Every id from 2101 to 2150 inclusive goes to the same checker, which repeats the
            // range test itself.
            isOpen = IsOpenActDaZhiGou(baseId);
        }
        else if (baseId == 2200)
        {
            isOpen = IsOpenActMeiRiTeHui(baseId);
        }
        else if (baseId == 2300)
        {
            isOpen = IsOpenActQiYuanBaoGe(baseId);
        }
        else if (baseId == 2301)
        {
            isOpen = IsOpenActAllPeopleTreasure(baseId);
        }
        else if (baseId == 2801)
        {
            isOpen = IsOpenActXianShiMiaoSha(baseId);
        }
        else if (baseId == 2803)
        {
            isOpen = IsOpenActXianShiTeMai(baseId);
        }
        else if (baseId == 2805)
        {
            isOpen = IsOpenActJingPinTeHui(baseId);
        }
        else if (baseId == 2806)
        {
            isOpen = IsOpenActGanEnHuiKui(baseId);
        }
        else if (baseId == 2901 || baseId == 2902)
        {
            // Both 2901 and 2902 share the same time-of-day check.
            isOpen = IsOpenActJuBaoPen(baseId);
        }
        else if (baseId == 3001)
        {
            isOpen = IsOpenActBaiWanJiJie(baseId);
        }
        else if (baseId == 3004)
        {
            isOpen = IsOpenActBaiWanJiJie2(baseId);
        }
        else if (baseId == 3101)
        {
            isOpen = IsOpenActZaDan(baseId);
        }
        else if (baseId == 3102)
        {
            isOpen = IsOpenActApple(baseId);
        }
        else if (baseId == 3103)
        {
            isOpen = IsOpenActPray(baseId);
        }
        else if (baseId == GameManager.gameManager.ServerCfg.JianActivityBaseId)
        {
            // These three ids are read from ServerCfg at call time, so they are compared only
            // after every fixed id above has failed to match.
            isOpen = IsOpenActJianBaoGe(baseId);
        }
        else if (baseId == GameManager.gameManager.ServerCfg.NiuDanJiActivityBaseId)
        {
            isOpen = IsOpenActNiuDanJi(baseId);
        }
        else if (baseId == GameManager.gameManager.ServerCfg.DZGDrawActivityBaseId)
        {
            isOpen = IsOpenActDAZDraw(baseId);
        }
        else if (baseId == 3107)
        {
            isOpen = IsOpenConPur(baseId);
        }
        else if (baseId == 3307)
        {
            // Unlike the other branches, 3307 goes straight to XianShiMiaoSha2Enter, and
            // IsActOpenByFunc is not called for it here.
            isOpen = XianShiMiaoSha2Enter.CheckEnterCondition();
        }
        else if (baseId == 3308)
        {
            isOpen = IsOpenActNewIapGift(baseId);
        }

        return isOpen;
    }

    public bool IsOpenActYunGou(int baseId)
    {
        // Pattern shared by most checkers below. The table row must exist and IsActOpenByFunc must
        // pass. Then the server time is tested against a ServerCfg window that includes its start
        // and excludes its end.
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;


        DateTime nowTime = ServerTimeHelper.GetCurDateTime();

        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        DateTime beginTime = cfg.YunGouStartTime;
        DateTime endTime = cfg.YunGouEndTime;
        // Example: with start 10:00 and end 12:00, 10:00 counts as open and 12:00 counts as
        // closed.
        if (nowTime >= beginTime && nowTime < endTime)
        {
            return true;
        }

        return false;
    }

    public bool JugleHasYunYingAct(int ActivityBaseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(ActivityBaseId) == null) return false;
        if (!IsActOpenByFunc(ActivityBaseId)) return false;

        // Each branch below pairs one ServerCfg window with the base id configured for it. An open
        // window counts only when its configured id equals ActivityBaseId, and the first pair that
        // holds returns true.
        ServerConfig config = GameManager.gameManager.ServerCfg;
        DateTime curServerTime = ServerTimeHelper.GetCurDateTime();

        // Nothing below sets this, so it is the false result returned when no branch matches.
        bool IsOpen = false;
        if (curServerTime >= config.ActivityRechargeStart && curServerTime < config.ActivityRechargeEnd &&
            config.RechargeActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.ActivityFireWorksStart && curServerTime < config.ActivityFireWorksEnd &&
            config.FireWorkActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.ActivityAllPeopleStart && curServerTime < config.ActivityAllPeopleEnd &&
            config.AllPeopleActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.ActivityRankStart && curServerTime < config.ActivityRankEnd &&
            config.RankActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.TreasurePlaceStartTime && curServerTime < config.TreasurePlaceEndTime &&
            config.JiuTianActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.OneRechargeStartTime && curServerTime < config.OneRechargeEndTime &&
            config.OneRechargeActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.OneConsumeStartTime && curServerTime < config.OneConsumeEndTime &&
            config.OneConsumeActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.TotalRechargeStartTime && curServerTime < config.TotalRechargeEndTime &&
            config.TotalRechargeActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.TotalConsumeStartTime && curServerTime < config.TotalConsumeEndTime &&
            config.TotalConsumeActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.TianXingBaoGeStartTime && curServerTime < config.TianXingBaoGeEndTime &&
            config.TianXingActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.XianShiQiangGouOpenTime && curServerTime < config.XianShiQiangGouEndTime &&
            config.XianShiActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.FestivalSignInStart && curServerTime < config.FestivalSignInEnd &&
            config.SignInActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.FestivalSignInStart2 && curServerTime < config.FestivalSignInEnd2 &&
    config.SignInActivityBaseId2 == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.FestivalMonsterStart && curServerTime < config.FestivalMonsterEnd &&
            config.FesMonsterActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.FestivalDropStart && curServerTime < config.FestivalDropEnd &&
            config.FesDropActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.FestivalDropStart2 && curServerTime < config.FestivalDropEnd2 &&
    config.FesDropActivityBaseId2 == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.FestivalDropStart3 && curServerTime < config.FestivalDropEnd3 &&
    config.FesDropActivityBaseId3 == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.FestivalShopStart && curServerTime < config.FestivalShopEnd &&
            config.FesShopActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.FestivalShopStart2 && curServerTime < config.FestivalShopEnd2 &&
    config.FesShopActivityBaseId2 == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.FestivalShopStart3 && curServerTime < config.FestivalShopEnd3 &&
    config.FesShopActivityBaseId3 == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.FesCarnivalStartTime && curServerTime < config.FesCarnivalEndTime &&
            config.FesCarnicalActBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.FesRandomShopStartTime && curServerTime < config.FesRandomShopEndTime &&
            config.FesRandomShopActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.ExpAddStartTime && curServerTime < config.ExpAddEndTime &&
            config.ExpAddActivityId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.ExpAddStartTime2 && curServerTime < config.ExpAddEndTime2 &&
    config.ExpAddActivityId2 == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.JianBaoGeStartTime && curServerTime < config.JianBaoGeEndTime &&
    config.JianActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.NiuDanJiStartTime && curServerTime < config.NiuDanJiEndTime &&
    config.NiuDanJiActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (curServerTime >= config.DZGDrawStartTime && curServerTime < config.DZGDrawEndTime &&
    config.DZGDrawActivityBaseId == ActivityBaseId)
        {
            return true;
        }
        else if (ActivityTimeManage.GetOpenActivityByGroup(33) && ActivityBaseId == ActivityTimeManage.GetActivityABId(33))
        {
            // Reached when activity group 33 in ActivityTimeManager is open and reports
            // ActivityBaseId as its id. This group check runs only after every ServerCfg window
            // above has failed.
            return true;
        }

        return IsOpen;
    }
    public bool IsOpenActDailyRecharge(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        DateTime now = ServerTimeHelper.GetCurDateTime();

        // No base-id match is required here. Only the DailyRecharge window is tested, so any
        // baseId routed to this checker shares it.
        if (now >= cfg.DailyRechargeStart && now < cfg.DailyRechargeEnd)
        {
            return true;
        }

        return false;
    }
    public bool IsOpenActLimitSpecialDiscount(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        // Open as soon as any Tab_TimeLimitBag row passes LimitSpecialDiscount.CheckOpenState. An
        // empty table gives false.
        List<Tab_TimeLimitBag> listData = DataInstance<Tab_TimeLimitBag>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            if (LimitSpecialDiscount.CheckOpenState(listData[i]))
            {
                return true;
            }
        }
        return false;
    }


    public bool IsOpenActPurchaseRestitut(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfgServer = GameManager.gameManager.ServerCfg;
        DateTime beginTime = cfgServer.LingYuanGouStart;
        DateTime endTime = cfgServer.LingYuanGouEnd;
        if (nowTime >= beginTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActTaiGuYiBao(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        // A negative end time closes the entry before it reaches the DateTime constructor, which
        // rejects negative ticks.
        long validTime = GameManager.gameManager.PlayerDataPool.TaiGuRelicEndTime;
        if (validTime < 0) return false;
        // The stored value is multiplied by 10,000 to turn milliseconds into DateTime ticks
        // (10,000 ticks per millisecond). Example: 5,000 becomes 50,000,000 ticks, five seconds
        // after DateTime.MinValue.
        DateTime validDate = new DateTime((validTime * 10000L));
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        // Here the end is inclusive (>=), unlike the half-open windows elsewhere. The entry also
        // needs at least one unsold, unexpired shop item.
        if (validDate >= curTime && (!CheckTaiGuYiBaoItemIsSellOut()))
        {
            return true;
        }
        return false;
    }

    private bool CheckTaiGuYiBaoItemIsSellOut()
    {
        // Assumes sold out, then clears the flag on the first record that meets three conditions:
        // its shop row exists, LimitBuyNum exceeds BuyCount, and its item time (milliseconds
        // scaled to ticks like the activity end) is not yet past. Example: LimitBuyNum 3 with
        // BuyCount 3 leaves 0 and is skipped. An empty record list counts as sold out.
        bool IsSellout = true;
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.TaiGuRelicData.Count; ++i)
        {
            Tab_TaiGuRelicShopItem taiGuShopData = DataInstance<Tab_TaiGuRelicShopItem>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.TaiGuRelicData[i].TabId);
            if (taiGuShopData != null && (taiGuShopData.LimitBuyNum - GameManager.gameManager.PlayerDataPool.TaiGuRelicData[i].BuyCount > 0))
            {
                DateTime validDate = new DateTime(GameManager.gameManager.PlayerDataPool.TaiGuRelicData[i].ItemValidTime * 10000L);
                DateTime curTime = ServerTimeHelper.GetCurDateTime();
                if (validDate >= curTime)
                {
                    IsSellout = false;
                    break;
                }
            }
        }
        return IsSellout;
    }

    public bool IsOpenActQianKunDuoBao(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        GC_QianKunDuoBao actInfo = GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData;
        // A null data object keeps the entry closed. Otherwise ActContinueTime divided by 10,000
        // is compared with ServerTimeHelper.CurServerTime. Example: 70,000,000 becomes 7,000 and
        // stays open while CurServerTime is below 7,000.
        if (actInfo != null && (actInfo.ActContinueTime / 10000L) > ServerTimeHelper.CurServerTime)
        {
            // Open while fewer rewards are recorded than items listed in table row 1. Once RewList
            // reaches that count the entry hides.
            int items = DataInstance<Tab_QianKunDuoBaoBase>.Instance.GetDataById(1).RewItemListList.Count;
            if ((actInfo.DuoBaoData.RewList.Count) < items)
            {
                return true;
            }
        }
        return false;
    }

    public bool IsOpenActCardTreasureHunt(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfgServer = GameManager.gameManager.ServerCfg;
        DateTime beginTime = cfgServer.CardTreasureHuntStartTime;
        DateTime endTime = cfgServer.CardTreasureHuntEndTime;
        if (nowTime >= beginTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActCardRank(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        // When this mission flag is set, the entry is hidden whatever the time window says.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_CardActivityIsOpen))
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfgServer = GameManager.gameManager.ServerCfg;
        DateTime beginTime = cfgServer.CardRankActivityStartTime;
        // The field named ContinueTime is used as the exclusive end of the window.
        DateTime endTime = cfgServer.CardRankActivityContinueTime;
        if (nowTime >= beginTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActMarryPerfectLover(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfgServer = GameManager.gameManager.ServerCfg;
        DateTime beginTime = cfgServer.MarryPerfectLoverStart;
        DateTime endTime = cfgServer.MarryPerfectLoverEnd;
        if (nowTime >= beginTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActTreasureHunt(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfgServer = GameManager.gameManager.ServerCfg;
        DateTime beginTime = cfgServer.ActivityTreasureHuntStart;
        DateTime endTime = cfgServer.ActivityTreasureHuntEnd;
        if (nowTime >= beginTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActChickenLittle(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        DateTime beginTime = cfg.ChickenLittleStartTime;
        DateTime endTime = cfg.ChickenLittleEndTime;
        // Besides the window, ServerCfg.ChickenLittleId must equal baseId, so a window configured
        // for another id keeps this entry closed.
        if (nowTime >= beginTime && nowTime < endTime && cfg.ChickenLittleId ==  baseId)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActStarWish(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        DateTime beginTime = cfg.StarWishStartTime;
        // One day is added to the configured end. An end at midnight of day D therefore keeps the
        // entry open until midnight of D+1.
        DateTime endTime = cfg.StarWishEndTime.AddDays(1);
        if (nowTime >= beginTime && nowTime < endTime && cfg.StarWishId == baseId)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActLuckyRoll(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        DateTime beginTime = cfg.LuckyRollStartTime;
        DateTime endTime = cfg.LuckyRollEndTime;
        if (nowTime >= beginTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActIapGift(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        if (GameManager.gameManager.ServerCfg.IapGiftEndTime.Ticks < 0)
        {
            return false;
        }
        // Only the end is checked, with no start time: the entry is open at any point before
        // IapGiftEndTime.
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        DateTime endTime = GameManager.gameManager.ServerCfg.IapGiftEndTime;
        if (nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActDaZhiGou(int baseId)
    {
        // The range is checked again, so a direct call with an id outside 2101–2150 returns false
        // without touching any table.
        if (baseId >= 2101 && baseId <= 2150)
        {
            if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
            if (!IsActOpenByFunc(baseId)) return false;

            bool isOpen = GameManager.gameManager.PlayerDataPool.ActivityDaZhiGouData.IsOpenActivityByBaseId(baseId);
            bool isBought = GameManager.gameManager.PlayerDataPool.ActivityDaZhiGouData.IsBought(baseId);
            // The per-id data must report the activity open and not yet bought; a purchase hides
            // the entry.
            if (isOpen && !isBought)
            {
                return true;
            }
        }
        return false;
    }


    public bool IsOpenActMeiRiTeHui(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        // 默认7天
        int days = 7;
        // Starts from midnight of the server open date, dropping its time of day. Example: an open
        // date at 15:00 on day D gives D 00:00.
        DateTime validDayStart = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year,
            GameManager.gameManager.ServerCfg.ServerOpenDate.Month,
            GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
        DateTime validDayEnd = validDayStart.AddDays(days);

        DateTime now = ServerTimeHelper.GetCurDateTime();
        if (validDayEnd >= now)
        {
            // The first minute after that midnight is excluded. From D 00:00 the entry opens at D
            // 00:01 and closes at D+7 00:00, because the end is exclusive.
            DateTime valideOpenMinStart = validDayStart.AddMinutes(1);
            if (now >= valideOpenMinStart && now < validDayEnd)
            {
                return true;
            }
        }
        return false;
    }


    public bool IsOpenActQiYuanBaoGe(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        // An extra unlock gate: the Tab_FunctionBase row's UnlockParam is a bit index into
        // FunctionOpen. If that row is missing, this gate is skipped rather than closing the
        // entry.
        Tab_FunctionBase functionInfo = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int)EFunctionOpen.EFuncId_Fateholdplurk);
        byte[] curFuncInfo = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        if (functionInfo != null && !BitOperator.GetBitFlag(curFuncInfo, functionInfo.UnlockParam)) return false;

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfgServer = GameManager.gameManager.ServerCfg;
        DateTime beginTime = cfgServer.QiYuanBaoGeStartTime;
        DateTime endTime = cfgServer.QiYuanBaoGeEndTime;
        if (nowTime >= beginTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActAllPeopleTreasure(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfgServer = GameManager.gameManager.ServerCfg;
        DateTime beginTime = cfgServer.TreasureHuntStartTime;
        DateTime endTime = cfgServer.TreasureHuntEndTime;
        if (nowTime >= beginTime && nowTime < endTime)
        {
            return true;
        }

        return false;
    }

    public bool IsOpenActXianShiMiaoSha(int baseId)
    {
        // This checker and the next three skip IsActOpenByFunc. Each passes baseId with a fixed
        // second argument (21, 23, 25 or 26) to ActivityUtils.IsXianshiActOopen.
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;

        bool isOpen = ActivityUtils.IsXianshiActOopen(baseId, 21);
        bool isBought = GameManager.gameManager.PlayerDataPool.XianShiMiaoShaData.IsBought();
        // This entry also hides once the XianShiMiaoSha data reports a purchase.
        if (isOpen && !isBought)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActXianShiTeMai(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;

        if (ActivityUtils.IsXianshiActOopen(baseId, 23))
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActJingPinTeHui(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;

        if (ActivityUtils.IsXianshiActOopen(baseId, 25))
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActGanEnHuiKui(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;

        if (ActivityUtils.IsXianshiActOopen(baseId, 26))
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActJuBaoPen(int baseId)
    {
        Tab_ActivityBase tabActivity = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (tabActivity == null) return false;
        // IsActOpenByFunc receives the ID of the row that was looked up by baseId.
        if (!IsActOpenByFunc(tabActivity.ID)) return false;

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        // There is no date window: the entry is open at any time except the minute from 23:59 to
        // midnight. Example: 23:58:59 is open and 23:59:00 is closed.
        if (nowTime.Hour == 23 && nowTime.Minute >= 59 && nowTime.Hour < 24)
        {
            return false;
        }
        return true;
    }

    public bool IsOpenActBaiWanJiJie(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfgServer = GameManager.gameManager.ServerCfg;
        DateTime beginTime = cfgServer.BaiWanJiJieStartTime;
        DateTime endTime = cfgServer.BaiWanJiJieEndTime;

        bool isCurActive = nowTime >= beginTime && nowTime < endTime;

        // This is midnight of the current server day plus one minute. Together with the configured
        // window, it hides the entry during the first minute of every day: 00:00:30 is closed and
        // 00:01:00 is open.
        DateTime curDataValidStart = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day).AddMinutes(1);
        if (isCurActive && nowTime >= curDataValidStart)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActBaiWanJiJie2(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;
 
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfgServer = GameManager.gameManager.ServerCfg;
        DateTime beginTime = cfgServer.BaiWanJiJieStartTime2;
        DateTime endTime = cfgServer.BaiWanJiJieEndTime2;

        // Same rule as IsOpenActBaiWanJiJie, but over the second pair of BaiWanJiJie times.
        bool isCurActive = nowTime >= beginTime && nowTime < endTime;

        DateTime curDataValidStart = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day).AddMinutes(1);
        if (isCurActive && nowTime >= curDataValidStart)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActZaDan(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;

        if (!IsActOpenByFunc(baseId)) return false;

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        DateTime beginTime = cfg.ActivityEggStartTime;
        DateTime endTime = cfg.ActivityEggEndTime;
        if (nowTime >= beginTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActApple(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        DateTime beginTime = cfg.ActivityAppleStartTime;
        DateTime endTime = cfg.ActivityAppleEndTime;
        if (nowTime >= beginTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActPray(int activityBaseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(activityBaseId) == null) return false;
        if (!IsActOpenByFunc(activityBaseId)) return false;

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        DateTime beginTime = cfg.ActivityPrayStartTime;
        DateTime endTime = cfg.ActivityPrayEndTime;
        if (nowTime >= beginTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActJianBaoGe(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        // The reward id stored in mission data selects the Tab_SYHJianBaoGe row. Without that row
        // the entry is closed.
        int jianRewardId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_JianBaoGeRewardId);

        Tab_SYHJianBaoGe jianCfg = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(jianRewardId);
        if (jianCfg == null) return false;

        int serverLevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
        // The server level, not the player level, must reach the row's LevelLimit. Example:
        // LevelLimit 100 with server level 99 closes the entry.
        if (serverLevel < jianCfg.LevelLimit)
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        DateTime beginTime = cfg.JianBaoGeStartTime;
        DateTime endTime = cfg.JianBaoGeEndTime;
        if (nowTime >= beginTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActNiuDanJi(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        // Only the existence of the Tab_SYHNiuDanJi row for the stored reward id is required.
        // Unlike the JianBaoGe check, no level field is compared.
        int niuDanRewardId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_NiuDanJiRewardId);
        Tab_SYHNiuDanJi  niuDanCfg = DataInstance<Tab_SYHNiuDanJi>.Instance.GetDataById(niuDanRewardId);
        if (niuDanCfg == null)
        {
            return false;
        }

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        DateTime beginTime = cfg.NiuDanJiStartTime;
        DateTime endTime = cfg.NiuDanJiEndTime;
        if (nowTime >= beginTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActDAZDraw(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        DateTime beginTime = cfg.DZGDrawStartTime;
        DateTime endTime = cfg.DZGDrawEndTime;
        if (nowTime >= beginTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenConPur(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        // The window runs from today's midnight to tomorrow's midnight, which always contains the
        // current time. The result therefore rests only on the two checks above.
        DateTime beginTime = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, 0, 0, 0);
        DateTime endTime = beginTime.AddDays(1);

        if (nowTime >= beginTime && nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActChongJiGift(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        // A null ChongJiActivity or a negative EndTime closes the entry before the DateTime
        // constructor is reached.
        if (GameManager.gameManager.ServerCfg.ChongJiActivity == null || GameManager.gameManager.ServerCfg.ChongJiActivity.EndTime < 0)
        {
            return false;
        }
        // EndTime is taken as raw ticks here, without the ×10,000 scaling used for the TaiGu
        // times. The end moment itself still counts as open.
        DateTime invalidDate = new DateTime(GameManager.gameManager.ServerCfg.ChongJiActivity.EndTime);
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        if (invalidDate >= curTime )
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActNewIapGift(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;

        if (GameManager.gameManager.ServerCfg.NewIapGiftEndTime.Ticks < 0)
        {
            return false;
        }
        // Same end-only rule as IsOpenActIapGift, read from NewIapGiftEndTime.
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        DateTime endTime = GameManager.gameManager.ServerCfg.NewIapGiftEndTime;
        if (nowTime < endTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActXingYuRacing(int baseId)
    {
        if (DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId) == null) return false;
        if (!IsActOpenByFunc(baseId)) return false;
        
        // The result is inverted: the entry is open when
        // XingYuRacingManager.CheckFuncOpenTime(false) returns false.
        return !GameManager.gameManager.XingYuRacingManager.CheckFuncOpenTime(false);
    }

    public bool IsOpenKaiFuPanel()
    {
        // This check does not go through IsActOpenByFunc. It counts whole days from midnight of
        // the server open date.
        DateTime validDayStart = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year,
            GameManager.gameManager.ServerCfg.ServerOpenDate.Month,
            GameManager.gameManager.ServerCfg.ServerOpenDate.Day);

        Tab_ClientConfig dyInfo = DataInstance<Tab_ClientConfig>.Instance.GetDataById(8002);  // 开服的天数

        // The configured day count is used only when it exceeds 9, so 9 is the minimum. Example:
        // Param 12 gives 12 days, while Param 5 gives 9.
        int openFuAllDays = 9;
        if (dyInfo.Param > 9)
        {
            openFuAllDays = dyInfo.Param;
        }

        validDayStart = validDayStart.AddDays(openFuAllDays);
        DateTime now = ServerTimeHelper.GetCurDateTime();
        TimeSpan time = validDayStart - now;

        // Open while now has not passed the end, and the end moment itself still counts because
        // TotalDays is 0 there. Example: with 9 days from open-date midnight D, D+9 00:00 is open
        // and any later moment is closed.
        if (time.TotalDays >= 0)
        {
            return true;
        }
        return false;

    }

    public bool IsGetAllNewShouChongReward()
    {
        // Returns true only when every existing gift row from 700 to 702 is both reached and
        // claimed. The first row that is unreached, or reached but unclaimed, returns false.
        // Missing rows are skipped.
        int rechargeMoney = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney);
        // 这里需要配的是每个档位+特殊字段的位置
        for (int i = 700; i <= 702; i++)
        {
            Tab_OperationActivityGift culGifg = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(i);
            if (culGifg != null)
            {
                bool isCondition = false;
                if (culGifg.ID == 700)
                {
                    // Row 700 needs only a recharge above zero. The other rows need the total to
                    // reach their Param.
                    isCondition = rechargeMoney > 0;
                }
                else
                {
                    isCondition = rechargeMoney >= culGifg.Param;
                }

                // Bit (ID − 699) of EMD_FirstRechargeNew marks the claim: 700 uses bit 1, 701 bit
                // 2 and 702 bit 3. isGet is true when the condition is met and that bit is still
                // clear, meaning a reward is waiting to be taken.
                bool isGet = isCondition && ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FirstRechargeNew) & (1 << (culGifg.ID - 699))) == 0);
                if (!isCondition)
                {
                    return false;
                }
                else
                {
                    if (isGet)
                    {
                        return false;
                    }
                }
            }
        }

        return true;
    }

    public bool IsShowVipHaoli()
    {
        WELTATROVipHaoliData data = GameManager.gameManager.PlayerDataPool.VipHaoliData;
        // Shown when there is no VIP data yet or the Type_Forever entry's Reward is false. It
        // hides once that reward is set.
        if (data == null || !data.Data[(int)EHaoliType.Type_Forever].Reward)
        {
            return true;
        }
        return false;
    }

    public bool IsShowForeverVIP()
    {
        Tab_RMB rmb = DataInstance<Tab_RMB>.Instance.GetDataById(42003);
        // Shown while the mission value named by the Tab_RMB row's MDId is zero or below. A
        // missing row hides the entry.
        if (rmb != null && GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmb.MDId) <= 0)
        {
            return true;
        }
        return false;
    }

    public bool IsShowShenWangZhanJia()
    {
        List<Tab_TheInherit> dta = DataInstance<Tab_TheInherit>.Instance.ListData;
        // Shown only when SectionId has reached the number of Tab_TheInherit rows and the level is
        // at least 500. Example: with 10 rows, SectionId must be 10 or more.
        if (GameManager.gameManager.PlayerDataPool.InheritData.SectionId >= dta.Count && GameManager.Instance.PlayerDataPool.AttrData.Level >= 500)
        {
            return true;
        }
        return false;
    }

    public int GetSevenMaxDays()
    {
        // EMD_LastSevenGiftsTime packs two values. The last two decimal digits are a day count and
        // the rest is a six-digit date stamp. Example: 12345607 gives 7 days and stamp 123456.
        int days = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LastSevenGiftsTime) % 100;
        DateTime now = ServerTimeHelper.GetCurDateTime();
        // Today written as yyyymmdd keeps only its last six digits, so it can be compared with the
        // stored stamp.
        int yearTime = (now.Year * 10000 + now.Month * 100 + now.Day) % 1000000;
        int minusTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LastSevenGiftsTime) / 100;
        // A later day than the stamp grants one more day: stamp 123456 with today's value 123457
        // turns 7 into 8. A stamp of 0 never adds a day.
        if (yearTime > minusTime && minusTime > 0)
        {
            days += 1;
        }
        return days;
    }
    public bool SevenDaysRedPoint()
    {
        // Without the seven-day gift function unlocked, there is never a red dot.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFuncId_SevenDayGiftPackage))
        {
            return false;
        }
        bool narmal = false;
        List<Tab_OperationActivityList> datas = DataInstance<Tab_OperationActivityList>.Instance.ListData;
        for (int i = 0; i < datas.Count; i++)
        {
            // Only rows of the novice seven-gift type trigger the scan, and each such row scans
            // the same EMD_SevenGifts bits.
            if (datas[i].GiftType == (int)ESevenGiftsType.SevenType_Novice)
            {
                int days = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LastSevenGiftsTime) % 100;
                int belong = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_SevenGifts);
                int info = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_SevenGifts);
                for (int j = 0; j < 14; j++)
                {
                    // A clear bit j in EMD_SevenGifts means day j is unclaimed. It counts only
                    // when j is below both GetSevenMaxDays() and the EMD_LV12Data enum value, so
                    // with 3 available days only bits 0–2 are checked. The first such day returns
                    // true.
                    if (!BitOperator.GetBitFlag(info, j) && (j < GetSevenMaxDays()) && j < (int)EMissionDataFormat.EMD_LV12Data)
                    {
                        return true;
                    }
                }
            }
        }
        return narmal;
    }
    // 主界面通天塔红点
    public bool IsShowTowerUI()
    {
        // The stored tower id combines a hundreds part and a units part. A stored value of 1 is
        // treated as 101.
        int curState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CurTowerId);
        if (curState == 1)
            curState = 101;
        // A units part above 8 moves to unit 1 of the next hundred: 309 becomes 401, and 11909
        // becomes 12001.
        if (curState % 100 > 8)
        {
            curState = (curState / 100 + 1) * 100 + 1;
        }
        // 层数之内算未挑战，超过层数High
        if (curState < 12008)
        {
            // Shown for any normalised value below 12008. Example: 12001 shows, while 12009
            // normalises to 12101 and hides.
            return true;
        }
        return false;
    }

    public bool IsShowRechargeMore()
    {
        bool isRechargeAll = true;
        // Bits 1 to 3 of EMD_OpenFirstPunch must all be set for everything to count as recharged;
        // bit 0 is not checked.
        for (int i = 1; i <= 3; i++)
        {
            if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OpenFirstPunch) & (1 << i)) == 0)
            {
                isRechargeAll = false;
                break;
            }
        }

        // Shown once the player has recharged any amount and at least one of those bits is still
        // clear.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) > 0 && !isRechargeAll)
        {
            return true;
        }
        return false;
    }

    // 限时SVIP特权剩余时间
    public string GetResidueTime(double nResidueTime)
    {
        string strTime = "";
        // nResidueTime is an absolute Time.time value, so the remaining seconds are measured
        // against the game clock. Zero or less returns the empty string.
        double nTimeCD = nResidueTime - Time.time;

        if (nTimeCD <= 0)
        {
            return strTime;
        }
        // Over 24 hours shows whole days only: 90,000 seconds gives 1 followed by Utils.Day.
        // Exactly 86,400 seconds is not over 24 hours, so it falls to the hour format as 24h00m.
        if (nTimeCD / 60d / 60d > 24d)
        {
            // The cast binds to nTimeCD before the divisions, so the day count comes from
            // truncating integer division.
            int day = (int)nTimeCD / 60 / 60 / 24;
            StringBuilder dayBuilder = MyStrBuilder.Get();
            dayBuilder.Append(day);
            dayBuilder.Append(Utils.Day);
            string dayStr = dayBuilder.ToString();
            // The string is taken from the builder before the builder goes back to MyStrBuilder.
            MyStrBuilder.Recycle(dayBuilder);
            strTime = dayStr;
        }
        else
        {
            {
                StringBuilder timeBuilder = MyStrBuilder.Get();
                // Over one hour uses hours and zero-padded minutes. Example: 3,725 seconds gives
                // 62 minutes, shown as 1h02m.
                if (nTimeCD / 60d / 60d > 1d)
                {
                    int min = (int)nTimeCD / 60;
                    int hour = min / 60;
                    int min2 = min % 60;
                    if (hour > 0)
                    {
                        timeBuilder.Append(hour);
                        timeBuilder.Append("h");
                        if (min2 < 10)
                        {
                            timeBuilder.Append("0");
                        }
                        timeBuilder.Append(min2);
                        timeBuilder.Append("m");
                    }
                    else
                    {
                        timeBuilder.Append(min2);
                        timeBuilder.Append("m");
                    }
                }
                else
                {
                    // One hour or less uses minutes and zero-padded seconds. Examples: 125 gives
                    // 2m05s, 45 gives 45s, and exactly 3,600 gives 60m00s.
                    int s = (int)nTimeCD;
                    int min = s / 60;
                    int s2 = s % 60;
                    if (min > 0)
                    {
                        timeBuilder.Append(min);
                        timeBuilder.Append("m");
                        if (s2 < 10)
                        {
                            timeBuilder.Append("0");
                        }
                        timeBuilder.Append(s2);
                        timeBuilder.Append("s");
                    }
                    else
                    {
                        timeBuilder.Append(s2);
                        timeBuilder.Append("s");
                    }
                }

                string timeStr = timeBuilder.ToString();
                MyStrBuilder.Recycle(timeBuilder);
                strTime = timeStr;
            }
        }

        return strTime;
    }
}
