using Garrevex;

/// <summary>
/// Stores when the copy scene's fight starts (auto combat waits for it) and the tower floor it runs, and opens the scene countdown.
/// </summary>
public class GCCopySceneStartHandler
{
    public static void Execute(object msg)
    {
        GC_CopySceneStart packet = msg as GC_CopySceneStart;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.CopySceneStartTime = packet.StartTime;
        if (packet.TowerIdSpecified && packet.TowerId > 0)
        {
            GameManager.gameManager.PlayerDataPool.CurTowerId = packet.TowerId;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CsCountDownOpen);
    }
}
