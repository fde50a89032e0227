/*
 * Forwards the draw record of a GC_OpenTianXingBaoGe_Ret message in the record update event;
 * nothing is stored here.
 */
using Garrevex;

/// <summary>
/// 天星宝阁抽奖记录
/// </summary>
public class GC_TianXingBaoGe_RetHandler
{
    public static void Execute(object msg)
    {
        GC_OpenTianXingBaoGe_Ret vMsg = msg as GC_OpenTianXingBaoGe_Ret;
        if (vMsg == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTianXingBaoGeRecord, vMsg.Record);
    }
}
