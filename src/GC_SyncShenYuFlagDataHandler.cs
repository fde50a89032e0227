/*
 * Passes the flag data of each sync message to ShenYuData.AddFlagData; no event is fired here.
 */
using Garrevex;

/// <summary>
/// 神域旗帜全量同步：替换全部旗帜数据
/// </summary>
public class GC_SyncShenYuFlagDataHandler
{
    public static void Execute(object msg)
    {
        GC_SyncShenYuFlagData vMsg = msg as GC_SyncShenYuFlagData;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.ShenYuData.AddFlagData(vMsg.FlagData);
    }
}
