using Garrevex;

/// <summary>
/// Reply to a BOSS invest request (activation or taking a reward). The invest type and the taken
/// rewards are mission data, which arrive with their own sync; on success the invest panel
/// rebuilds from them and the recharge red points are checked again.
/// </summary>
public class GC_BOSSInvest_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_BOSSInvest_Ret vMsg = msg as GC_BOSSInvest_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.RetType != (int)OpResultType.OPRESULT_SUCC)
        {
            LogModule.DebugLog("GC_BOSSInvest_Ret: " + vMsg.RetType);
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBOSSInvestPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint);
    }
}
