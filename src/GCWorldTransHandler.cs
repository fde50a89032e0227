/*
 * Relays a world-transfer reply as Event_WorldTransferRespond without reading any of its fields.
 */
using Garrevex;

public class GCWorldTransHandler
{
    public static void Execute(object msg)
    {
        GC_WorldTrans worldTrans = msg as GC_WorldTrans;

        if (worldTrans == null)
            return;

        CEventManager.Instance.FireEvent(EEventType.Event_WorldTransferRespond);
    }
}
