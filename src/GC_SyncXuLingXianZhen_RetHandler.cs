/*
 * Copies the little and middle monster kill counts into XuLingXianZhenData on every message, with
 * no Specified check and no event fired.
 */
using Garrevex;

/// <summary>
/// 虚灵仙阵副本：击杀小怪、精英数同步
/// </summary>
public class GC_SyncXuLingXianZhen_RetHandler
{
    public static void Execute(object msg)
    {
        GC_SyncXuLingXianZhen vMsg = msg as GC_SyncXuLingXianZhen;
        if (vMsg == null)
        {
            return;
        }
        XuLingXianZhenData data = GameManager.gameManager.PlayerDataPool.XuLingXianZhenData;
        data.KillLittleMonster = vMsg.KillLittleMonster;
        data.KillMiddleMonster = vMsg.KillMiddleMonster;
    }
}
