/*
 * Applies a confirmed ShenShi reset by passing the used-point count to ShenShiData, then refreshes
 * the ShenShi panel and its red point.
 */
using Garrevex;

/// <summary>
/// 重置神识返回
/// </summary>
public class GC_ResetShenShi_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ResetShenShi_Ret vMsg = msg as GC_ResetShenShi_Ret;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.ShenShiData.ResetShenShi(vMsg.UsedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_SwitchShenShiPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenShiRedPoint);
    }
}
