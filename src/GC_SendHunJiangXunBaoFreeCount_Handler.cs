/*
 * Stores the free draw count and the last free time from the server. It then notifies the free
 * count display and runs both red point checks.
 */
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

public class GC_SendHunJiangXunBaoFreeCount_Handler
{
    public static void Execute(object msg)
    {
        GC_SendHunJiangXunBaoFreeCount vMsg = msg as GC_SendHunJiangXunBaoFreeCount;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.StarSoulData.FreeCount = vMsg.FreeCount;
        GameManager.gameManager.PlayerDataPool.StarSoulData.LastFreeTime = vMsg.LastFreeTime;
        // The events fire after both fields are written, so every listener sees the count and the
        // time updated together.
        CEventManager.Instance.FireEvent(EEventType.Event_ShowHunJiangXunBaoFreeCount);
        CEventManager.Instance.FireEvent(EEventType.Event_RunesTreasureRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
