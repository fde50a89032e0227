/*
 * Relays the stage state from the server as an event and stores nothing, so only listeners
 * registered at that moment see it.
 */
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

public class GC_HuanTianShengDianStageHandler
{
    public static void Execute(object msg)
    {
        GC_HuanTianShengDianStage vMsg = msg as GC_HuanTianShengDianStage;
        if (vMsg == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateHuanTianShenDianStage, vMsg.State);
    }
}
