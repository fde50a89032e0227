/*
 * Passes a merge rank activity reply to the consume rank data for updating, then fires the rank
 * update event and the global red-point check, in that order.
 */
using Garrevex;
using UnityEngine;

public class GC_MergeRankActivity_RetHandler
{
    public static void Execute(object msg)
    {
        GC_MergeRankActivity_Ret gc_MergeRankActivity_Ret = msg as Garrevex.GC_MergeRankActivity_Ret;
        if (gc_MergeRankActivity_Ret == null) {
            return;
        }
        GameManager.gameManager.PlayerDataPool.MergeConsumeRankData.UpdateMergeConsumeRankData(gc_MergeRankActivity_Ret);
        CEventManager.Instance.FireEvent(EEventType.Event_MergeConsumeRankUpdate, null);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
    }
}
