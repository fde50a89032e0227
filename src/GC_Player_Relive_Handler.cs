/*
 * Reacts to a relive result from the server by its result code, using tips, effects, sounds or
 * closing UI 75. Then, in a scene whose class type is above 0, it reports a stage-start event to
 * the SDK if the scene belongs to a world boss row or a copy scene limit row. Each code check is a
 * separate if, but Result holds one value, so at most one branch runs.
 */
using System;
using System.Collections.Generic;
using LitJson;
using Garrevex;

public class GC_Player_Relive_Handler
{
	public static void Execute(object msg)
	{
		GC_Player_ReLive gc_Player_ReLive = msg as GC_Player_ReLive;
		if (gc_Player_ReLive == null)
		{
			return;
		}
		if (gc_Player_ReLive.Result == 1)
		{
			MessageTipManager.ShowTips(2003088, new object[0]);
		}
		if (gc_Player_ReLive.Result == 98)
		{
			MessageTipManager.ShowTips(2003089, new object[0]);
			// Codes 98 and 63 differ only in the tip shown; both fire the exit-button event and
			// clear cached UI before closing UI 75.
			CEventManager.Instance.FireEvent(EEventType.Event_OnExitBtnClick, null);
			UIManager.ClearAllCacheUI();
			UIManager.CloseUI(75, true, false, null, new object[0]);
		}
		if (gc_Player_ReLive.Result == 63)
		{
			MessageTipManager.ShowTips(2003090, new object[0]);
			CEventManager.Instance.FireEvent(EEventType.Event_OnExitBtnClick, null);
			UIManager.ClearAllCacheUI();
			UIManager.CloseUI(75, true, false, null, new object[0]);
		}
		if (gc_Player_ReLive.Result == 7)
		{
			// Hides the selected target's board by its server id before the revive effect plays;
			// with no target this step is skipped.
			if (Singleton<ObjManager>.Instance.MainPlayer.SelectTarget != null)
			{
				int targetServerId = Singleton<ObjManager>.Instance.MainPlayer.SelectTarget.ServerID;
				Singleton<ObjManager>.Instance.MainPlayer.HideSelectedTargetBoardWhenTargetDead(targetServerId);
			}
			Singleton<ObjManager>.Instance.MainPlayer.PlayEffect(12, null, null, null);
			GameManager.gameManager.SoundManager.PlaySoundEffect(30005, 1f);
			UIManager.ClearAllCacheUI();
			UIManager.CloseUI(75, true, false, null, new object[0]);
		}
		if (gc_Player_ReLive.Result == 3)
		{
			GameManager.gameManager.PlayerDataPool.KillerName = gc_Player_ReLive.KillerName;
			GameManager.gameManager.PlayerDataPool.KillerGuid = gc_Player_ReLive.KillerGuid;
			// -1 stands for a cost type the server did not send.
			int costType = gc_Player_ReLive.CostTypeSpecified ? gc_Player_ReLive.CostType : -1;
			GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.System_Nirvana, gc_Player_ReLive.KillerName, gc_Player_ReLive.KillerGuid, costType);
			Singleton<ObjManager>.Instance.MainPlayer.PlayEffect(11, null, null, null);
			GameManager.gameManager.SoundManager.PlaySoundEffect(30005, 1f);
		}
		int runningScene = GameManager.gameManager.RunningScene;
		// Scenes whose class type is 0 or below skip the stage report.
		if (DataInstance<Tab_SceneClass>.Instance.GetDataById(runningScene).Type > 0)
		{
			bool isStageScene = false;
			List<Tab_WorldBoss> worldBossList = DataInstance<Tab_WorldBoss>.Instance.ListData;
			for (int i = 0; i < worldBossList.Count; i++)
			{
				if (worldBossList[i].SceneID == runningScene)
				{
					isStageScene = true;
					break;
				}
			}
			// The copy scene table is scanned only when no world boss row matched, since one match
			// is enough.
			if (!isStageScene)
			{
				List<Tab_CopySceneLimit> copySceneList = DataInstance<Tab_CopySceneLimit>.Instance.ListData;
				for (int j = 0; j < copySceneList.Count; j++)
				{
					if (copySceneList[j].SceneId == runningScene)
					{
						isStageScene = true;
						break;
					}
				}
			}
			if (isStageScene)
			{
				JsonData jsonData = ChanConnector.GetJsonData();
				jsonData["event_type"] = "EventStageStart";
				// The scene id is sent as a string, so scene 2005 becomes "2005".
				jsonData["StageID"] = runningScene.ToString();
				SdkEvent.Dot(jsonData);
			}
		}
	}
}
