/*
 * Stores the XuLingXianZhen boss entry countdown from the reply in XuLingXianZhenData; no event is
 * fired here.
 */
using Garrevex;

/// <summary>
/// 虚灵仙阵boss登场倒计时
/// </summary>
public class GC_XuLingXianZhenBossEnter_RetHandler
{
    public static void Execute(object msg)
    {
        GC_XuLingXianZhenBossEnter vMsg = msg as GC_XuLingXianZhenBossEnter;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.XuLingXianZhenData.BossCountDown = vMsg.CountDown;
    }
}
