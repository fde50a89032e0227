/*
 * Applies a card reward reply to the player's CardGameData, with Type choosing which parts are
 * written. Type 0 writes the rank status, bond reward data and the flop item ids and counts; 1
 * writes only the flop lists; 2 writes only the bond rewards; 3 writes only the rank status. Four
 * refresh events then fire for every Type, including unknown values that write nothing.
 */
using System;
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class GC_CardGetRward_RetHandler
{
	public static void Execute(object msg)
	{
		GC_CardGetRward_Ret gc_CardGetRward_Ret = msg as GC_CardGetRward_Ret;
		if (gc_CardGetRward_Ret == null)
		{
			return;
		}
		switch (gc_CardGetRward_Ret.Type)
		{
		case 0:
			GameManager.gameManager.PlayerDataPool.CardGameData.CardRankStatu = gc_CardGetRward_Ret.CardRankStatu;
			GameManager.gameManager.PlayerDataPool.CardGameData.SetAlreadyGetRewardData(gc_CardGetRward_Ret.CardJiBanRewardList);
			GameManager.gameManager.PlayerDataPool.CardGameData.SetCardFlopRewardIdList(gc_CardGetRward_Ret.GetItemCardIdList);
			GameManager.gameManager.PlayerDataPool.CardGameData.SetCardFlopRewardCountList(gc_CardGetRward_Ret.GetItemCardNumList);
			break;
		case 1:
			GameManager.gameManager.PlayerDataPool.CardGameData.SetCardFlopRewardIdList(gc_CardGetRward_Ret.GetItemCardIdList);
			GameManager.gameManager.PlayerDataPool.CardGameData.SetCardFlopRewardCountList(gc_CardGetRward_Ret.GetItemCardNumList);
			break;
		case 2:
			GameManager.gameManager.PlayerDataPool.CardGameData.SetAlreadyGetRewardData(gc_CardGetRward_Ret.CardJiBanRewardList);
			break;
		case 3:
			GameManager.gameManager.PlayerDataPool.CardGameData.CardRankStatu = gc_CardGetRward_Ret.CardRankStatu;
			break;
		}
		// These events fire after the switch, so card panels and red points read the data just
		// written.
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateCardFanPanState, null);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateCardJiBanGetReward, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateCardRankRedPoint, false);
	}
}
