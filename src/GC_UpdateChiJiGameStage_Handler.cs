/*
 * Copies the ChiJi stage id and stage time into player data, each only when the message marks that
 * field as present.
 */
using Garrevex;

/// <summary>
/// 吃鸡阶段变化
/// </summary>
public class GC_UpdateChiJiGameStage_Handler
{
    public static void Execute(object msg)
    {
        GC_UpdateChiJiGameStage vMsg = msg as GC_UpdateChiJiGameStage;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        // An absent field leaves the old value in place.
        if (vMsg.StageSpecified)
        {
            playerData.ChiJiStageId = vMsg.Stage;
        }
        if (vMsg.TimeSpecified)
        {
            playerData.ChiJiStageTime = vMsg.Time;
        }
    }
}
