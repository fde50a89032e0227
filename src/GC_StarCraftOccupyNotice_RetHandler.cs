/*
 * Forwards the occupy list from a star-craft occupy notice to its update event; other message
 * types are ignored.
 */
using Garrevex;

public class GC_StarCraftOccupyNotice_RetHandler
{
	public static void Execute(object msg)
	{
		if (msg is GC_StarCraftOccupyNotice_Ret vMsg)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_StarCraftOccupyNoticeUpdate, vMsg.StarCraftOccupyList);
		}
	}
}
