using Garrevex;

/// <summary>
/// 万魔岛boss刷新：boss状态与神识图腾刷新时间
/// </summary>
public class GC_WanMoDaoBossRefresh_Handler
{
    public static void Execute(object msg)
    {
        GC_WanMoDaoBossRefresh vMsg = msg as GC_WanMoDaoBossRefresh;
        if (vMsg == null)
        {
            return;
        }
        WorldBossData bossData = GameManager.gameManager.PlayerDataPool.WorldBossData;
        // A partial list: known bosses are replaced, new ones appended, attention kept in step.
        bossData.RefreshWanMoDaoBoss(vMsg.BossDataList);
        if (vMsg.RefreshTimeSpecified && vMsg.LifeTimeSpecified)
        {
            bossData.SetTuTengTime(vMsg.RefreshTime, vMsg.LifeTime);
        }
        if (vMsg.ShenShiTuTengTime.Count > 0)
        {
            bossData.SetShenShiTuTengTime(vMsg.ShenShiTuTengTime);
        }
        // The shen shi boss entries are the role base ids that are up (as GC_RefreshShenShiBoss
        // type 2 adds them).
        for (int i = 0; i < vMsg.ShenShiBossTime.Count; i++)
        {
            bossData.SetShenShiBossTime(2, (int)vMsg.ShenShiBossTime[i]);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_WorldBossRefresh);
    }
}
