/*
 * Replaces the XingYun daily fortune with the message's current value, then fires the extra-data
 * and QiYuan red-point events.
 */
using Garrevex;

/// <summary>
/// 使用道具增加星运值返回
/// </summary>
public class GC_UseItemAddXingYunFortuneValue_RetHandler
{
    public static void Execute(object msg)
    {
        GC_UseItemAddXingYunFortuneValue_Ret vMsg = msg as GC_UseItemAddXingYunFortuneValue_Ret;
        // Without the value, nothing changes and no event fires.
        if (vMsg == null || !vMsg.XingYunCurFortuneValueSpecified)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.XingyunData.DailyFortune = vMsg.XingYunCurFortuneValue;
        CEventManager.Instance.FireEvent(EEventType.Event_XingYunExtraData);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQiYuanRedPoint);
    }
}
