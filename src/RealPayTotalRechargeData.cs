/*
 * Answers questions about the recharge activities for the panel and its rows, using the server
 * config's NewRechargeActivities entries and the player's NewRechareDataList. Lookups return the
 * first entry whose ActivityId or BaseId matches, and return -1 or 1970-01-01 when the list is
 * null or has no match. GetTabList keys tiers on the activity's Group and world level, and
 * RealPayTotalRechargeRedPoint combines these steps to decide whether any reached tier is still
 * unclaimed.
 */
using System;
using System.Collections.Generic;
using Garrevex;

public class RealPayTotalRechargeData
{
	/// <summary>
	/// Despite its name, this matches on ActivityId; StartTime and EndTime are ticks, and the
	/// window is open from the start up to but not including the end.
	/// </summary>
	public bool IsOpenActivityByBaseId(int activityID)
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		if (serverCfg.NewRechargeActivities == null)
		{
			return false;
		}
		for (int i = 0; i < serverCfg.NewRechargeActivities.Count; i++)
		{
			if (serverCfg.NewRechargeActivities[i].ActivityId == activityID)
			{
				DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
				DateTime dateTime = new DateTime(serverCfg.NewRechargeActivities[i].StartTime);
				DateTime dateTime2 = new DateTime(serverCfg.NewRechargeActivities[i].EndTime);
				if (curDateTime >= dateTime && curDateTime < dateTime2)
				{
					return true;
				}
			}
		}
		return false;
	}

	public DateTime GetEndTime(int activityID)
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		if (serverCfg.NewRechargeActivities == null)
		{
			// 1970-01-01 acts as "no end time", so any current time compares as later than it.
			return new DateTime(1970, 1, 1);
		}
		for (int i = 0; i < serverCfg.NewRechargeActivities.Count; i++)
		{
			if (serverCfg.NewRechargeActivities[i].ActivityId == activityID)
			{
				return new DateTime(serverCfg.NewRechargeActivities[i].EndTime);
			}
		}
		return new DateTime(1970, 1, 1);
	}

	public int GetParam2(int activityID)
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		if (serverCfg.NewRechargeActivities == null)
		{
			return -1;
		}
		for (int i = 0; i < serverCfg.NewRechargeActivities.Count; i++)
		{
			if (serverCfg.NewRechargeActivities[i].ActivityId == activityID)
			{
				return serverCfg.NewRechargeActivities[i].Group;
			}
		}
		return -1;
	}

	/// <summary>
	/// Maps a base id to the first configured activity with that base.
	/// </summary>
	public int GetActivityIdByTabId(int baseId)
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		if (serverCfg.NewRechargeActivities == null)
		{
			return -1;
		}
		for (int i = 0; i < serverCfg.NewRechargeActivities.Count; i++)
		{
			if (serverCfg.NewRechargeActivities[i].BaseId == baseId)
			{
				return serverCfg.NewRechargeActivities[i].ActivityId;
			}
		}
		return -1;
	}

	private int GetCurWorldLv(int activityID)
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		if (serverCfg.NewRechargeActivities == null)
		{
			return -1;
		}
		for (int i = 0; i < serverCfg.NewRechargeActivities.Count; i++)
		{
			if (serverCfg.NewRechargeActivities[i].ActivityId == activityID)
			{
				return serverCfg.NewRechargeActivities[i].WorldLv;
			}
		}
		return -1;
	}

	/// <summary>
	/// Keeps tiers whose Index equals the group and whose inclusive world-level range holds the
	/// activity's level; for example, level 60 matches a 50 to 60 range. Order follows the table.
	/// </summary>
	public List<Tab_RealPayTotalRecharge> GetTabList(int param, int activityId)
	{
		List<Tab_RealPayTotalRecharge> list = new List<Tab_RealPayTotalRecharge>();
		int curWorldLv = GetCurWorldLv(activityId);
		List<Tab_RealPayTotalRecharge> listData = DataInstance<Tab_RealPayTotalRecharge>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].Index == param && listData[i].WorldLvMin <= curWorldLv && listData[i].WorldLvMax >= curWorldLv)
			{
				list.Add(listData[i]);
			}
		}
		return list;
	}

	public int GetRechargeCount(int activityId)
	{
		// Returns -1 when the server config has no activity list, even if player data exists.
		if (GameManager.gameManager.ServerCfg.NewRechargeActivities == null)
		{
			return -1;
		}
		List<WELTATRORechargeActivityData> newRechareDataList = GameManager.gameManager.PlayerDataPool.NewRechareDataList;
		for (int i = 0; i < newRechareDataList.Count; i++)
		{
			if (newRechareDataList[i].Id == activityId)
			{
				return newRechareDataList[i].YuanBao;
			}
		}
		return -1;
	}

	public bool RealPayTotalRechargeRedPoint(int baseId)
	{
		Tab_ActivityBase dataById = DataInstance<Tab_ActivityBase>.Instance.GetDataById(baseId);
		if (dataById == null)
		{
			return false;
		}
		// A function gate that is set but not yet open hides the red point.
		if (dataById.FunctionBaseID > 0 && !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, dataById.FunctionBaseID))
		{
			return false;
		}
		bool flag = false;
		int num = -1;
		List<int> list = new List<int>();
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		if (serverCfg.NewRechargeActivities == null)
		{
			return false;
		}
		for (int i = 0; i < serverCfg.NewRechargeActivities.Count; i++)
		{
			if (serverCfg.NewRechargeActivities[i].BaseId == baseId)
			{
				DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
				DateTime dateTime = new DateTime(serverCfg.NewRechargeActivities[i].StartTime);
				DateTime dateTime2 = new DateTime(serverCfg.NewRechargeActivities[i].EndTime);
				if (curDateTime >= dateTime && curDateTime < dateTime2)
				{
					flag = true;
					// Keeps the ActivityId of the matching entry that is inside its time window.
					num = serverCfg.NewRechargeActivities[i].ActivityId;
					break;
				}
			}
		}
		int num2 = 0;
		List<WELTATRORechargeActivityData> newRechareDataList = GameManager.gameManager.PlayerDataPool.NewRechareDataList;
		// With no open entry, num stays -1, and the result below is false anyway.
		for (int j = 0; j < newRechareDataList.Count; j++)
		{
			if (newRechareDataList[j].Id == num)
			{
				num2 = newRechareDataList[j].YuanBao;
				list.AddRange(newRechareDataList[j].Rewards);
			}
		}
		if (!flag)
		{
			return false;
		}
		List<Tab_RealPayTotalRecharge> tabList = GetTabList(GetParam2(num), num);
		for (int k = 0; k < tabList.Count; k++)
		{
			// True as soon as one tier is reached and not in the claimed list.
			if (num2 >= tabList[k].RechargeNum && !list.Contains(tabList[k].Id))
			{
				return true;
			}
		}
		return false;
	}
}
