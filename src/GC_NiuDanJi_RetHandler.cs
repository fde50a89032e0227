/*
 * Two handlers each forward one field of their reply to an event: the item id of a draw, and the
 * big-record list when the machine is opened.
 */
using Garrevex;

public class GC_NiuDanJi_RetHandler
{
	public static void Execute(object msg)
	{
		if (msg is GC_NiuDanJi_Ret vMsg)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_NiuDanJi, vMsg.ItemId);
		}
	}
}
public class GC_OpenNiuDanJi_RetHandler
{
	public static void Execute(object msg)
	{
		if (msg is GC_OpenNiuDanJi_Ret vMsg)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_OpenNiuDanJi, vMsg.NiuDanJiBigRecord);
		}
	}
}
