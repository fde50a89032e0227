using Garrevex;

/// <summary>
/// Hands the end of a copy scene (result, time, rewards) to the copy-scene end data, which opens the matching result panel after its delay,.
/// </summary>
public class GCCopySceneEndHandler
{
    public static void Execute(object msg)
    {
        GC_CopySceneEnd packet = msg as GC_CopySceneEnd;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(packet);
    }
}
