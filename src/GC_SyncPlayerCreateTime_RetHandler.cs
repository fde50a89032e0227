/*
 * Parses the reply's create-time string into a long, stores it only if parsing succeeds, and then
 * sends the select-role-success SDK dot.
 */
using Garrevex;
using UnityEngine;
public class GC_SyncPlayerCreateTime_RetHandler
{
    public static void Execute(object msg)
    {
        GC_SyncPlayerCreateTime gc_SyncPlayerCreateTime = msg as Garrevex.GC_SyncPlayerCreateTime;
        if (gc_SyncPlayerCreateTime == null) {
            return;
        }
        long playerCreateTime = 0L;
        // An unparsable, empty or null string leaves the stored create time unchanged, and the SDK
        // dot is still sent.
        if (long.TryParse(gc_SyncPlayerCreateTime.PlayerCreateTime, out playerCreateTime))
        {
            GameManager.gameManager.PlayerDataPool.PlayerCreateTime = playerCreateTime;
        }
        SdkEvent.Dot("EVENT_SELECT_ROLE_SUCCESS");
    }
}
