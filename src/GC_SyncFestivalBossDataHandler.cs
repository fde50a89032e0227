using Garrevex;

/// <summary>
/// 节日boss分布同步（各场景boss数）
/// </summary>
public class GC_SyncFestivalBossDataHandler
{
    public static void Execute(object msg)
    {
        GC_SyncFestivalBossData vMsg = msg as GC_SyncFestivalBossData;
        if (vMsg == null)
        {
            return;
        }
        // The world map's scene buttons count bosses per scene from this list.
        GameManager.gameManager.PlayerDataPool.SetBossInfo(vMsg.BossData);
    }
}
