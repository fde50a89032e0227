/*
 * Fires the stage update event with the server's state and stores nothing, so listeners must be
 * registered before it arrives.
 */
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

public class GC_MoNengFeiXuStateHandler
{
    public static void Execute(object msg)
    {
        GC_MoNengFeiXuState vMsg = msg as GC_MoNengFeiXuState;
        if (vMsg == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMoNengFeiXuStage, vMsg.State);
    }
}
