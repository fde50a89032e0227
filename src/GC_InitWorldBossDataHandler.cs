using Garrevex;

/// <summary>
/// The full world boss snapshot: the bosses, the totem refresh and life times, and the ShenShi
/// totem and boss times, all kept on WorldBossData.
/// </summary>
public class GC_InitWorldBossDataHandler
{
    public static void Execute(object msg)
    {
        GC_InitWorldBossData vMsg = msg as GC_InitWorldBossData;
        if (vMsg == null)
        {
            return;
        }

        WorldBossData worldBossData = GameManager.gameManager.PlayerDataPool.WorldBossData;
        worldBossData.Init(vMsg.List);
        worldBossData.SetTuTengTime(vMsg.RefreshTime, vMsg.LifeTime);
        worldBossData.SetShenShiTuTengTime(vMsg.ShenShiTuTengTime);
        worldBossData.ShenShiBossTimeList.Clear();
        worldBossData.ShenShiBossTimeList.AddRange(vMsg.ShenShiBossTime);
    }
}
