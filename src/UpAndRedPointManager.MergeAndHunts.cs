/*
 * Decides whether many activity and feature red-point markers should show, reading the server
 * time, activity windows in ServerCfg, per-player mission data values, backpack counts, config
 * tables via DataInstance and feature data objects in PlayerDataPool. Most bool methods only
 * report a result to their caller. The void Check methods instead add or remove an entry through
 * AddOtherRedPoint/DelOtherRedPoint or AddUpAndRedPoint/DelUpAndRedPoint, and most of them then
 * fire Event_UpdateBottomMenuRedPoint. A closed feature makes most of these return early and
 * leaves any earlier entry in place. CheckCollectSuit keeps a cursor, nCheckCollectSuit, from one
 * call to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garrevex;
using Games.GlobeDefine;
using Games.Item;

public partial class UpAndRedPointManager
{
    /// <summary>
    /// The four merge-activity checks are joined as a short-circuit OR: the first check that
    /// returns true ends the call, and the later checks, with their table and mission-data reads,
    /// are skipped.
    /// </summary>
    public bool CheckCanShowMergeActRedPoint()
    {
        if (CheckMeActivityReCharge())
            return true; 
        if (CheckMeFestivalSignIn())
            return true;
        
        if (CheckMergeTotalRechargeRedPoint())
            return true;

        if (CheckMergeTouZiRedPoint())
            return true;
        
        return false;
    }

    public bool CheckMeActivityReCharge()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime curDate = ServerTimeHelper.GetCurDateTime();
        // The window is half-open. A current time equal to MergeReChargeStartTime counts as inside
        // it, and a time equal to MergeReChargeEndTime counts as outside.
        if (curDate >= serverCfg.MergeReChargeStartTime && curDate < serverCfg.MergeReChargeEndTime)
        {
            int takeReward = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MergeActivityRecharge);
            // Only a mission value of exactly 1 shows the point. A value of 0, 2 or any other
            // number gives false.
            if (takeReward == 1)
                return true;
        }
        return false;
    }

    public bool CheckMeFestivalSignIn()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime curDate = ServerTimeHelper.GetCurDateTime();
        // Outside the half-open sign-in window the method returns false without reading the table
        // or the mission data.
        if (curDate >= serverCfg.MergeSignInStartTime && curDate < serverCfg.MergeSignInEndTime)
        {
            Tab_SYHXianYuShengHuiBase tabEvolveCe =
                DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(10101);
            if (tabEvolveCe == null)
                return false;
            
            int curIndex = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MergeSignInDay);
            int takeReward = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MergeSignInAward);
            // Days are numbered from 1 up to EndId minus StartId, inclusive. For example, StartId
            // 1 and EndId 8 check days 1 to 7. Bit 0 of the award record is never examined.
            for (int i = 1; i <= tabEvolveCe.EndId-tabEvolveCe.StartId; i++)
            {
                // takeReward is the same award bit record that GetMergeSignInRecord reads, but
                // here it is compared as a plain number. Tracing record 6 (bits 1 and 2 set) with
                // curIndex 3: days 1 and 2 pass this test but their bits are set. Day 3 passes
                // this test, its bit is clear and 3 >= 3, so the method returns true.
                if (takeReward != 0 && takeReward < i)
                {
                    continue;
                }

                //领取过的跳过
                if (GetMergeSignInRecord(i))
                    if (curIndex >= i)
                        return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Returns true when bit Index of the award record is clear, meaning that day has not been
    /// taken yet. The int shift uses only the low five bits of Index, so an Index of 32 would test
    /// bit 0.
    /// </summary>
    bool GetMergeSignInRecord(int Index)//获取领取状态
    {
        int iTakeRewardRecord = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MergeSignInAward);
        int BitValue = 1 << Index;
        if ((iTakeRewardRecord & BitValue) == 0)
        {
            return true;
        }
        return false;
    }

    public bool CheckMergeTotalRechargeRedPoint()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime curDate = ServerTimeHelper.GetCurDateTime();
        // Unlike the other windows in this file, this one is inclusive at both ends: a time equal
        // to MergeTotalRechargeEndTime still counts.
        if (curDate < serverCfg.MergeTotalRechargeStartTime || curDate > serverCfg.MergeTotalRechargeEndTime)
        {
            return false;
        }
        Tab_RechargeAndConsumeBase tab_RechargeAndConsumeBase = DataInstance<Tab_RechargeAndConsumeBase>.Instance.GetDataById(10106);//SYH_ID 充值
        if (tab_RechargeAndConsumeBase == null)
        {
            LogModule.ErrorLog("表RechargeAndConsumeBase ID 為104的數據不存在");
            return false;
        }
        // The reward row is found in two steps. The base row's RewardMD field selects a mission
        // data slot, and the value stored in that slot is the ID of the
        // Tab_SYHRechargeAndConsumeReward row.
        Tab_SYHRechargeAndConsumeReward tab_SYHRechargeAndConsumeReward = DataInstance<Tab_SYHRechargeAndConsumeReward>.Instance.GetDataById(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tab_RechargeAndConsumeBase.RewardMD));
        if (tab_SYHRechargeAndConsumeReward == null)
            return false;
        //是否充值金額足夠
        for (int i = 0; i < tab_SYHRechargeAndConsumeReward.GoldList.Count; i++)
        {
            // Stage and gold are read again on each pass through the loop. Within one call they
            // give the same values each time.
            int stage = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MergeTotalRechargeStage);
            int gold = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MergeTotalRechargeCount);
            // A tier is claimable only when its threshold is positive, the accumulated gold
            // reaches it, and the stage bit for that tier index reports false. For example, with
            // GoldList [100, 300], gold 250 and stage 1, tier 0 is flagged and tier 1 is not
            // reached, so the method returns false.
            if (gold < tab_SYHRechargeAndConsumeReward.GoldList[i] || tab_SYHRechargeAndConsumeReward.GoldList[i] <= 0 || BitOperator.GetBitFlag(stage, i))
            {
                continue;
            }
            return true;
        }
        return false;
    }

    public bool CheckMergeTouZiRedPoint()
    {
        //判断是否可以购买
        int stTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MergeTouZiStartTime);
        int getBit = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MergeTouZiStage);
        int stType = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MergeTouZiType);
        List<Tab_MergeTouZi> dataList = DataInstance<Tab_MergeTouZi>.Instance.ListData;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        // Year 1 is the fallback start. If the packed start value does not give a month from 1 to
        // 12, such as a stored 0, every later day count exceeds 7, every row is skipped, and the
        // method returns false.
        DateTime stDatTime = new DateTime(1, 1, 1);

        // The start is stored as decimal digits. stTime / 10000 plus 2000 gives the year, the
        // middle two digits give the month, and the last two digits give the day.
        int year = stTime / 10000 + 2000;
        int month = (stTime / 100) % 100;
        if (month <= 12 && month >= 1 && year >= 1 && year <= 9999)
        {
            stDatTime = new DateTime(stTime / 10000 + 2000, (stTime / 100) % 100, stTime % 100);
        }
        for (int i = 0; i < dataList.Count; i++)
        {
            Tab_MergeTouZi tabData = dataList[i];
            if (null == tabData)
                continue;

            // Rows belong to a plan by their ID divided by 100. For example, with stType 3, rows
            // 301 to 399 are considered and all others are skipped.
            if (tabData.ID / 100 != stType)
                continue;
            
            int rewardTab = tabData.RewardDay;
            if(BitOperator.GetBitFlag(getBit,rewardTab))
                continue;
            
            // The elapsed days are truncated toward zero by the int cast. A row with RewardDay d
            // is not ready until d minus 1 whole days have passed since the start.
            if ((int)(curTime-stDatTime).TotalDays < (rewardTab-1))
            {
                continue;
            }
            
            //7天后的都属于7天后的领取类别
            if ((int)(curTime-stDatTime).TotalDays > 7)
            {
                continue;
            }
            //可以领取但未领取的
            if (rewardTab == 0&& !BitOperator.GetBitFlag(getBit,rewardTab))
            {
                return true;
            }
            
            if (rewardTab != 0 && !BitOperator.GetBitFlag(getBit,rewardTab))
            {
                // A non-zero RewardDay row counts only on its exact day. For example, with 2
                // elapsed days, the RewardDay 3 row qualifies, but an unclaimed RewardDay 2 row
                // does not.
                if ((int)(curTime - stDatTime).TotalDays == (rewardTab-1))
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool CheckAcWGQiBaoRedPoint()
    {
        return GameManager.gameManager.PlayerDataPool.AcWGQiBaoDataList.CheckWGiBaoTotalRed();
    }

    public bool CheckCSQingXuanRedPoint()
    {
        return GameManager.gameManager.PlayerDataPool.CSQingXuanData.IsRedCanShowMain();
    }

    /// <summary>
    /// Returns with no change to either marker when the SoulPower function bit is not set.
    /// </summary>
    public void CheckSoulPowerRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenId.EFO_SoulPower))
        {
            return;
        }
        bool SoulPower = GameManager.gameManager.PlayerDataPool.SoulPowerData.CheckSoulPowerRedPoint();
        // CheckDecomposeRedPoint runs only when SoulPower is false, because of the short-circuit
        // OR. The top-left entry shows if either check holds, while the up-and entry at the bottom
        // reflects SoulPower alone.
        bool Decompose = SoulPower || GameManager.gameManager.PlayerDataPool.SoulPowerData.CheckDecomposeRedPoint();
        if (Decompose)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_SoulPower);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_SoulPower);
        }

        if (SoulPower)
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_SoulPower);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_SoulPower);
        }
        // The event fires after both entries are updated, so any listener that reads the red-point
        // state sees this call's result.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
    }

    public void CheckQiYuanRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenId.EFO_XingYun))
        {
            return;
        }
        bool bFirstExtra = GameManager.gameManager.PlayerDataPool.XingyunData.IsFirstExtra();
        bool bFinishTask = GameManager.gameManager.PlayerDataPool.XingyunData.HasFinishMission();
        bool bItemBless = GameManager.gameManager.PlayerDataPool.XingyunData.BlessTypeIsItem() && GameManager.gameManager.PlayerDataPool.XingyunData.BlessEventData.XingYunBlessEventState==false;
        // bEvent is also true whenever IsGuildAccept is false, even if HasEvent reports nothing.
        bool bEvent = GameManager.gameManager.PlayerDataPool.XingyunData.HasEvent() || !GameManager.gameManager.PlayerDataPool.XingyunData.IsGuildAccept;
        if (bFirstExtra || bFinishTask || bEvent || bItemBless)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_QiYuan);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_QiYuan);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
    }

    public bool CheckZhuTianBaoLunRedPoint()
    {
        if (GameManager.gameManager.PlayerDataPool.ZhuTianBaoLunDrawUseNum > 0)
        {
            return true;
        }
        return false;
    }
    public void CheckJiLingRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenId.EFO_TianLingHun))
        {
            return;
        }
        bool bBoxRedPoint = GameManager.gameManager.PlayerDataPool.JiLingData.CheckBoxRedPoint();
        bool bJingJieCondition = GameManager.gameManager.PlayerDataPool.JiLingData.CheckJingJieRedPoint();
        bool bWuHunCondtion = GameManager.gameManager.PlayerDataPool.JiLingData.CheckWuHunRedPoint();
        bool bQiLiCondition = GameManager.gameManager.PlayerDataPool.JiLingData.QiLiCanGongMing();
        bool bQiLiLevelUp = GameManager.gameManager.PlayerDataPool.JiLingData.QiLiCanLevelUp();
        bool bQiLingDec = GameManager.gameManager.PlayerDataPool.JiLingData.QiLingDec();
        bool bBTianMingCondition = GameManager.gameManager.PlayerDataPool.JiLingData.BTianMingEnough();
        bool bTianMingDec = GameManager.gameManager.PlayerDataPool.JiLingData.TianMingDecom();
        bool bEnoughItem = GameManager.gameManager.PlayerDataPool.JiLingData.HasEnoughAddAttrItem();
        // All nine JiLing checks run before the OR, because each is stored in a local first. Every
        // one is evaluated even when an earlier one is already true.
        bool bInJiLing = bBoxRedPoint || bJingJieCondition || bWuHunCondtion || bQiLiCondition||bQiLiLevelUp|| bQiLingDec|| bBTianMingCondition||bTianMingDec||bEnoughItem;
        if (bInJiLing)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_JiLing);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_JiLing);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
    }

    public void CheckYuanShenRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenId.EFO_YuanShen))
        {
            return;
        }
        bool bYuanShenRedPoint = GameManager.gameManager.PlayerDataPool.YuanShenData.CanShowYuanShenRedPoint();
        bool bShenZhiRedPoint = GameManager.gameManager.PlayerDataPool.ShenShiData.CanAnyLevelUp();
        bool bShenZhiJingCondition = GameManager.gameManager.PlayerDataPool.YuanShenData.CanShowShenZhiJingRedPoint();
        // The ShenShi up-and marker depends only on CanShowCombatUpBtn. It is set independently of
        // the three conditions that drive the HuaShen top-left marker below.
        if (GameManager.gameManager.PlayerDataPool.ShenShiData.CanShowCombatUpBtn())
        {
            AddUpAndRedPoint(EUpAndRedPointType.Type_ShenShi);
        }
        else
        {
            DelUpAndRedPoint(EUpAndRedPointType.Type_ShenShi);
        }
        if (bYuanShenRedPoint || bShenZhiRedPoint || bShenZhiJingCondition)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_HuaShen);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_HuaShen);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
    }

    public void CheckDiamondRedPoint()
    {
        // && binds tighter than ||, so this reads as (function open and inlay point) or GongZhen
        // or CuiLian. Those last two test the open bit on m_FunctionOpen inside their own methods.
        // This method has no early return, so every call ends by either adding or deleting the
        // entry and then firing the event.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenId.EFO_Zuanshixitong) && CheckInlayRedPoint()
            || CheckGongZhenRedPoint()
            || CheckCuiLianRedPoint())
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_DiamondSystem);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_DiamondSystem);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);

    }

    bool CheckCuiLianRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen,
            (int)EFunctionOpenId.EFO_Zuanshixitong))
            return false;
        return GameManager.gameManager.PlayerDataPool.m_inlayData.CheckCuiLianRedPoint();
    }

    bool CheckGongZhenRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, (int)EFunctionOpenId.EFO_Zuanshixitong)
            )
            return false;
        bool bCondition = GameManager.gameManager.PlayerDataPool.m_inlayData.CheckGongZhenRedPoint();
        return bCondition;
    }

    public bool CheckChaoFanTreasureHunt()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenId.EFO_ChaoFanChouBao))
        {
            return false;
        }
        long t = GameManager.Instance.PlayerDataPool.ChaoFanTreasureFreeTime;
        // A free time of -1 and any free time at or before the current server time both mean a
        // free draw is available now. The three hunt checks below follow the same rule with their
        // own fields.
        if (t == -1 || t <= ServerTimeHelper.CurServerTime)
        {
            return true;
        }
        return false;
    }

    public bool CheckHuaShenTreasureHunt()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenId.EFO_HuaShenChouBao))
        {
            return false;
        }
        long t = GameManager.Instance.PlayerDataPool.HuaShenTreasureFreeTime;
        if (t == -1 || t <= ServerTimeHelper.CurServerTime)
        {
            return true;
        }
        return false;
    }

    public bool CheckLingBaoTreasureHunt()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenId.EFO_LingBaoChouBao))
        {
            return false;
        }
        long t = GameManager.Instance.PlayerDataPool.LingBaoTreasureFreeTime;
        if (t == -1 || t <= ServerTimeHelper.CurServerTime)
        {
            return true;
        }
        return false;
    }

    public bool CheckZhanHunTreasureHunt()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenId.EFO_ZhanHunChouBao))
        {
            return false;
        }
        long t = GameManager.Instance.PlayerDataPool.ZhanHunTreasureFreeTime;
        if (t == -1 || t <= ServerTimeHelper.CurServerTime)
        {
            return true;
        }
        return false;
    }
    public bool CheckJiPinTreansure()
    {
        // Shows the point while the backpack holds at least one item with this fixed data ID.
        int num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500014);
        if (num > 0)
        {
            return true;
        }
        return false;
    }
    public void CheckShenWangDianHunt()
    {
        // Unlike the neighbouring Check methods, this one makes no function-open test and fires no
        // bottom-menu event.
        if (GameManager.Instance.PlayerDataPool.ShenWangDianData.CheckShenWangDianHint())
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_ShenWangDian);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_ShenWangDian);
        }
    }
    public bool CheckShenYuRedPoint()
    {
        // The null test comes first in the short-circuit OR, so a missing ShenYuData returns false
        // before the function bit is read.
        if (GameManager.gameManager.PlayerDataPool.ShenYuData == null || !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenId.EFO_ShenYu))
        {
            return false;
        }

        bool bSReward = GameManager.gameManager.PlayerDataPool.ShenYuData.CanShowSalaryRedPoint();
        bool bOReward = GameManager.gameManager.PlayerDataPool.ShenYuData.RewardRedPoint();
        return bSReward || bOReward;
    }

    public bool CheckLuckyRollNewRed()
    {
        return GameManager.gameManager.PlayerDataPool.LuckyRollNewData.CheckLuckyRollRedPoint();
    }

    public void CheckGuShenRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenId.EFO_GuShen))
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.GuShenData == null)
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.GuShenData.CheckRedPoint())
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_GuShen);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_GuShen);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
    }

    public bool CheckQiYuanBaoGeRed()
    {
        int nTen_num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(105103028);
        // Together with the second test below, any positive count shows the point. The free time
        // matters only when the count is 0.
        if (nTen_num >= 20)
        {
            return true;
        }

        // The stored free end time is multiplied by 10000 to turn it into DateTime ticks, since
        // one millisecond is 10000 ticks. The stored value is therefore read as milliseconds
        // counted from the start of year 1.
        DateTime freeTime = new DateTime(GameManager.gameManager.PlayerDataPool.QiYuanBaoGeFreeEndTime * 10000L);
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        if (freeTime <= curTime || (nTen_num > 0 && nTen_num < 20))
        {
            return true;
        }
        return false;
    }
    public bool CheckJuBaoPen()
    {
        //check open
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpenId.EFO_JuBaoPen))
        {
            return false;
        }
        //check time open
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        TimeSpan timeSpan = GameManager.gameManager.ServerCfg.JuBaoPenEndTime - curTime;
        // Only the end time is checked. A current time equal to JuBaoPenEndTime leaves a zero span
        // and the method continues.
        if (timeSpan.TotalSeconds < 0)
        {
            return false;
        }

        if (GameManager.gameManager.PlayerDataPool.JuBaoPenData == null)
        {
            return false;
        }
        if (GameManager.gameManager.PlayerDataPool.JuBaoPenData.DrawTimes == 6)
        {
            return false;
        }
        //check data
        int max_draw_num = 6;
        Tab_JuBaoPenTreasure tab_Recharge = null;
        // Row IDs are (Group + 1) * 100 plus the draw index, so Group 0 reads rows 101 to 106.
        // max_draw_num becomes one less than the first index whose Recharge exceeds the player's
        // recharged amount. Missing rows are skipped, and if no row exceeds the amount it stays 6.
        // For example, with Recharge values 0, 100 and 300 and RechargeYuanBao 150, index 3 stops
        // the loop and max_draw_num is 2.
        for (int index = 1; index <= 6; index++)
        {
            int nID = (GameManager.gameManager.PlayerDataPool.JuBaoPenData.Group + 1)
                                    * 100 + index;
            tab_Recharge = DataInstance<Tab_JuBaoPenTreasure>.Instance.GetDataById(nID);
            if (tab_Recharge != null && tab_Recharge.Recharge > GameManager.gameManager.PlayerDataPool.JuBaoPenData.RechargeYuanBao)
            {
                max_draw_num = index - 1;
                break;
            }
        }

        //check   num
        if (System.Math.Min(6, max_draw_num) - GameManager.gameManager.PlayerDataPool.JuBaoPenData.DrawTimes == 0)
        {
            return false;
        }
        int nDrawTimesNew = GameManager.gameManager.PlayerDataPool.JuBaoPenData.DrawTimes + 1;
        // The next draw's row is found with the same ID rule, using DrawTimes + 1. Its Cost is
        // then compared with the bound yuanbao balance.
        int nIDNew = (GameManager.gameManager.PlayerDataPool.JuBaoPenData.Group + 1) * 100 + nDrawTimesNew;
        Tab_JuBaoPenTreasure tab_RechargeNew = DataInstance<Tab_JuBaoPenTreasure>.Instance.GetDataById(nIDNew);
        if (tab_RechargeNew == null)
        {
            return false;//表中没有该ID数据
        }

        //check gold
        long gold = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)MONEYTYPE.MONEYTYPE_BindYuanBao);//元宝
        if (tab_RechargeNew.Cost > gold)
        {
            return false;//元宝不足
        }

        return true;
    }

    /// <summary>米捐商店红点</summary>
    public bool CheckMiJuanShop()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime curDate = ServerTimeHelper.GetCurDateTime();
        if (curDate >= serverCfg.MiJuanShopStartTime && curDate < serverCfg.MiJuanShopEndTime)
        {
            List<FestivalShopItemInfo> listData = GameManager.gameManager.PlayerDataPool.FestivalShopInfo4; 
            for (int i = 0; i < listData.Count; i++)
            {
                int itemNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(listData[i].ConsumItemId);
                // Remaining purchases are CanBuyNum minus the bought count stored at mission slot
                // EMD_FestivalShopBegin4 + ItemIndex - 1, so ItemIndex is counted from 1, and
                // ItemIndex 1 reads Begin4 itself. An item shows the point when some purchases
                // remain and the backpack holds at least ConsumNum of its cost item.
                if (listData[i].CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)((int)EMissionDataId.EMD_FestivalShopBegin4 + listData[i].ItemIndex - 1)) > 0
                    && listData[i].ConsumNum <= itemNum)
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>秘宝商店红点</summary>
    public bool CheckMiBaoShop()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime curDate = ServerTimeHelper.GetCurDateTime();
        if (curDate >= serverCfg.MiBaoShopStartTime && curDate < serverCfg.MiBaoShopEndTime)
        {
            List<FestivalShopItemInfo> listData = GameManager.gameManager.PlayerDataPool.FestivalShopInfo5;
            for (int i = 0; i < listData.Count; i++)
            {
                int itemNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(listData[i].ConsumItemId);
                if (listData[i].CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)((int)EMissionDataId.EMD_FestivalShopBegin5 + listData[i].ItemIndex - 1)) > 0
                    && listData[i].ConsumNum <= itemNum)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>新呜兑换红点</summary>
    public bool CheckXinWuDuiHuanShop()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime curDate = ServerTimeHelper.GetCurDateTime();
        if (curDate >= serverCfg.XinWuExchangeStartTime && curDate < serverCfg.XinWuExchangeEndTime)
        {
            List<FestivalShopItemInfo> listData = GameManager.gameManager.PlayerDataPool.FestivalShopInfo6;
            CItemContainer backpack = GameManager.gameManager.PlayerDataPool.BackPack;
            MissionContainer mission = GameManager.gameManager.MissionManager.Missions;
            for (int i = 0; i < listData.Count; i++)
            {
                int itemNum = backpack.GetItemCountByDataId(listData[i].ConsumItemId);
                // Uses the same remaining-purchase and cost rule as the two shops above, with the
                // Begin6 mission slots, and reads backpack and mission through locals.
                if (listData[i].CanBuyNum - mission.GetMissionDataById((EMissionDataId)((int)EMissionDataId.EMD_FestivalShopBegin6 + listData[i].ItemIndex - 1)) > 0
                    && listData[i].ConsumNum <= itemNum)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool CheckBlackCardRewardsTask()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime curDate = ServerTimeHelper.GetCurDateTime();
        if (curDate >= serverCfg.BlackCardTicketStartTime && curDate < serverCfg.BlackCardTicketEndTime)
        {
            WELTATROBlackCardData weltatroBlackCardData = GameManager.gameManager.PlayerDataPool.BlackCardData;
            if (weltatroBlackCardData == null)
            {
                return false;
            }
            // Any single ticket bonus in the CanReceive status is enough to show the point.
            for (int i = 0; i < weltatroBlackCardData.TicketBonus.Count; i++)
            {
                if (weltatroBlackCardData.TicketBonus[i].Status == (int)TicketBonusStatus.CanReceive)
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// 神签红点检测
    /// </summary>
    /// <returns></returns>
    public bool CheckActivityPrayRedPoint()
    {
        return GameManager.gameManager.PlayerDataPool.ActivityPrayData.CheckChangeShopRedPoint();
    }
    public bool CheckBlackCardSevenDayCard()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime curDate = ServerTimeHelper.GetCurDateTime();
        // 活动时间，以及一张卡都有可能领了
        if (curDate >= serverCfg.BlackCardBonusStartTime && curDate < serverCfg.BlackCardBonusEndTime)
        {
            WELTATROBlackCardData weltatroBlackCardData = GameManager.gameManager.PlayerDataPool.BlackCardData;
            if (weltatroBlackCardData == null)
            {
                return false;
            }

            if (weltatroBlackCardData.VipCard)// vip
            {
                // Each login day earns one free bonus, and VIP holders also earn one paid bonus.
                // The point shows while either list is shorter than LoginDays. For example, with 3
                // login days, 3 free bonuses and 2 paid bonuses, a VIP gets true and a non-VIP
                // gets false.
                return weltatroBlackCardData.FreeBonus.Count< weltatroBlackCardData.LoginDays.Count || weltatroBlackCardData.PayBonus.Count < weltatroBlackCardData.LoginDays.Count;
            }
            else
            {
                return weltatroBlackCardData.FreeBonus.Count < weltatroBlackCardData.LoginDays.Count ;
            }
        }
        return false;
    }
    /// <summary>
    /// 黑卡奖励红点(任务跟7日)
    /// </summary>
    public bool CheckBlackCard()
    {
        // Task rewards are checked first. The seven-day card check runs only when no task reward
        // is waiting.
        return CheckBlackCardRewardsTask()||CheckBlackCardSevenDayCard();
    }
    public bool CheckActivityDaZhiGouRedPointByBaseId(int baseId)
    {
        return GameManager.gameManager.PlayerDataPool.ActivityDaZhiGouData.CheckActivityRedPointByBaseId(baseId);
    }

    public void CheckGZLYRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen,(int)EFunctionOpenId.EFO_GuiZeLingYu))
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.GuiZeLingYuData.CanShowGuiZeLingYuRedPoint())
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_MaiDianGZLY);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_MaiDianGZLY);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
    }
  
    public void CheckMaiDianStarSoul()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen,(int)EFunctionOpenId.EFO_MaiDianStarSoul))
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.MaiDianStarSoulPanelData.CheckMaiDianStarSoulRedPoint())
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_MaiDianStarSoul);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_MaiDianStarSoul);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
    }
    
    public void CheckRongYaoAwake()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen,(int)EFunctionOpenId.EFO_RongYaoAwake))
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.m_AvatarData
            .CheckRongYaoAwakeRedPoint())
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_RongYaoAwake);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_RongYaoAwake);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
    }

    /*
     * 收集套装
     */
    public bool CheckCollectSuit()
    {
        // The three early exits below return true without adding or removing the CollectSuit entry
        // and without firing the event.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, (int)EFunctionOpenId.EFO_CollectSuit))
        {
            return true;
        }

        if (Singleton<ObjManager>.Instance.MainPlayer == null)
        {
            return true;
        }

        List<WELTATROWuShuangSuit> collectSuits = GameManager.gameManager.PlayerDataPool.CollectSuitData.Suits;
        if(collectSuits.Count <= 0)
        {
            return true;
        }

        bool bAdd = false;

        // Round-robin cursor: each call without a find starts one suit further on, wrapping at the
        // suit count (90 suits: 0, 1, ..., 89, 0); after a find it stays on that suit. Together
        // with nMax this spreads the table lookups across many calls instead of scanning every
        // suit at once.
        nCheckCollectSuit = nCheckCollectSuit % collectSuits.Count;
        // This is integer division with a floor of 1, so fewer than 60 suits gives nMax 1. With 90
        // suits, nMax is 3, so each call looks at up to 3 suits starting at the cursor.
        int nMax = Math.Max(1, collectSuits.Count / 30);
        for (int i = nCheckCollectSuit; i < collectSuits.Count && i < nCheckCollectSuit + nMax; i++)
        {
            Tab_TaoZhuangBase taoZhuangBase = DataInstance<Tab_TaoZhuangBase>.Instance.GetDataById(collectSuits[i].BaseID);
            if (taoZhuangBase != null)
            {
                bool bCanShowRed = false;
                // A negative SuitID means no stage of this suit is active yet, so the first
                // attribute row, BaseID * 100 + 1, is tested (BaseID 12 gives 1201). Otherwise the
                // row after the current stage, SuitID + 1, is tested. Either way, the point needs
                // the unlocked-piece count to reach that row's Quantity.
                if (collectSuits[i].SuitID < 0)
                {
                    int nTaoZhuangID = collectSuits[i].BaseID * 100 + 1;
                    Tab_TaoZhuangAttr taoZhuangAttr = DataInstance<Tab_TaoZhuangAttr>.Instance.GetDataById(nTaoZhuangID);
                    if (taoZhuangAttr != null && GetUnLockNum(taoZhuangBase) >= taoZhuangAttr.Quantity)
                    {
                        bCanShowRed = true;
                    }
                } 
                else
                {
                    int nTaoZhuangID = collectSuits[i].SuitID+1;
                    Tab_TaoZhuangAttr taoZhuangAttr = DataInstance<Tab_TaoZhuangAttr>.Instance.GetDataById(nTaoZhuangID);
                    if (taoZhuangAttr != null && GetUnLockNum(taoZhuangBase) >= taoZhuangAttr.Quantity)
                    {
                        bCanShowRed = true;
                    }
                }

                // bAdd is overwritten for each suit whose base row exists, and the loop breaks on
                // the first true. It therefore ends true only when some suit in this call's slice
                // qualified. A suit with a missing base row leaves bAdd unchanged.
                bAdd = bCanShowRed;
                if (bCanShowRed)
                {
                    break;
                }
            }
        }

        if (bAdd)
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_CollectSuit);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_CollectSuit);
            nCheckCollectSuit = (nCheckCollectSuit + 1) % collectSuits.Count;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);

        // Returns true when a suit qualified, or when the cursor sits at 0 after this call. That
        // happens after a miss on the last suit, or after any miss when there is only one suit,
        // since (0 + 1) % 1 is 0.
        return bAdd || nCheckCollectSuit == 0;
    }

    /// <summary>
    /// Counts unlocked pieces for slot types 0 through Suit_Suit from ItemIdList. It then adds up
    /// to three more pieces (hair, clothes and weapon) from the lists picked by the player's MenPai
    /// tab index. Entries of -1 mean no piece for that slot and are not counted.
    /// </summary>
    private int GetUnLockNum(Tab_TaoZhuangBase m_data)
    {
        int nResult = 0;
        for (int i = 0; i <= (int)ESuitDataType.Suit_Suit; i++)
        {
            int nID = m_data.ItemIdList[i];
            int nType = i;
            if (CollectSuitUILogic.IsUnlock(nID, nType))
                nResult++;
        }

        int nTabIndex = CollectSuitUILogic.GetTabDataIndexByMenPai();

        if (m_data.MenPaiHairList[nTabIndex] != -1 && CollectSuitUILogic.IsUnlock(m_data.MenPaiHairList[nTabIndex], (int)ESuitDataType.Suit_Hair))
            nResult++;
        if (m_data.MenPaiClothesList[nTabIndex] != -1 && CollectSuitUILogic.IsUnlock(m_data.MenPaiClothesList[nTabIndex], (int)ESuitDataType.Suit_Cloth))
            nResult++;
        if (m_data.MenPaiWeaponList[nTabIndex] != -1 && CollectSuitUILogic.IsUnlock(m_data.MenPaiWeaponList[nTabIndex], (int)ESuitDataType.Suit_Weapon))
            nResult++;
        return nResult;
    }
    
    public void CheckDestinyBloodRedPoint()
    {
        
        // Returns with the DestinyBlood entry unchanged when the function bit is not set.
        // Otherwise the marker follows DestinyUI_Blood.IsMeetCondition.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen,(int)EFunctionOpenId.EFO_DestinyBlood))
        {
            return;
        }

        
        if (DestinyUI_Blood.IsMeetCondition())
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_DestinyBlood);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_DestinyBlood);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
    }

    public void CheckLongHunRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen,
            (int)EFunctionOpenId.EFO_LongHun))
        {
            return;
        }

        // Runs only after the LongHun function bit passes. The marker follows
        // CanShowLongHunRedPoint, and the refresh event fires afterwards.
        if (GameManager.gameManager.PlayerDataPool.LongHunData.CanShowLongHunRedPoint())
        {
            AddOtherRedPoint(ETopLeftRedPointType.Type_LongHun);
        }
        else
        {
            DelOtherRedPoint(ETopLeftRedPointType.Type_LongHun);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
    }

    public bool CheckMergeRankRedPointByBaseId(int baseId)
    {
        return GameManager.gameManager.PlayerDataPool.MergeConsumeRankData.CheckMergeRankRedPoint(baseId);
    }

    public bool NewRechRedPoint(int baseId)
    {
        return GameManager.gameManager.PlayerDataPool.NewRechargeDate.NewRechargeRedPoint(baseId);
    }

    public bool RealPayTotalRechargeRedPoint(int baseId)
    {
        return GameManager.gameManager.PlayerDataPool.RealPayTotalRechargeData.RealPayTotalRechargeRedPoint(baseId);
    }

    public bool CheckActivityZaDanRedPoint()
    {
        return GameManager.gameManager.PlayerDataPool.ActivityZaDanData.CheckActivityEggRedPoint();
    }

    public bool CheckActivityAppleRedPoint()
    {
        return GameManager.gameManager.PlayerDataPool.ActivityZaDanData.CheckActivityAppleRedPoint();
    }

    public bool BaiWanJiJieRedPoint()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        TimeSpan ts = curTime - serverCfg.BaiWanJiJieStartTime;
        // n is the number of whole days since the start, rounded down, so a time just before the
        // start gives -1 and returns false. For example, 2.5 days after the start gives n 2.
        int n = (int)Math.Floor(ts.TotalDays);
        if (n < 0 || n > 5)
            return false;
        
        // The second range check narrows the allowed days to 0 through 4, because n 5 would give
        // 2707. With n 2 the point shows when mission slot 2704 holds exactly 1.
        int nMIndex = 2702 + n;
        if (nMIndex < 2702 || nMIndex > 2706)
            return false;

        if (GetMissionMD((EMissionDataId)nMIndex) == 1)
            return true;
        
        return false;
    }
    public bool BaiWanJiJieRedPoint2()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        TimeSpan ts = curTime - serverCfg.BaiWanJiJieStartTime2;
        int n = (int)Math.Floor(ts.TotalDays);
        if (n < 0 || n > 5)
            return false;
        
        // Uses the same day rule as BaiWanJiJieRedPoint, counted from BaiWanJiJieStartTime2 with
        // slots 2713 to 2717. Day 5 is again rejected by the second check.
        int nMIndex = 2713 + n;
        if (nMIndex < 2713 || nMIndex > 2717)
            return false;

        if (GetMissionMD((EMissionDataId)nMIndex) == 1)
            return true;
        
        return false;
    }

    public bool JuBaoRedPoint()
    {
        // Both JuBao checks run before the OR, so IsFuDaiRedPoint is evaluated even when the pen
        // check is already true.
        bool bPenRedPoint = GameManager.gameManager.PlayerDataPool.JubaoData.IsPenRedPoint();
        bool bFuDaiRedPoint = GameManager.gameManager.PlayerDataPool.JubaoData.IsFuDaiRedPoint();
        return bPenRedPoint || bFuDaiRedPoint;
    }
}
