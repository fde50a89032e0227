using Garrevex;

/// <summary>
/// 场景内世界boss全部刷新
/// </summary>
public class GC_WorldBossRefreshHandler
{
    public static void Execute(object msg)
    {
        GC_WorldBossRefresh vMsg = msg as GC_WorldBossRefresh;
        if (vMsg == null)
        {
            return;
        }
        // Every boss of the scene is alive again (respawn time -1).
        GameManager.gameManager.PlayerDataPool.WorldBossData.RefreshWorldBoss(vMsg.SceneId);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBossState);
        CEventManager.Instance.FireEvent(EEventType.Event_WorldBossRefresh);
    }
}
