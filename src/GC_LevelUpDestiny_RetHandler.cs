/*
 * Updates one natal chart entry through TheDestinyManager, keyed by the Id inside the level-up
 * data. It then fires the level-up event with true and refreshes destiny red points and combat
 * power, so listeners read the new level.
 */
using Garrevex;
using UnityEngine;

public class GC_LevelUpDestiny_RetHandler
{
	public static void Execute(object msg)
	{
		GC_LevelUpDestiny gc_LevelUpDestiny = msg as GC_LevelUpDestiny;
		if (gc_LevelUpDestiny == null)
		{
			return;
		}
		GameManager.gameManager.TheDestinyManager.UpdateNatalChatLevel(gc_LevelUpDestiny.LevelUpData.Id, gc_LevelUpDestiny.LevelUpData);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyNatalUpdateLevel, true);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyUpdateRedPoint, false);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyNatalChartRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyUpdateCombat, null);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyUpRedPoint, null);
	}
}
