/*
 * Copies the rebate rate from the reply onto the game manager and writes it to the debug log
 * wrapped in yellow rich-text color tags.
 */
using Garrevex;
using UnityEngine;

public class GC_RebateRate_RetHandler
{
    public static void Execute(object msg)
    {
        GC_RebateRate gc_RebateRate = msg as GC_RebateRate;
        if (gc_RebateRate == null) {
            return;
        }
        GameManager.Instance.RebateRate = gc_RebateRate.RebateRate;
        LogModule.DebugLog(string.Format("<color=yellow>GC_RebateRate.RebateRate  {0}</color>", GameManager.Instance.RebateRate));
    }
}
