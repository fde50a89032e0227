/*
 * Handles war pet decomposition: it reports success and sends the new upgrade currency total. It
 * then shows the difference from the stored total as a tip, stores the new total, and refreshes
 * the pet red points and panels.
 */
using Garrevex;
using UnityEngine;

public class GC_DecomposeWarPetItemHandler
{
	public static void Execute(object msg)
	{
		GC_DecomposeWarPetItem magic = msg as GC_DecomposeWarPetItem;
		if (magic == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent(EEventType.Event_WarPetDecomposeSuccess, null);
		CEventManager.Instance.FireEvent<long>(EEventType.Event_WarPetLevelUpGold, magic.CurrIntegral, null);
		// The difference is taken before the stored total is replaced. For example, stored 1000
		// and message 1300 shows 300, and a drop shows a negative number.
		long num = magic.CurrIntegral - GameManager.gameManager.PlayerDataPool.WarPetData.LevelUpdatGold;
		GameManager.gameManager.PlayerDataPool.WarPetData.LevelUpdatGold = magic.CurrIntegral;
		MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(30008109, new object[]
		{
			num.ToString()
		}));
		CEventManager.Instance.FireEvent(EEventType.Event_UpDateDecomposesRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckLevelUpRedPoint, null);
		CEventManager.Instance.FireEvent<bool>(EEventType.Event_AddWarPet, false, null);
		CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateTacticalLeftPanel, true, null);
		GameManager.gameManager.UpAndRedPointManager.CheckWarPetBtnRedPoint();
	}
}
