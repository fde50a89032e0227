/*
 * Handles a pet level-up: it sets the level for the pet guid and stores the new upgrade currency
 * total. It then fires events for the total, the pet and the decompose and tab red points before
 * rechecking the pet button red point.
 */
using Garrevex;
using System;
using UnityEngine;

public class GC_WarPetCultureHandler
{
	public static void Execute(object msg)
	{
		GC_WarPetCulture magic = msg as GC_WarPetCulture;
		if (magic == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.WarPetData.SetWarPetLevel(magic.Guid, magic.Level);
		GameManager.gameManager.PlayerDataPool.WarPetData.LevelUpdatGold = magic.CurrIntegral;
		CEventManager.Instance.FireEvent<long>(EEventType.Event_WarPetLevelUpGold, magic.CurrIntegral, null);
		CEventManager.Instance.FireEvent<long>(EEventType.Event_WarPetLevelUp, magic.Guid, null);
		CEventManager.Instance.FireEvent(EEventType.Event_UpDateDecomposesRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab, null);
		GameManager.gameManager.UpAndRedPointManager.CheckWarPetBtnRedPoint();
	}
}
