/*
 * Answers questions about recharge activities by searching the server configuration list
 * NewRechargeActivities, keyed by activity id or by base table id, and by reading the player's
 * per-activity recharge records. Time windows are built from the StartTime and EndTime tick
 * values, and when there is no configuration or no match the methods return -1, false or
 * 1970-01-01. GetTabList picks the reward tiers for a group and the activity's world level, and
 * NewRechargeRedPoint combines the open window, the recharged amount and the claimed rewards into
 * a single flag.
 */
using Garrevex;
using System;
using System.Collections.Generic;

public class NewRechargeData
{
    /// <summary>
    /// 活动是否已经开启
    /// </summary>
    public bool IsOpenActivityByBaseId(int activityID)
    {
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        if(cfg.NewRechargeActivities ==null)
        {
            return false;
        }
        // Compares ActivityId, not BaseId; returns true if any matching entry's window contains
        // the current server time.
        for (int i = 0; i < cfg.NewRechargeActivities.Count; i++)
        {
            if(cfg.NewRechargeActivities[i].ActivityId == activityID)
            {
                DateTime curTime = ServerTimeHelper.GetCurDateTime();
                // The stored values are read as DateTime ticks; the start is inclusive and the end
                // exclusive.
                DateTime startTime = new DateTime(cfg.NewRechargeActivities[i].StartTime);
                DateTime endTime = new DateTime(cfg.NewRechargeActivities[i].EndTime);
                if (curTime >= startTime && curTime < endTime)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public DateTime GetEndTime(int activityID)
    {
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        if (cfg.NewRechargeActivities == null)
        {
            // A date far in the past, so callers treat a missing activity as already ended.
            return new DateTime(1970,1,1);
        }
        for (int i = 0; i < cfg.NewRechargeActivities.Count; i++)
        {
            if (cfg.NewRechargeActivities[i].ActivityId == activityID)
            {
                return new DateTime(cfg.NewRechargeActivities[i].EndTime);
            }
        }
        return new DateTime(1970, 1, 1);
    }

    public int GetParam2(int activityID)
    {
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        if (cfg.NewRechargeActivities == null)
        {
            return -1;
        }
        for (int i = 0; i < cfg.NewRechargeActivities.Count; i++)
        {
            if (cfg.NewRechargeActivities[i].ActivityId == activityID)
            {
                return cfg.NewRechargeActivities[i].Group;
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns the activity id of the first entry with this base id.
    /// </summary>
    public int GetActivityIdByTabId(int baseId)
    {
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        if (cfg.NewRechargeActivities == null)
        {
            return -1;
        }
        for (int i = 0; i < cfg.NewRechargeActivities.Count; i++)
        {
            if (cfg.NewRechargeActivities[i].BaseId == baseId)
            {
                return cfg.NewRechargeActivities[i].ActivityId;
            }
        }
        return -1;
    }
    private int GetCurWorldLv(int activityID)
    {
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        if (cfg.NewRechargeActivities == null)
        {
            return -1;
        }
        for (int i = 0; i < cfg.NewRechargeActivities.Count; i++)
        {
            if (cfg.NewRechargeActivities[i].ActivityId == activityID)
            {
                return cfg.NewRechargeActivities[i].WorldLv;
            }
        }
        return -1;
    }
    /// <summary>
    /// Keeps every tier row whose Index equals param and whose inclusive world-level range contains
    /// the activity's world level; for example, with level 60 a row with Min 50 and Max 60 is kept
    /// and one with Min 61 is dropped.
    /// </summary>
    public List<Tab_RechargeNew> GetTabList(int param, int activityId)
    {
        List<Tab_RechargeNew> _tabList = new List<Tab_RechargeNew>();
        // -1 for an unknown activity, which drops rows whose minimum level is above -1.
        int curWorldLv = GetCurWorldLv(activityId);

        List<Tab_RechargeNew> tabAll = DataInstance<Tab_RechargeNew>.Instance.ListData;
        for(int i = 0; i< tabAll.Count;i++)
        {
            if(tabAll[i].Index == param && tabAll[i].WorldLvMin <= curWorldLv && tabAll[i].WorldLvMax >= curWorldLv )
            {
                _tabList.Add(tabAll[i]);
            }
        }

        return _tabList;
    }

    public int GetRechargeCount(int activityId)
    {
        // -1 means either no configuration or no player record, so callers can tell that apart
        // from a real count of 0.
        if (GameManager.gameManager.ServerCfg.NewRechargeActivities == null)
        {
            return -1;
        }
        List<WELTATRORechargeActivityData> rechargeenc = GameManager.gameManager.PlayerDataPool.NewRechareDataList;
        for (int i = 0; i < rechargeenc.Count; i++)
        {
            if (rechargeenc[i].Id == activityId)
            {
                return rechargeenc[i].YuanBao;
            }
        }
        return -1;
    }

    /// <summary>
    /// True only if the feature flag is met, the activity tied to this base id is open, and some
    /// tier's amount is reached but its id is not yet among the claimed rewards.
    /// </summary>
    public bool NewRechargeRedPoint(int baseId)
    {
        Garrevex.Tab_ActivityBase tab_ActivityBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
        if (tab_ActivityBase == null)
        {
            return false;
        }
        //不满足功能开启
        if (tab_ActivityBase.FunctionBaseID > 0 && !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, tab_ActivityBase.FunctionBaseID))
        {
            return false;
        }

        bool isOpen = false;
        int activityId = -1;
        List<int> hasGot = new List<int>();
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        if (cfg.NewRechargeActivities == null)
        {
            return false;
        }
        // There is no break, so if several entries share the base id, the last one sets
        // activityId, while any open one sets isOpen.
        for (int i = 0; i < cfg.NewRechargeActivities.Count; i++)
        {
            if (cfg.NewRechargeActivities[i].BaseId == baseId)
            {
                DateTime curTime = ServerTimeHelper.GetCurDateTime();
                DateTime startTime = new DateTime(cfg.NewRechargeActivities[i].StartTime);
                DateTime endTime = new DateTime(cfg.NewRechargeActivities[i].EndTime);
                if (curTime >= startTime && curTime < endTime)
                {
                    isOpen = true;
                }
                activityId = cfg.NewRechargeActivities[i].ActivityId;
            }
        }
        int rechargeCount = 0;
        // Sums the claimed reward ids over matching records; the count is taken from the last
        // matching record.
        List<WELTATRORechargeActivityData> rechargeenc = GameManager.gameManager.PlayerDataPool.NewRechareDataList;
        for (int i = 0; i < rechargeenc.Count; i++)
        {
            if (rechargeenc[i].Id == activityId)
            {
                rechargeCount = rechargeenc[i].YuanBao;
                hasGot.AddRange(rechargeenc[i].Rewards);
            }
        }
        // Checked after the records are read; a closed activity never shows the red point.
        if (!isOpen)
        {
            return false;
        }
        List<Tab_RechargeNew> tabs = GetTabList(GetParam2(activityId), activityId);
        for (int j = 0; j < tabs.Count; j++)
        {
            // For example, with 300 recharged and tiers 100 (claimed) and 300 (not claimed), the
            // 300 tier returns true.
            if (rechargeCount >= tabs[j].Glod && !hasGot.Contains(tabs[j].Id))
            {
                return true;
            }
        }
        return false;
    }
}
