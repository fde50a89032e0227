/*
 * Caches the merge-consumption ranking results sent by the server and answers reward and timing
 * questions about them. It joins three sources: the cached messages keyed by ActivityId, the
 * ServerCfg.MergeConsumeActivitys trigger list, and the Tab_MergeRankReward and Tab_ActivityBase
 * tables. UpdateMergeConsumeRankData fills the two dictionaries, and the getters return the stored
 * objects, or null when nothing has arrived for that id. A reward-row id finds its trigger by
 * matching tpye and group against Kind and Group. CheckMergeRankRedPoint walks those rows, sending
 * acceptType 0 rows through GetRankAwardStateById and acceptType 1 rows through CanGetDailyAward.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class MergeConsumeRankData
{
    //GC_MergeRankActivity_Ret
    private Dictionary<int, WELTATRORankActivityData> m_MergeConsumeRankDic;
    /// <summary>
    /// Holds the local player's own entry for each ActivityId; GetRankAwardStateById reads
    /// IntParam3 as the rank and IntParam4 as the claimed flag.
    /// </summary>
    private Dictionary<int, WELTATRORankUnit> m_MyRankUnitDic;
    
    public int CurOpenBaseID = -1;

    public MergeConsumeRankData()
    {
        m_MergeConsumeRankDic = new Dictionary<int, WELTATRORankActivityData>();
        m_MyRankUnitDic = new Dictionary<int, WELTATRORankUnit>();
    }

    public void UpdateMergeConsumeRankData(GC_MergeRankActivity_Ret vMsg)
    {
        if(vMsg == null)
            return;

        // Only Action 0 stores the list, while the Unit below is stored whatever the Action, so a
        // message with another action can still refresh the player's own entry.
        if (vMsg.Action == 0)
        {
            if (vMsg.Data != null)
            {
                if(m_MergeConsumeRankDic.ContainsKey(vMsg.ActivityId))
                    m_MergeConsumeRankDic[vMsg.ActivityId] = vMsg.Data;
                else
                {
                    m_MergeConsumeRankDic.Add(vMsg.ActivityId, vMsg.Data);
                }
            }
        }

        // A null Unit leaves any earlier entry for the activity in place instead of clearing it.
        if (vMsg.Unit != null)
        {
            if (m_MyRankUnitDic.ContainsKey(vMsg.ActivityId))
            {
                m_MyRankUnitDic[vMsg.ActivityId] = vMsg.Unit;
            }
            else
            {
                m_MyRankUnitDic.Add(vMsg.ActivityId, vMsg.Unit);
            }
        }
    }

    public WELTATRORankUnit GetMyRankUnit(int activityId)
    {
        if(m_MyRankUnitDic.ContainsKey(activityId))
            return m_MyRankUnitDic[activityId];
        return null;
    }

    public WELTATRORankActivityData GetMergeConsumeRankList(int activityId)
    {
        if(m_MergeConsumeRankDic.ContainsKey(activityId))
            return m_MergeConsumeRankDic[activityId];
        return null;
    }

    public bool IsMainPlayerData(long userId)
    {
        if (userId == ObjManager.Instance.MainPlayer.GUID)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// activityId-GC_MergeRankActivity_Ret中的ActivityId
    /// </summary>
    /// <param name="id"></param>
    /// <param name="activityId"></param>
    /// <returns></returns>
    public int GetRankAwardStateById(int id, int activityId)
    {
	    // Returns -1 when the reward row is missing and eNormal outside the claim window.
	    // Otherwise it decides only for acceptType 0 rows, and any other acceptType falls through
	    // to eNormal.
	    Tab_MergeRankReward data = DataInstance<Tab_MergeRankReward>.Instance.GetDataById(id);
	    if (null == data)
		    return -1;
	    if (!IsRankTime(id))
			return (int)EStarAwardState.eNormal;
	    if (0 == data.acceptType)
	    {
		    // With no cached entry for the activity, the row falls through to eNormal.
		    if (m_MyRankUnitDic != null && m_MyRankUnitDic.ContainsKey(activityId))
		    {
			    int nRank = m_MyRankUnitDic[activityId].IntParam3;
			    // Both rank bounds are inclusive: with rankMin 4 and rankMax 10, ranks 4 and 10
			    // both qualify, and an IntParam4 of 1 then turns eCanGet into eHadGet.
			    if (nRank >= data.rankMin && nRank <= data.rankMax)
			    {
				    if(1 == m_MyRankUnitDic[activityId].IntParam4)
						return (int)EStarAwardState.eHadGet;
					return (int)EStarAwardState.eCanGet;
			    }
			    else
				    return (int)EStarAwardState.eNormal;
		    }
	    }

	    return (int)EStarAwardState.eNormal;
	}

    public WELTATROActivityTrigger GetActivityDataByBaseId(int baseId)
    {
	    ServerConfig cfg = GameManager.gameManager.ServerCfg;
	    if (null == cfg.MergeConsumeActivitys)
		    return null;
	    // Scans in list order and returns the first trigger whose BaseId matches, so a duplicated
	    // id resolves to the earliest entry.
	    for (int i = 0; i < cfg.MergeConsumeActivitys.Count; i++)
	    {
		    if (cfg.MergeConsumeActivitys[i].BaseId == baseId)
			    return cfg.MergeConsumeActivitys[i];
	    }

	    return null;
    }

    /// <summary>
    /// 根据活动id获取对应activity 信息
    /// </summary>
    /// <param name="activityId"></param>
    /// <returns></returns>
    public WELTATROActivityTrigger GetActivityDataByActivityId(int activityId)
    {
	    ServerConfig cfg = GameManager.gameManager.ServerCfg;
	    if (null == cfg.MergeConsumeActivitys)
		    return null;
	    for (int i = 0; i < cfg.MergeConsumeActivitys.Count; i++)
	    {
		    if (cfg.MergeConsumeActivitys[i].ActivityId == activityId)
			    return cfg.MergeConsumeActivitys[i];
	    }

	    return null;
    }

    public WELTATROActivityTrigger GetActivityDataByConfigId(int configId)
    {
	    Tab_MergeRankReward rankData = DataInstance<Tab_MergeRankReward>.Instance.GetDataById(configId);
	    if (null == rankData)
		    return null;
	    ServerConfig cfg = GameManager.gameManager.ServerCfg;
	    if (null != cfg.MergeConsumeActivitys)
	    {
		    for (int i = 0; i < cfg.MergeConsumeActivitys.Count; i++)
		    {
			    // A reward row carries no activity id, so its tpye and group are compared with
			    // each trigger's Kind and Group, and the first match wins.
			    if(rankData.tpye == cfg.MergeConsumeActivitys[i].Kind && rankData.group ==cfg.MergeConsumeActivitys[i].Group)
					return cfg.MergeConsumeActivitys[i];
		    }
	    }

	    return null;
    }

    public bool IsOpenActivityByBaseId(int baseId)
    {
	    WELTATROActivityTrigger activityData = GetActivityDataByBaseId(baseId);
	    if (null != activityData)
	    {
		    // StartTime and EndTime are passed to the DateTime tick constructor; the window
		    // includes the start instant and excludes the end.
		    DateTime nowTime = ServerTimeHelper.GetCurDateTime();
		    DateTime starTime = new DateTime(activityData.StartTime);
		    DateTime endTime = new DateTime(activityData.EndTime);
		    if (nowTime >= starTime && nowTime < endTime)
			    return true;
	    }

	    return false;
    }
    
    /// <summary>
    /// configid: WELTATRO_MergeRankReward
    ///领奖时间不超过活动结束一天
    /// </summary>
    /// <param name="configid"></param>
    /// <returns></returns>
    public bool IsRankTime(int configid)
    {
	    WELTATROActivityTrigger activityData = GetActivityDataByConfigId(configid);
	    if (null == activityData)
		    return false;
	    DateTime endTime = new DateTime(activityData.EndTime);
	    // The claim window is the last day before EndTime with both ends exclusive: for an EndTime
	    // of 20:00, times after 20:00 the day before and before 20:00 that day count.
	    DateTime receiveStartTime = endTime.AddDays(-1);
	    DateTime nowTime = ServerTimeHelper.GetCurDateTime();
	    if (nowTime < endTime && nowTime > receiveStartTime)
		    return true;	
	    return false;
    }

    /// <summary>
    /// activityId:GC_MergeRankActivity_Ret 结构体中活动id
    /// </summary>
    /// <param name="activityId"></param>
    /// <returns></returns>
    public bool IsRankTimeByActivityID(int activityId)
    {
	    ServerConfig cfg = GameManager.gameManager.ServerCfg;
	    if (null == cfg.MergeConsumeActivitys)
		    return false;
	    for (int i = 0; i < cfg.MergeConsumeActivitys.Count; ++i)
	    {
		    // Uses the same one-day window as IsRankTime, but finds the trigger directly by
		    // ActivityId instead of through a reward row.
		    if (cfg.MergeConsumeActivitys[i].ActivityId == activityId)
		    {
			    WELTATROActivityTrigger activityData = cfg.MergeConsumeActivitys[i];
			    DateTime endTime = new DateTime(activityData.EndTime);
			    DateTime receiveStartTime = endTime.AddDays(-1);
			    DateTime nowTime = ServerTimeHelper.GetCurDateTime();
			    if (nowTime < endTime && nowTime > receiveStartTime)
				    return true;	
			    // Stops at the first trigger with this ActivityId, so later entries with the same
			    // id are never checked.
			    break;
		    }
	    }
	    return false;
    }

    public DateTime GetActivityEndTimeByBaseId(int baseId)
    {
	    WELTATROActivityTrigger activityData = GetActivityDataByBaseId(baseId);
	    if (null == activityData)
		    return new DateTime(1970, 1, 1);

	    DateTime endTime =  new DateTime(activityData.EndTime);
	    
	    return endTime;
    }

    /// <summary>
    /// Shows a red point when the activity's function is unlocked, the activity is open, and any
    /// reward row is claimable. Only the rows whose tpye and group match this activity are
    /// checked.
    /// </summary>
    public bool CheckMergeRankRedPoint(int baseId)
    {
	    Tab_ActivityBase activityBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
	    if (activityBase == null)
	    {
		    return false;
	    }
	    // A FunctionBaseID of 0 or less means there is no unlock requirement; otherwise the
	    // player's FunctionOpen bit for that id must be set.
	    if (activityBase.FunctionBaseID > 0 && !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, activityBase.FunctionBaseID)) return false;
	    if (IsOpenActivityByBaseId(baseId) == false)
		    return false;

	    WELTATROActivityTrigger activityData = GetActivityDataByBaseId(baseId);
	    if (null == activityData)
		    return false;
	    var rankRewardList = DataInstance<Tab_MergeRankReward>.Instance.ListData;
		for (int i = 0; i < rankRewardList.Count; i++)
		{
		    Tab_MergeRankReward config = rankRewardList[i];
		    if (config.tpye != activityData.Kind || config.group != activityData.Group)
			    continue;
		    // acceptType 0 rows count when the rank-state check returns the raw value 1, and
		    // acceptType 1 rows count when the daily check passes. Rows with other values never
		    // raise the point.
		    if (config.acceptType == 0)
		    {
		   	  if (GetRankAwardStateById(config.ID, activityData.ActivityId) == 1)
		    	return true; 
		    }
		    else if (config.acceptType == 1)
		    {
			    if (CanGetDailyAward(config.ID))
				    return true;
		    }
		}
	    return false;
    }
    
    /// <summary>
    /// true:可以领取，false:不可以领取
    /// </summary>
    /// <param name="configId"></param>
    /// <returns></returns>
    public bool CanGetDailyAward(int configId)
    {
	    WELTATROActivityTrigger activityData = GetActivityDataByConfigId(configId);
	    if (null == activityData)
		    return false;
	    // The mission data id comes from the trigger's Kind: Kind 52 gives index 2 and id 2762.
	    int index = activityData.Kind - 50;
	    int missionId = 2760 + index;
	    int missionFlag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)missionId);
	    // The stored flag divided by 1000 is passed to CheckRefreshTime with a daily refresh, and
	    // the award counts as claimable whenever the returned value differs from the stored flag.
	    int refreshFlag = TimeCheckHelp.CheckRefreshTime(missionFlag / 1000, ERefreshType.Daily);
	    if(missionFlag != refreshFlag)
		    return true;
	    return false;
    }
}
