/*
 * Copies the XingYun guide event state and the daily and total fortune from the reply into
 * XingyunData, then fires Event_XingYunExtraData and Event_UpdateQiYuanRedPoint.
 */
using Garrevex;

/// <summary>
/// 星运指引事件完成状态
/// </summary>
public class GC_XingYunGuideEventFinishState_RetHandler
{
    public static void Execute(object msg)
    {
        GC_XingYunGuideEventFinishState_Ret vMsg = msg as GC_XingYunGuideEventFinishState_Ret;
        if (vMsg == null)
        {
            return;
        }
        XingYunData xingYunData = GameManager.gameManager.PlayerDataPool.XingyunData;
        // Unlike the accept reply, this one leaves the current event id and the accepted flag as
        // they are.
        xingYunData.GuideEventState = vMsg.XingYunGuideEventState;
        xingYunData.DailyFortune = vMsg.XingYunDailyFortune;
        xingYunData.TotalFortune = vMsg.XingYunTotalFortune;
        CEventManager.Instance.FireEvent(EEventType.Event_XingYunExtraData);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQiYuanRedPoint);
    }
}
