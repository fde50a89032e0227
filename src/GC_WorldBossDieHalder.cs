using Garrevex;

/// <summary>
/// 世界boss死亡（可能是首杀）
/// </summary>
public class GC_WorldBossDieHalder
{
    public static void Execute(object msg)
    {
        GC_WorldBossDie vMsg = msg as GC_WorldBossDie;
        if (vMsg == null || vMsg.BossData == null)
        {
            return;
        }
        // WorldBossData keeps the respawn time and kill records, and opens the first-kill panel
        // when it is one.
        GameManager.gameManager.PlayerDataPool.WorldBossData.AddNewDieBoss(vMsg.BossData, vMsg.IsFirstKill);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBossState, vMsg.BossData.BossId);
        CEventManager.Instance.FireEvent(EEventType.Event_WorldBossRefresh);
    }
}
