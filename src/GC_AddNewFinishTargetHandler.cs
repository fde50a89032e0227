/*
 * Records a newly finished target by passing its TargetId to CombatUpData.AddFinishId on the
 * player data pool.
 */
using Games.GlobeDefine;
using Garrevex;

public class GC_AddNewFinishTargetHandler
{
    public static void Execute(object msg)
    {
        GC_AddNewFinishTarget finishTarget = msg as GC_AddNewFinishTarget;
        if (finishTarget == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.CombatUpData.AddFinishId(finishTarget.TargetId);
    }
}
