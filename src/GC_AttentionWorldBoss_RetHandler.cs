using Garrevex;

/// <summary>
/// The player followed or unfollowed a world boss: stores it in the world-boss data's attention list and redraws that boss's row in the boss panels.
/// </summary>
public class GC_AttentionWorldBoss_RetHandler
{
    public static void Execute(object msg)
    {
        GC_AttentionWorldBoss_Ret packet = msg as GC_AttentionWorldBoss_Ret;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.WorldBossData.AttentionWorldBoss(packet.BossId, packet.Add);
        CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_UpdateBossAttention, packet.BossId, packet.Add);
    }
}
