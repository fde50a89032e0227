using Garrevex;

/// <summary>
/// End of the copy scene: CopySceneEndData opens the results UI for GC_PvpBattleResult after its delay.
/// </summary>
public class GC_PvpBattleResultHandler
{
    public static void Execute(object msg)
    {
        GC_PvpBattleResult vMsg = msg as GC_PvpBattleResult;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(vMsg);
    }
}
