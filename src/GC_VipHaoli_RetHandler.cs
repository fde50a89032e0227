/*
 * Stores the reply's VipHaoli data, then fires an event chosen by Action: 0 for received data, 1
 * for stage rewards with the current stage, and 2 for task rewards with Param.
 */
using System;
using Garrevex;
using UnityEngine;

public class GC_VipHaoli_RetHandler
{
    public static void Execute(object msg)
    {
        GC_VipHaoli_Ret gc_VipHaoli_Ret = msg as Garrevex.GC_VipHaoli_Ret;
        if (gc_VipHaoli_Ret == null) {
            return;
        }
		
        // Stored before any event fires, so listeners see the new data; other Action values store
        // it without notifying anyone.
        GameManager.gameManager.PlayerDataPool.VipHaoliData = gc_VipHaoli_Ret.Data;
		if (gc_VipHaoli_Ret.Action == 0)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_RecvVipHaoliData, null);
		}
		else if (gc_VipHaoli_Ret.Action == 1)
		{
			LogModule.DebugLog("GC_VipHaoli_RetHandler Action = 1 CurrentStage = "+ gc_VipHaoli_Ret.Data.CurrentStage);
			CEventManager.Instance.FireEvent(EEventType.Event_TakeVipHaoliStageRewards, gc_VipHaoli_Ret.Data.CurrentStage, null);
		}
		else if (gc_VipHaoli_Ret.Action == 2)
		{
			LogModule.DebugLog("GC_VipHaoli_RetHandler Action = 2 TaskIndex = "+ gc_VipHaoli_Ret.Param);
			CEventManager.Instance.FireEvent(EEventType.Event_TakeVipHaoliTaskRewards, gc_VipHaoli_Ret.Param, null);
		}
    }
}
