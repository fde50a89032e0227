/*
 * Stores the server's new ShenShou select count in ShenShouData and announces it. It then reruns
 * the ShenShou red-point check before firing the red-point refresh event, so listeners see the new
 * count and flags.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class GC_AddShenShouSelectCount_RetHandler
{
    public static void Execute(object msg)
    {
        GC_AddShenShouSelectCount_Ret packet = msg as GC_AddShenShouSelectCount_Ret;

        if (packet == null)
            return;

        GameManager.gameManager.PlayerDataPool.ShenShouData.ShenShouSelectCount = packet.Count;

        CEventManager.Instance.FireEvent(EEventType.Event_AddShenShouSelectCount);

        GameManager.gameManager.UpAndRedPointManager.CheckShenShou();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenShouRedPoint);
    }
}
