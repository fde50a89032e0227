/*
 * Updates the stored treasure value when the server includes it, and always fires the value update
 * event.
 */
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

public class GC_SendHunJiangXunBaoValue_Handler
{
    public static void Execute(object msg)
    {
        GC_SendHunJiangXunBaoValue vMsg = msg as GC_SendHunJiangXunBaoValue;
        if (vMsg == null)
        {
            return;
        }

        // If the field is absent, the previous value stays, but listeners still refresh.
        if (vMsg.HunJiangXunBaoValueSpecified)
        {
            GameManager.gameManager.PlayerDataPool.StarSoulData.XunBaoValue = vMsg.HunJiangXunBaoValue;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTreasureValue);
    }
}
