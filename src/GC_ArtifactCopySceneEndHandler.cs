using Garrevex;

/// <summary>
/// Hands the end of an artifact copy scene to the copy-scene end data, which opens its result panel.
/// </summary>
public class GC_ArtifactCopySceneEndHandler
{
    public static void Execute(object msg)
    {
        GC_ArtifactCopySceneEnd packet = msg as GC_ArtifactCopySceneEnd;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(packet);
    }
}
