/*
 * Handles releasing a war pet: it removes the pet by guid and shows the currency change as a tip.
 * It then stores the new total and refreshes the pet list, the tab red point, the tactical panel
 * and the pet button red point.
 */
using Garrevex;
using System;
using UnityEngine;

public class GC_WarPetReleaseHandler
{
	public static void Execute(object msg)
	{
		GC_WarPetRelease magic = msg as GC_WarPetRelease;
		if (magic == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.WarPetData.RemoveWarPetData(magic.Guid);
		// The change is computed before the stored total is updated. For example, 800 stored and
		// 1000 in the message shows 200.
		long num = magic.CurrIntegral - GameManager.gameManager.PlayerDataPool.WarPetData.LevelUpdatGold;
		GameManager.gameManager.PlayerDataPool.WarPetData.LevelUpdatGold = magic.CurrIntegral;
		MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(30008109, new object[]
		{
			num.ToString()
		}));
		CEventManager.Instance.FireEvent<bool>(EEventType.Event_AddWarPet, true, null);
		CEventManager.Instance.FireEvent<long>(EEventType.Event_WarPetLevelUpGold, magic.CurrIntegral, null);
		CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab, null);
		CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateTacticalLeftPanel, true, null);
		GameManager.gameManager.UpAndRedPointManager.CheckWarPetBtnRedPoint();
	}
}
