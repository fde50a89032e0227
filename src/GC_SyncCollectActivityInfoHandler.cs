using Garrevex;

/// <summary>
/// 集字活动结束时间同步
/// </summary>
public class GC_SyncCollectActivityInfoHandler
{
    public static void Execute(object msg)
    {
        GC_SyncCollectActivityInfo vMsg = msg as GC_SyncCollectActivityInfo;
        if (vMsg == null)
        {
            return;
        }
        // Same value the login data carries in CollectActivityEnd; the collect shop and the red
        // point read it from there.
        GameManager.gameManager.PlayerDataPool.CollectActivityEnd = vMsg.CollectActivityEndTime;
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
