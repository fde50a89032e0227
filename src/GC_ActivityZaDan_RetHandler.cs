/*
 * Stores a ZaDan activity reply in the player data pool, then fires update events chosen by the
 * reply's Action code so that only the affected views refresh. Actions 0, 3 and 4 each fire a
 * single event, and any other value fires all four list, award, free and record events.
 */
using System;
using Garrevex;
using UnityEngine;

public class GC_ActivityZaDan_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ActivityZaDan_Ret gc_ActivityZaDan_Ret = msg as Garrevex.GC_ActivityZaDan_Ret;
        if (gc_ActivityZaDan_Ret == null) {
            return;
        }
        // The data is stored before any event fires, so every listener reads the new state.
        GameManager.gameManager.PlayerDataPool.ActivityZaDanData.SetActivityZaDanDataByMessage(gc_ActivityZaDan_Ret);
        if (gc_ActivityZaDan_Ret.Action == 0)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ActivityZaDanRecordUpdate, null);
        }
        else if (gc_ActivityZaDan_Ret.Action == 3)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ActivityZaDanFreeUpdate, null);
        }
        else if (gc_ActivityZaDan_Ret.Action == 4)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ActivityZaDanAwardUpdate, null);
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ActivityZaDanList, null);
            CEventManager.Instance.FireEvent(EEventType.Event_ActivityZaDanAwardUpdate, null);
            CEventManager.Instance.FireEvent(EEventType.Event_ActivityZaDanFreeUpdate, null);
            CEventManager.Instance.FireEvent(EEventType.Event_ActivityZaDanRecordUpdate, null);
        }
        // These two red-point events fire for every Action value, after the specific ones above.
        CEventManager.Instance.FireEvent(EEventType.Event_ActivityZaDanRedPointUpdate, null);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
    }
}
