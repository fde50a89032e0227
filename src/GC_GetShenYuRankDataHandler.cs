/*
 * Keeps a received GC_GetShenYuRankData message as the ShenYu rank data in the player data pool.
 */
using Garrevex;

/// <summary>
/// 神域排行数据返回：保存到神域数据中
/// </summary>
public class GC_GetShenYuRankDataHandler
{
    public static void Execute(object msg)
    {
        GC_GetShenYuRankData vMsg = msg as GC_GetShenYuRankData;
        // A message of any other type casts to null and leaves the stored rank data unchanged.
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.ShenYuData.RankData = vMsg;
    }
}
