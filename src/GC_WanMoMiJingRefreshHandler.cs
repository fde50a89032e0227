using Garrevex;

/// <summary>
/// 万魔秘境boss刷新：场景内存活的boss
/// </summary>
public class GC_WanMoMiJingRefreshHandler
{
    public static void Execute(object msg)
    {
        GC_WanMoMiJingRefresh vMsg = msg as GC_WanMoMiJingRefresh;
        if (vMsg == null)
        {
            return;
        }
        // Bosses in the list are alive; the scene's other secret-realm bosses respawn in a day.
        GameManager.gameManager.PlayerDataPool.WorldBossData.RefreshWanMoMiJingBoss(vMsg.SceneId, vMsg.BossId);
        CEventManager.Instance.FireEvent(EEventType.Event_WorldBossRefresh);
    }
}
