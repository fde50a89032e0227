/*
 * Stores the ShenWangYouLeChang tag id in player data when the message carries one. No event is
 * fired.
 */
using Garrevex;

/// <summary>
/// 神王游乐场当前阶段（标签）
/// </summary>
public class GC_UpdateShenWangYouLeChangStageHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateShenWangYouLeChangStage vMsg = msg as GC_UpdateShenWangYouLeChangStage;
        if (vMsg == null || !vMsg.TagIdSpecified)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.ShenWangYouLeChangTagId = vMsg.TagId;
    }
}
