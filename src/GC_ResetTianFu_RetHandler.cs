/*
 * Applies a confirmed TianFu reset by passing the unused-point count to TianFuData, then fires the
 * reset event and a full red-point check.
 */
using Garrevex;

/// <summary>
/// 重置天赋返回
/// </summary>
public class GC_ResetTianFu_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ResetTianFu_Ret vMsg = msg as GC_ResetTianFu_Ret;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.TianFuData.ResetTianFu(vMsg.UnusePoint);
        CEventManager.Instance.FireEvent(EEventType.Event_TianFuReset);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
