/*
 * Starts a Chicken Little round on the client. It marks the player as in a game, stops the match
 * sound, closes UI 534 and shows the cross-server activity main UI. It then stores the round's
 * identity list, object-id list and three max HP values in PlayerDataPool. PlayerIdentity and
 * PlayerObjId are read as parallel lists indexed together, and PlayerIdentity's count bounds both
 * loops.
 */
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class GC_ChickLittleStartHandler
{
	public static void Execute(object msg)
	{
		GC_ChickLittleStart gc_ChickLittleStart = msg as GC_ChickLittleStart;
		if (gc_ChickLittleStart == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.IsChickenLittleGaming = true;
		CEventManager.Instance.FireEvent(EEventType.Event_StopChickenFittleMatchSound, null);
		UIManager.CloseUI(534, true, false, null, new object[0]);
		CEventManager.Instance.FireEvent(EEventType.Event_ShowKuaFuActivityMainUI, null);
		ObjManager instance = Singleton<ObjManager>.GetInstance();
		Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
		if (mainPlayer != null)
		{
			// Finds the main player's own entry by matching its ServerID against each object id.
			// If nothing matches, MainPlayerChickenLittleIdentity keeps its earlier value.
			for (int i = 0; i < gc_ChickLittleStart.PlayerIdentity.Count; i++)
			{
				if (mainPlayer.ServerID == gc_ChickLittleStart.PlayerObjId[i])
				{
					GameManager.gameManager.PlayerDataPool.MainPlayerChickenLittleIdentity = gc_ChickLittleStart.PlayerIdentity[i];
					break;
				}
			}
		}
		GameManager.gameManager.PlayerDataPool.ChickenLittlePlayerIdentityList = gc_ChickLittleStart.PlayerIdentity;
		GameManager.gameManager.PlayerDataPool.ChickenLittleObjIdList = gc_ChickLittleStart.PlayerObjId;
		GameManager.gameManager.PlayerDataPool.LittleChickenMaxHp = gc_ChickLittleStart.ChickenLittleMaxHp;
		GameManager.gameManager.PlayerDataPool.FightChickenMaxHp = gc_ChickLittleStart.ChickenMaxHp;
		GameManager.gameManager.PlayerDataPool.EagleMaxHp = gc_ChickLittleStart.EagleMaxHp;
		for (int j = 0; j < gc_ChickLittleStart.PlayerIdentity.Count; j++)
		{
			// Ids with no character in the scene are skipped.
			Obj_Character obj_Character = instance.FindObjCharacterInScene(gc_ChickLittleStart.PlayerObjId[j]);
			if (obj_Character != null)
			{
				Obj_OtherPlayer obj_OtherPlayer = obj_Character as Obj_OtherPlayer;
				// Only identity 102 turns the eagle icon on. Every found player gets its blood bar
				// shown and filled before its PK model is changed.
				obj_OtherPlayer.m_playerHeadInfo.SetChickenLittleEagleIconActive(gc_ChickLittleStart.PlayerIdentity[j] == 102);
				obj_OtherPlayer.m_playerHeadInfo.SetChickenLittleBloodActive(true);
				obj_OtherPlayer.m_playerHeadInfo.FillChickenLittleHp();
				obj_OtherPlayer.OptChangPKModle();
			}
		}
	}
}
