using System.Collections.Generic;
using Garrevex;

/// <summary>
/// Answers the world drop notice request: hands the highlighted and the common drop notices to
/// the drop notice list, which fills its rows from them.
/// </summary>
public class GC_DropNotice_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_DropNotice_Ret packet = msg as GC_DropNotice_Ret;
        if (packet == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent<List<DropItemNotice>, List<DropItemNotice>>(EEventType.Event_UpdateDropNoticeList, packet.TopList, packet.CommonList);
    }
}
