/*
 * Handles arena match replies by their operation type. A SyncHp reply pushes the opponent's
 * current and maximum HP and LingGang values to listeners. A StartCountTime reply resets the count
 * time, opens the countdown panel with the remaining seconds and resets the target HP. Every other
 * operation type is ignored.
 */
using System;
using Garrevex;
using UnityEngine;
public class GC_ArenaMatch_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ArenaMatch_Ret gc_ArenaMatch_Ret = msg as Garrevex.GC_ArenaMatch_Ret;
        if (gc_ArenaMatch_Ret == null) {
            return;
        }
        int num;
        EArenaOptType optType = (EArenaOptType)gc_ArenaMatch_Ret.OptType;
        if (optType == EArenaOptType.SyncHp)
        {
            CEventManager.Instance.FireEvent<int, long, long>(EEventType.Event_UpdateTargetHp_Other, -1, gc_ArenaMatch_Ret.CurHp, gc_ArenaMatch_Ret.HpMax, null);
            // Optional LingGang fields fall back to 0 and false when the reply does not mark them
            // as specified.
            CEventManager.Instance.FireEvent<long, long, bool>(EEventType.Event_UpdateTargetLingGang, (gc_ArenaMatch_Ret.CurLingGangSpecified ? gc_ArenaMatch_Ret.CurLingGang : 0L), (gc_ArenaMatch_Ret.MaxLingGangSpecified ? gc_ArenaMatch_Ret.MaxLingGang : 0L), gc_ArenaMatch_Ret.IsLingGangCDSpecified && gc_ArenaMatch_Ret.IsLingGangCD, null);
            return;
        }
        if (optType != EArenaOptType.StartCountTime)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_RestOfflineCompetitionCountTime, null);
        // The time difference is cast to int and divided by 1000 with integer truncation; e.g. a
        // difference of 5500 gives 5.
        num = (int)(gc_ArenaMatch_Ret.StartTime - ServerTimeHelper.CurServerTime) / 1000;
        // The count is fired from the show callback, so the panel has been shown when it receives
        // the value.
        UIManager.ShowUI(UIInfo.TowerCountDownEnterPanel, delegate(bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<int, string>(EEventType.Event_UpdateTowerCountDownEnterPanel, num, "", null);
        }, Array.Empty<object>());
        CEventManager.Instance.FireEvent(EEventType.Event_OfflineCompetitionResetTargetHp, null);
    }
}
