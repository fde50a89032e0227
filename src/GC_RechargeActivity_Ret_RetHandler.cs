/*
 * Replaces the new recharge data list with the reply's data list by clearing and refilling it. It
 * then fires events for both the new recharge and the real-pay recharge views.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class GC_RechargeActivity_Ret_RetHandler
{
    public static void Execute(object msg)
    {
        GC_RechargeActivity_Ret gc_RechargeActivity_Ret = msg as Garrevex.GC_RechargeActivity_Ret;
        if (gc_RechargeActivity_Ret == null) {
            return;
        }
        GameManager.gameManager.PlayerDataPool.NewRechareDataList.Clear();
        GameManager.gameManager.PlayerDataPool.NewRechareDataList.AddRange(gc_RechargeActivity_Ret.DataList);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateNewRecharge, null);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateRealPayRecharge, null);
    }
}
