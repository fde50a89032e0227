/*
 * Starts the trial boss box countdown when the server reports time remaining. It closes the
 * evaluation display, stores the total time, and fires the start event with the remaining time.
 */
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

public class GC_SLBossBoxTimeHandler
{
    public static void Execute(object msg)
    {
        GC_SLBossBoxTime vMsg = msg as GC_SLBossBoxTime;
        if (vMsg == null)
        {
            return;
        }
        // Zero or negative remaining time changes nothing.
        if (vMsg.RemainTime > 0)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseCSEvaluetion);
            GameManager.gameManager.PlayerDataPool.SLBossAllTime = vMsg.AllTime;
            CEventManager.Instance.FireEvent(EEventType.Event_StartSLBox, vMsg.RemainTime);
        }
    }
}
