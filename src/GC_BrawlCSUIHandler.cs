/*
 * Forwards a brawl message's leave time to the countdown display event, but only when the message
 * marks that field as set.
 */
using Garrevex;

public class GC_BrawlCSUIHandler
{
	public static void Execute(object msg)
	{
		GC_BrawlCSUI gc_BrawlCSUI = msg as GC_BrawlCSUI;
		if (gc_BrawlCSUI == null)
		{
			return;
		}
		if (gc_BrawlCSUI.LeaveTimeSpecified)
		{
			CEventManager.Instance.FireEvent<long>(EEventType.Event_ShowBrawlCountDown, gc_BrawlCSUI.LeaveTime, null);
		}
	}
}
