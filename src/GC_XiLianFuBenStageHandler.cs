/*
 * Relays the stage number from the server as an update event and stores nothing, so listeners must
 * be registered when it arrives.
 */
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

public class GC_XiLianFuBenStageHandler
{
    public static void Execute(object msg)
    {
        GC_XiLianFuBenStage vMsg = msg as GC_XiLianFuBenStage;
        if (vMsg == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateXiLianFuBenStage, vMsg.Stage);
    }
}
