/*
 * Forwards the TreasureValue from a treasure item panel reply to the update event; non-matching
 * messages are ignored.
 */
using Garrevex;

public class GC_OpenTreasureItemPanelHandler
{
	public static void Execute(object msg)
	{
		GC_OpenTreasureItemPanel_Ret gc_OpenTreasureItemPanel_Ret = msg as GC_OpenTreasureItemPanel_Ret;
		if (gc_OpenTreasureItemPanel_Ret == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateTreasureValue, gc_OpenTreasureItemPanel_Ret.TreasureValue, null);
	}
}
