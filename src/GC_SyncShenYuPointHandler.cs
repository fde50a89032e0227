using Garrevex;

/// <summary>
/// 神域积分同步
/// </summary>
public class GC_SyncShenYuPointHandler
{
    public static void Execute(object msg)
    {
        GC_SyncShenYuPoint vMsg = msg as GC_SyncShenYuPoint;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.ShenYuData.ShenYuPoint = vMsg.ShenYuPoint;
        // The title rewards depend on the points, so their red point is checked again.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenYuRedPoint);
    }
}
