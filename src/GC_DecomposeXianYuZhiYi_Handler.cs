/*
 * Fires four card-expansion refresh events once the server confirms a decompose. The message's
 * contents are not used.
 */
using Garrevex;

public class GC_DecomposeXianYuZhiYi_Handler
{
    public static void Execute(object msg)
    {
        GC_DecomposeXianYuZhiYi serverMsg = msg as GC_DecomposeXianYuZhiYi;
        if (serverMsg == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_CardExpandIDecomposeSuccess);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCardExpanedTabRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCardExpanedMoney);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCardGamePanel);
    }
}
