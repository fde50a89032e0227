using Garrevex;

/// <summary>
/// 周一抽奖全服公告: the list goes to the draw panel's notice view (Event_UpdateMLDNoticeList).
/// </summary>
public class GC_MondayLuckDrawNotice_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_MondayLuckDrawNotice_Ret vMsg = msg as GC_MondayLuckDrawNotice_Ret;
        if (vMsg == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMLDNoticeList, vMsg.GlobalList);
    }
}
