using Garrevex;

/// <summary>
/// 周一抽奖个人记录: the list goes to the draw panel's notice view (Event_UpdateMLDNoticeList).
/// </summary>
public class GC_PersonMondayLuckDrawNotice_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_PersonMondayLuckDrawNotice_Ret vMsg = msg as GC_PersonMondayLuckDrawNotice_Ret;
        if (vMsg == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMLDNoticeList, vMsg.PersonList);
    }
}
