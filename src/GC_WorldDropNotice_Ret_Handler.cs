/*
 * Passes the server-wide drop notices, the pinned list then the common list, to
 * Event_UpdateDropNoticeList listeners without storing them.
 */
using Garrevex;

/// <summary>
/// 全服掉落公告（置顶与普通两组）
/// </summary>
public class GC_WorldDropNotice_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_WorldDropNotice_Ret vMsg = msg as GC_WorldDropNotice_Ret;
        if (vMsg == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateDropNoticeList, vMsg.TopList, vMsg.CommonList);
    }
}
