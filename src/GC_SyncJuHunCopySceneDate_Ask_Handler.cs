/*
 * Overwrites the stage, battle flag, monster count, exp, last boss stage and auto-boss flag in
 * JuHunCSData from each message, with no Specified check and no event fired.
 */
using Garrevex;

/// <summary>
/// 聚魂副本进度同步
/// </summary>
public class GC_SyncJuHunCopySceneDate_Ask_Handler
{
    public static void Execute(object msg)
    {
        GC_SyncJuHunCopySceneDate_Ask vMsg = msg as GC_SyncJuHunCopySceneDate_Ask;
        if (vMsg == null)
        {
            return;
        }
        // JuHunSceneStageLogic and TipJuHunZhaoHuan read these when they open.
        JuHunCSData data = GameManager.gameManager.PlayerDataPool.JuHunCSData;
        // The stage is taken from CurStage; the other fields keep their names.
        data.Stage = vMsg.CurStage;
        data.IsBattle = vMsg.IsBattle;
        data.MonNum = vMsg.MonNum;
        data.Exp = vMsg.Exp;
        data.LastBossStage = vMsg.LastBossStage;
        data.IsAutoBoss = vMsg.IsAutoBoss;
    }
}
