/*
 * Applies a destiny culture level-up to TheDestinyManager, then fires a chain of destiny events.
 * The level-up event carries GetTemperIsMax for the culture id, which is read after
 * SetCultureLevel, so the store must come first. The remaining events refresh red points and
 * combat power and close the tips.
 */
using Garrevex;

public class GC_DestinyCulture_RetHandler
{
	public static void Execute(object msg)
	{
		GC_DestinyCulture gc_DestinyCulture = msg as GC_DestinyCulture;
		if (gc_DestinyCulture == null)
		{
			return;
		}
		GameManager.gameManager.TheDestinyManager.SetCultureLevel(gc_DestinyCulture.CultureId, gc_DestinyCulture.DestinyCultureList);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyCultureLevelUp, GameManager.gameManager.TheDestinyManager.GetTemperIsMax(gc_DestinyCulture.CultureId), false, true);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyUpdateRedPoint, false);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyNatalChartRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyUpdateCombat, null);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyCloseTips, null);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyUpRedPoint, null);
	}
}
