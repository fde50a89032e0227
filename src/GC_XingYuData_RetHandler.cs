/*
 * Holds five handlers for the XingYu racing feature, each ignoring messages of the wrong type.
 * Full and incremental data replies both go through XingYuRacingManager and then fire the data
 * event and the shen-yu red point event. Rank replies store server or user rank data according to
 * the rank type. Reward replies of type 4 store the FanPai item lists and show the result, and
 * JiJie replies update the JiJie info.
 */
using LitJson;
using Garrevex;
using UnityEngine;

public class GC_XingYuData_RetHandler
{
	public static void Execute(object msg)
	{
		GC_XingYuData_Ret gC_XingYuData_Ret = msg as GC_XingYuData_Ret;
		if (gC_XingYuData_Ret != null)
		{
			GameManager.gameManager.XingYuRacingManager.SetXingYuData(gC_XingYuData_Ret);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateXingYuData);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenYuRedPoint);
		}
	}
}
public class GC_UpdateXingYuData_RetHandler
{
	public static void Execute(object msg)
	{
		GC_UpdateXingYuData_Ret gC_UpdateXingYuData_Ret = msg as GC_UpdateXingYuData_Ret;
		if (gC_UpdateXingYuData_Ret != null)
		{
			GameManager.gameManager.XingYuRacingManager.UpdateXingYuData(gC_UpdateXingYuData_Ret);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateXingYuData);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenYuRedPoint);
		}
	}
}
public class GC_XingYuRank_RetHandler
{
	public static void Execute(object msg)
	{
		GC_XingYuRank_Ret gC_XingYuRank_Ret = msg as GC_XingYuRank_Ret;
		if (gC_XingYuRank_Ret != null)
		{
			// Types 1 and 2 both fill server rank data and type 3 fills user rank data; the
			// rank-update event fires for any type, including types that store nothing.
			if (gC_XingYuRank_Ret.XingYuRankType == 1 || gC_XingYuRank_Ret.XingYuRankType == 2)
			{
				GameManager.gameManager.XingYuRacingManager.SetServerRankData(gC_XingYuRank_Ret.ServerRankData, gC_XingYuRank_Ret.MyServerRankData);
			}
			else if (gC_XingYuRank_Ret.XingYuRankType == 3)
			{
				GameManager.gameManager.XingYuRacingManager.SetUserRankData(gC_XingYuRank_Ret.UserRankData, gC_XingYuRank_Ret.MyUserRankData);
			}
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateXingYuRankData);
		}
	}
}
public class GC_XingYuReward_RetHandler
{
	public static void Execute(object msg)
	{
		GC_XingYuReward_Ret gC_XingYuReward_Ret = msg as GC_XingYuReward_Ret;
		if (gC_XingYuReward_Ret == null)
		{
			return;
		}
		// Only RewardType 4 has a case, so other reward types return without any effect.
		switch (gC_XingYuReward_Ret.RewardType)
		{
		case 4:
			GameManager.gameManager.PlayerDataPool.XingYuFanPaiItemIDList = gC_XingYuReward_Ret.Items;
			GameManager.gameManager.PlayerDataPool.XingYuFanPaiItemNumList = gC_XingYuReward_Ret.ItemNums;
			// In scenes 1901 to 1903 inclusive the after-click event fires directly. Elsewhere the
			// copy-scene item lists are also stored, and UI 644 is opened, or told to refresh if
			// it is already open.
			if (GameManager.gameManager.RunningScene >= 1901 && GameManager.gameManager.RunningScene <= 1903)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_XingYuFanPaiAfterClick);
			}
			else
			{
				GameManager.gameManager.PlayerDataPool.XingYuCopySceneItemIDList = gC_XingYuReward_Ret.CopyItems;
				GameManager.gameManager.PlayerDataPool.XingYuCopySceneItemNumList = gC_XingYuReward_Ret.CopyItemNums;
				if (UIManager.GetUIByUIInfo(644) == null)
				{
					UIManager.ShowUI(644);
				}
				else
				{
					CEventManager.Instance.FireEvent(EEventType.Event_XingYuFanPaiAfterClick);
				}
			}
			// A pending mop-up report is sent here as a quick-pass SDK event with PassNum "0".
			// Both temporary fields are then reset, so later rewards skip this block until the
			// mop-up flag is set again.
			if (DaDianTempData.DaDian_MopUp)
			{
				JsonData jsonData = ChanConnector.GetJsonData();
				jsonData["event_type"] = "EventStageQuickPass";
				jsonData["StageID"] = DaDianTempData.DaDian_SceneID + "";
				jsonData["PassNum"] = 0 + "";
				SdkEvent.Dot(jsonData);
				DaDianTempData.DaDian_MopUp = false;
				DaDianTempData.DaDian_SceneID = 0;
			}
			break;
		}
	}
}
public class GC_XingYuJiJie_RetHandler
{
	public static void Execute(object msg)
	{
		GC_XingYuJiJie_Ret gC_XingYuJiJie_Ret = msg as GC_XingYuJiJie_Ret;
		if (gC_XingYuJiJie_Ret != null)
		{
			GameManager.gameManager.XingYuRacingManager.UpdateJiJieInfo(gC_XingYuJiJie_Ret.JiJieInfo);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateXingYuData);
		}
	}
}
