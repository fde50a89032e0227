/*
 * Stores today's consumption total from the server in the player data pool without firing any
 * event.
 */
using Garrevex;
using UnityEngine;
public class GC_TodayConsumptionHandler
{
    public static void Execute(object msg)
    {
        GC_TodayConsumption vMsg = msg as GC_TodayConsumption;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.TodayConsumption = vMsg.TodayConsumption;
    }
}
