/*
 * When a guardian change message arrives, sets the active time of one fixed bag item to two hours
 * past the current server time.
 */
using Garrevex;
using UnityEngine;

public class GC_ChangeShouHuHandler
{
    public static void Execute(object msg)
    {
        GC_ChangeShouHu vMsg = msg as GC_ChangeShouHu;
        if (vMsg == null)
        {
            return;
        }

        // The offset 7200 * 1000 is 7200 seconds when counted in milliseconds, which is the unit
        // CurServerTime uses elsewhere, where it is divided by 1000.
        GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(110010043).ActiveTime = ServerTimeHelper.CurServerTime + 7200 * 1000;
    }
}
