/*
 * Passes the blood level-up data to TheDestinyManager, then refreshes the destiny upgrade red
 * point.
 */
using Garrevex;

public class GC_LevelUpBlood_RetHandler
{
	public static void Execute(object msg)
	{
		GC_LevelUpBlood gc_LevelUpBlood = msg as GC_LevelUpBlood;
		if (gc_LevelUpBlood == null)
		{
			return;
		}
		GameManager.gameManager.TheDestinyManager.UpdateBloodData(gc_LevelUpBlood.LevelUpData);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyUpRedPoint, null);
	}
}
