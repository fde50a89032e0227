using Garrevex;

/// <summary>
/// Hands the end of the boss siege to the copy-scene end data, which opens its result panel.
/// </summary>
public class GC_BossGongChengEndHander
{
    public static void Execute(object msg)
    {
        GC_BossGongChengEnd packet = msg as GC_BossGongChengEnd;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(packet);
    }
}
