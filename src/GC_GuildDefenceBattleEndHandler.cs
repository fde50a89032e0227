using Garrevex;

/// <summary>
/// End of the copy scene: CopySceneEndData opens the results UI for GC_GuildDefenceBattleEnd after its delay.
/// </summary>
public class GC_GuildDefenceBattleEndHandler
{
    public static void Execute(object msg)
    {
        GC_GuildDefenceBattleEnd vMsg = msg as GC_GuildDefenceBattleEnd;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(vMsg);
    }
}
