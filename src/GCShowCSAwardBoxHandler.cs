using Garrevex;

/// <summary>
/// Hands a copy scene's reward box to the copy-scene end data, which opens the result panel that shows it.
/// </summary>
public class GCShowCSAwardBoxHandler
{
    public static void Execute(object msg)
    {
        GC_ShowCSItemBox packet = msg as GC_ShowCSItemBox;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(packet);
    }
}
