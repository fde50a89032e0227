/*
 * Computes lucky roll activity state on the client from mission data values, table rows and the
 * server config. Two mission kinds share one stage scheme: a set bit in a record value means
 * claimed (2); otherwise a progress value is compared with a threshold to give claimable (1) or
 * not yet (0). Cumulative missions take their threshold from an award stage chosen by
 * GetBonusStageByMissionId, and daily missions take it from TypeParam. The red point checks
 * combine these stages with an item count and the activity time window.
 */
using Games.Mission;
using Garrevex;
using System;
using System.Collections.Generic;


public class LuckyRollNewData
{
    public bool IsOpenUI;
    public LuckyRollNewData()
    {
    }

    private List<Tab_SYHXianYuShengHuiAward> cacheAwardLst;
    //任务列表 已领取 + 根据任务参数计算出该任务是否完成  0 未领取 - 1 可领取 - 2 已领取
    public int GetRightMissionStage(int id)
    {
        // Claimed is checked first, so a claimed mission stays at 2 even if its award stage can no
        // longer be found.
        if (!GetTreasureRecordRight(id))
        {
            return 2;
        }
        int value = GetRightMissionRecordCount();
        Tab_SYHXianYuShengHuiAward data = GetBonusStageByMissionId(id);
        // For example, a cumulative value of 600 against a stage Parm of 500 gives 1; a missing
        // stage gives 0.
        if (data != null && value >= data.Parm)
        {
            return 1;
        }
        return 0;
    }

