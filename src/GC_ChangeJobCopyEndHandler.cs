using Garrevex;

/// <summary>
/// Hands the end of a job-change copy scene to the copy-scene end data, which opens its result panel.
/// </summary>
public class GC_ChangeJobCopyEndHandler
{
    public static void Execute(object msg)
    {
        GC_ChangeJobCopyEnd packet = msg as GC_ChangeJobCopyEnd;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(packet);
    }
}
