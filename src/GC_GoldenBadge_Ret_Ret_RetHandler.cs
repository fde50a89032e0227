/*
 * Replaces the HuiJi data list with the reply's data list, then fires events to refresh the HuiJi
 * panel and its red point.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;
public class GC_GoldenBadge_Ret_Ret_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GoldenBadge_Ret gc_GoldenBadge_Ret = msg as Garrevex.GC_GoldenBadge_Ret;
        if (gc_GoldenBadge_Ret == null) {
            return;
        }
        // Cleared first so the list holds only this reply's entries.
        GameManager.gameManager.PlayerDataPool.HuiJiData.Clear();
        GameManager.gameManager.PlayerDataPool.HuiJiData.AddRange(gc_GoldenBadge_Ret.DataList);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateHuiJiPanel, null);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateHuiJiRedPoint, null);
    }
}