    //判断索引是否已领取奖励
    private bool GetTreasureRecordRight(int index)
    {
        // The bit at position id is set once the reward is claimed; C# masks an int shift count to
        // its low five bits, so id 33 tests the same bit as id 1.
        if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LuckyRollShopMissionRecord) & (1 << index)) == 0)
        {
            return true;
        }

        return false;
    }

    //获取累计充值人民币数量
    public int GetRightMissionRecordCount()
    {
        return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LuckyRollShopMissionValue);
    }

    //通过任务id找表
    public Tab_SYHXianYuShengHuiAward GetBonusStageByMissionId(int id)
    {
        Tab_SYHXianYuShengHuiAward data = null;
        Tab_LuckyRollMission mission = DataInstance<Tab_LuckyRollMission>.Instance.GetDataById(id);
        if (mission == null)
        {
            return data;
        }
        // A ScoreLimit of zero or less accepts any Parm; a positive ScoreLimit requires Parm to
        // equal it.
        int score_limit = mission.ScoreLimit;
        int id2 = 26;
        Tab_SYHXianYuShengHuiBase dataByParentId2 = DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(id2);
        if (dataByParentId2 == null)
        {
            return data;
        }
        // The level compared with LevelLimit is the mission data entry named by StartWordLevelMd
        // of base row 26.
        int level_limit = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataByParentId2.StartWordLevelMd);
        List<Tab_SYHXianYuShengHuiAward> list = DataInstance<Tab_SYHXianYuShengHuiAward>.Instance.ListData;
        int magicLimit = GameManager.gameManager.ServerCfg.LuckyRollRefreshType;
        // Rows must match the score, have ParmSec equal to the server's LuckyRollRefreshType and
        // have XianYuId 26. Among them, the last one met before the first row whose LevelLimit
        // exceeds the level wins, and the scan stops there. For example, LevelLimits 0, 40 and 80
        // with level 50 select the 40 row and stop at the 80 row.
        for (int i = 0, max = list.Count; i < max; ++i)
        {
            Tab_SYHXianYuShengHuiAward element = list[i];
            if (score_limit <= 0 || score_limit == element.Parm)
            {
                if (element.ParmSec == magicLimit && element.XianYuId == id2)
                {
                    if (level_limit < element.LevelLimit)
                    {
                        break;
                    }
                    else
                    {
                        data = element;
                    }
                }
            }
        }

        return data;
    }

    //任务列表 已领取 + 根据任务参数计算出该任务是否完成  0 未领取 - 1 可领取 - 2 已领取
    public int GetDailyMissionStage(int id)
    {
        if (!GetTreasureRecordDaily(id))
        {
            return 2;
        }
        // Unknown logic types keep value 0, so they are claimable only when TypeParam is 0 or
        // less.
        int value = 0;
        Tab_LuckyRollDailyMissions dailyMission = DataInstance<Tab_LuckyRollDailyMissions>.Instance.GetDataById(id);
        if (dailyMission != null)
        {
            int eventType = dailyMission.LogicType;
            if (eventType == 23)
            {
                value = GetDailyActivityVitatly();
            }
            else if (eventType == 22)
            {
                value = GetDailyRecharge();
            }
            else if (eventType == 24)
            {
                value = GetDailyConsume();
            }

            if (value >= dailyMission.TypeParam)
            {
                return 1;
            }
        }
        return 0;
    }

    //判断索引是否已领取奖励
    private bool GetTreasureRecordDaily(int index)
    {
        // Same bit test as GetTreasureRecordRight, applied to the daily record value.
        if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FreeLuckyCoinRecord) & (1 << index)) == 0)
        {
            return true;
        }

        return false;
    }

    //获取活跃度
    public int GetDailyActivityVitatly()
    {
        int vitatly = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyVitatly);
        DateTime datetime = ServerTimeHelper.GetCurDateTime();
        // The stored value packs the part named activityDate above the thousands and the count
        // below them: 45123 gives 45 and 123. A nonzero date part that CheckRefreshTime maps to a
        // different value gives 0 instead of the count.
        int activityDate = vitatly / 1000;
        if (TimeCheckHelp.CheckRefreshTime(activityDate, ERefreshType.DailyAtFive) != activityDate && activityDate != 0)
        {
            return 0;
        }

        return vitatly % 1000;
    }

    //获取今日充值数量
    public int GetDailyRecharge()
    {
        int lastChargeDate = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LastRechargeDate);
        // Today's recharge counts only when the stored date equals what CheckRefreshTime returns
        // for the daily refresh; otherwise the result is 0.
        int currChargeDate = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.Daily);
        if (lastChargeDate != currChargeDate)
        {
            return 0;
        }
        return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyRechargeMoney);
    }

    //获取今日消费数量
    public int GetDailyConsume()
    {
        return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyConsume);
    }

    //返回扭蛋池界面的红点
    public bool CheckLuckyRollRedPoint()
    {
        // Function 587 must be open and the server time must lie in [LuckyRollStartTime,
        // LuckyRollEndTime). The three checks then run in order and stop at the first true.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 587))
        {
            return false;
        }
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime currDateTime = ServerTimeHelper.GetCurDateTime();

        if (currDateTime >= serverCfg.LuckyRollStartTime && currDateTime < serverCfg.LuckyRollEndTime)
        {
            if (CheckItemRedPoint())
            {
                return true;
            }

            if (CheckRightMissionRedPoint())
            {
                return true;
            }

            if (CheckDailyMissionRedPoint())
            {
                return true;
            }
        }
        return false;
    }

    //扭蛋币红点
    public bool CheckItemRedPoint()
    {
        Tab_ClientConfig cfg = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
        // True when the backpack holds 8 or more of the item named by the Param of client config
        // 3400; a missing config row gives false.
        if (cfg != null && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cfg.Param) >= 8)
        {
            return true;
        }
        return false;
    }

    //累计充值任务红点
    public bool CheckRightMissionRedPoint()
    {
        List<Tab_LuckyRollMission> cfgs = DataInstance<Tab_LuckyRollMission>.Instance.ListData;
        for (int i = 0; i < cfgs.Count; i++)
        {
            Tab_LuckyRollMission cfg = cfgs[i];
            if (cfg == null)
            {
                continue;
            }
            // Stops at the first claimable mission; null rows are skipped.
            if (GetRightMissionStage(cfg.ID) == 1)
            {
                return true;
            }
        }
        return false;
    }

    // 每日任务红点
    public bool CheckDailyMissionRedPoint()
    {
        List<Tab_LuckyRollDailyMissions> cfgs = DataInstance<Tab_LuckyRollDailyMissions>.Instance.ListData;
        for (int i = 0; i < cfgs.Count; i++)
        {
            Tab_LuckyRollDailyMissions cfg = cfgs[i];
            if (cfg == null)
            {
                continue;
            }
            // Same scan as CheckRightMissionRedPoint, but over the daily mission rows and their
            // stages.
            if (GetDailyMissionStage(cfg.ID) == 1)
            {
                return true;
            }
        }
        return false;
    }

}
