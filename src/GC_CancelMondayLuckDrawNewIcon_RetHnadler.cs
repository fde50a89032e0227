/*
 * Fires three UI refresh events for the Monday luck draw icons and the common activity menu. The
 * message carries no data that is read.
 */
using Garrevex;
public class GC_CancelMondayLuckDrawNewIcon_RetHnadler
{
    public static void Execute(object msg)
    {
        GC_CancelMondayLuckDrawNewIcon_Ret serverMsg = msg as GC_CancelMondayLuckDrawNewIcon_Ret;
        if (serverMsg == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_MondayLuckDrawRollNewIcon);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCommonActivityMenu);
        CEventManager.Instance.FireEvent(EEventType.Event_MondayLuckDrawSelectItemNewIcon);
    }
}
