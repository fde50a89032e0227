using Garrevex;

/// <summary>
/// 领取星运祝福事件奖励返回
/// </summary>
public class GC_XingYunGetBlessEventReward_RetHandler
{
    public static void Execute(object msg)
    {
        GC_XingYunGetBlessEventReward_Ret vMsg = msg as GC_XingYunGetBlessEventReward_Ret;
        if (vMsg == null || !vMsg.IsSuccess)
        {
            return;
        }
        // The bless event is done; its red point (an unclaimed item bless) goes away.
        XingYunData xingYunData = GameManager.gameManager.PlayerDataPool.XingyunData;
        if (xingYunData.BlessEventData != null)
        {
            xingYunData.BlessEventData.XingYunBlessEventState = true;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_XingYunExtraData);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQiYuanRedPoint);
    }
}
