/*
 * Records the id of the killed XuLingXianZhen boss in XuLingXianZhenData; no event is fired here.
 */
using Garrevex;

/// <summary>
/// 虚灵仙阵boss被击杀
/// </summary>
public class GC_XuLingXianZhenBossDead_RetHandler
{
    public static void Execute(object msg)
    {
        GC_XuLingXianZhenBossDead vMsg = msg as GC_XuLingXianZhenBossDead;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.XuLingXianZhenData.DeadBossId = vMsg.Id;
    }
}
