using Garrevex;

/// <summary>
/// One world boss of a scene respawned: it is marked alive.
/// </summary>
public class GC_GC_WorldBossRefreshOneBossHandler
{
    public static void Execute(object msg)
    {
        GC_WorldBossRefreshOneBoss vMsg = msg as GC_WorldBossRefreshOneBoss;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.WorldBossData.RefreshWorldBossOneBoss(vMsg.SceneId, vMsg.BossId);
    }
}
