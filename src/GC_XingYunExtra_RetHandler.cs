/*
 * Applies a XingYun divination reply to XingyunData: the extra and bless events when present, then
 * the lucky value, extra count and extra guide event list, before firing the data and red point
 * events.
 */
using Garrevex;

/// <summary>
/// 星运占卜（抽取事件）返回
/// </summary>
public class GC_XingYunExtra_RetHandler
{
    public static void Execute(object msg)
    {
        GC_XingYunExtra_Ret vMsg = msg as GC_XingYunExtra_Ret;
        if (vMsg == null)
        {
            return;
        }
        XingYunData xingYunData = GameManager.gameManager.PlayerDataPool.XingyunData;
        // The extra and bless events are replaced only when the reply carries them; the fields
        // after them are overwritten on every reply.
        if (vMsg.XingYunExtraDataSpecified)
        {
            xingYunData.ExtraEventData = vMsg.XingYunExtraData;
        }
        if (vMsg.XingYunBlessEventSpecified)
        {
            xingYunData.BlessEventData = vMsg.XingYunBlessEvent;
        }
        // The lucky value is the bar SelectZhanBu shows as CurExp.
        xingYunData.CurExp = vMsg.XingYunCurLuckyValue;
        xingYunData.ExtraCount = vMsg.XingYunExtraCount;
        xingYunData.ExtraListData = vMsg.XingYunExtraGuideEventList;
        CEventManager.Instance.FireEvent(EEventType.Event_XingYunExtraData);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQiYuanRedPoint);
    }
}
