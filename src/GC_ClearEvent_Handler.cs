using Garrevex;

/// <summary>
/// The server withdrew a pending function event (an invitation, a prompt ...): removes it from the
/// current event list and tells the event icons that this type is gone.
/// </summary>
public class GC_ClearEvent_Handler
{
    public static void Execute(object msg)
    {
        GC_ClearEvent packet = msg as GC_ClearEvent;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.FuncEventManager.RemoveCurList(packet.EventType);
        CEventManager.Instance.FireEvent(EEventType.Event_FindEventUnit, packet.EventType);
    }
}
