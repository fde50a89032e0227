/*
 * Saves the level gift limits in the player data pool, then fires the open-panel event with the
 * same list.
 */
using Garrevex;
using System.Collections.Generic;

public class GC_OpenLevelGiftPanelHandler
{
    public static void Execute(object msg)
    {
        GC_OpenLevelGiftPanel_Ret vMsg = msg as GC_OpenLevelGiftPanel_Ret;
        if (vMsg == null)
        {
            return;
        }
        // The limits are stored before the event fires, so listeners that read the pool see the
        // new values.
        GameManager.gameManager.PlayerDataPool.SetLvlGiftLimit(vMsg.LevelLimit);
        List<int> vLevelList = vMsg.LevelLimit;
        CEventManager.Instance.FireEvent(EEventType.Event_OpenLevelGiftPanel, vLevelList);
    }
}
