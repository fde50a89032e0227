/*
 * Stores the new blood data in TheDestinyManager, fires the blood awaken change, updates the
 * player's blood awaken color, and then refreshes the destiny upgrade red point.
 */
using Garrevex;
using UnityEngine;

public class GC_UnlockNewBlood_RetHandler
{
	public static void Execute(object msg)
	{
		GC_UnlockNewBlood gc_UnlockNewBlood = msg as GC_UnlockNewBlood;
		if (gc_UnlockNewBlood == null)
		{
			return;
		}
		GameManager.gameManager.TheDestinyManager.UpdateBloodData(gc_UnlockNewBlood.NewBloodData);
		CEventManager.Instance.FireEvent(EEventType.Event_ChangeBloodAwaken, null);
		GameManager.gameManager.TheDestinyManager.UpdatePlayerBloodAwakenColor();
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyUpRedPoint, null);
	}
}
