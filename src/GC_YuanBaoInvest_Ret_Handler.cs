using Garrevex;

/// <summary>
/// 元宝投资（开通、追加、领取）返回
/// </summary>
public class GC_YuanBaoInvest_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_YuanBaoInvest_Ret vMsg = msg as GC_YuanBaoInvest_Ret;
        if (vMsg == null)
        {
            return;
        }
        // The plan state lives in mission data the server has already updated; the invest
        // panel redraws from it after a reply, whatever RetType says.
        CEventManager.Instance.FireEvent(EEventType.Event_YuanBanInestReq);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
