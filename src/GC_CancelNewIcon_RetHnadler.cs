/*
 * Fires three menu refresh events after the server confirms a new icon was cancelled. No field of
 * the message is read.
 */
using Garrevex;
public class GC_CancelNewIcon_RetHnadler
{
    public static void Execute(object msg)
    {
        GC_CancelNewIcon_Ret serverMsg = msg as GC_CancelNewIcon_Ret;
        if (serverMsg == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCommonActivityMenu);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu);
        CEventManager.Instance.FireEvent(EEventType.Event_CommonUpdateMenuList);
    }
}
