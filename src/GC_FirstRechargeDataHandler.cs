/*
 * Replaces the player's first-recharge data with the list from the server, then fires an event so
 * listeners can redraw from the new data.
 */
using Garrevex;
using UnityEngine;

public class GC_FirstRechargeDataHandler
{
    public static void Execute(object msg)
    {
        GC_FirstRechargeData vMsg = msg as GC_FirstRechargeData;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.FirstRechargeData = vMsg.FirstRechargeList;
        CEventManager.Instance.FireEvent(EEventType.Event_FirstRechargeData);
    }
}
