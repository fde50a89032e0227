/*
 * Records an accepted XingYun guide event in XingyunData (the event id, the accepted flag, and the
 * daily and total fortune), then fires Event_XingYunExtraData and Event_UpdateQiYuanRedPoint so
 * views and red points re-read it.
 */
using Garrevex;

/// <summary>
/// 接受星运指引事件返回
/// </summary>
public class GC_XingYunAcceptGuideEvent_RetHandler
{
    public static void Execute(object msg)
    {
        GC_XingYunAcceptGuideEvent_Ret vMsg = msg as GC_XingYunAcceptGuideEvent_Ret;
        if (vMsg == null)
        {
            return;
        }
        XingYunData xingYunData = GameManager.gameManager.PlayerDataPool.XingyunData;
        xingYunData.CurGuildId = vMsg.XingYunGuideEventId;
        xingYunData.IsGuildAccept = true;
        xingYunData.DailyFortune = vMsg.XingYunDailyFortune;
        xingYunData.TotalFortune = vMsg.XingYunTotalFortune;
        CEventManager.Instance.FireEvent(EEventType.Event_XingYunExtraData);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQiYuanRedPoint);
    }
}
