/*
 * Passes a matched arena opponent message to the player data pool, which fills the offline
 * competition data from it; other message types are ignored.
 */
using UnityEngine;
using Garrevex;
public class GC_ArenaMatchTargetHandler
{
    public static void Execute(object msg)
    {
        GC_ArenaMatchTarget gc_ArenaMatchTarget = msg as Garrevex.GC_ArenaMatchTarget;
        if (gc_ArenaMatchTarget == null) {
            return;
        }
        GameManager.gameManager.PlayerDataPool.FillOfflineCompetionData(gc_ArenaMatchTarget);
    }
}
