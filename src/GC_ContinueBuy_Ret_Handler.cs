/*
 * Fires a continuous-purchase state update carrying the reply's Id divided by 100, not the Id
 * itself.
 */
using UnityEngine;
using Garrevex;

public class GC_ContinueBuy_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_ContinueBuy_Ret gc_ContinueBuy_Ret = msg as Garrevex.GC_ContinueBuy_Ret;
        if (gc_ContinueBuy_Ret == null) {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ConPurchaseStateUpdate, gc_ContinueBuy_Ret.Id / 100, null);
    }
}
