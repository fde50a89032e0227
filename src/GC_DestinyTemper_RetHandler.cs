/*
 * Records a destiny temper result in TheDestinyManager in three steps: it stores the temper data,
 * adds to the total count for that temper id, and stores the random result list. It then fires
 * destiny events that update the temper view, the several red points and combat power. All stores
 * finish before any event fires, so listeners read the new values.
 */
using Garrevex;

public class GC_DestinyTemper_RetHandler
{
	public static void Execute(object msg)
	{
		GC_DestinyTemper gc_DestinyTemper = msg as GC_DestinyTemper;
		if (gc_DestinyTemper == null)
		{
			return;
		}
		GameManager.gameManager.TheDestinyManager.SetTemperData(gc_DestinyTemper.TemperId, gc_DestinyTemper.DestinyTemperList);
		GameManager.gameManager.TheDestinyManager.AddTemperTotalCount(gc_DestinyTemper.TemperId);
		GameManager.gameManager.TheDestinyManager.SetTemperIsSuccessfulList(gc_DestinyTemper.TemperId, gc_DestinyTemper.RandomResultList);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyTemperLevelUp, false, false);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyUpdateRedPoint, false);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyInitRedPointFunc, null);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyNatalChartRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyUpdateCombat, null);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyUpRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyTemperRedPoint, null);
	}
}
