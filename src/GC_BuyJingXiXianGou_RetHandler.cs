using Garrevex;

/// <summary>
/// Reply to buying a surprise limited offer (Id): on success the offer's unit marks itself bought
/// (and hides the entry button when no offer is left).
/// </summary>
public class GC_BuyJingXiXianGou_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BuyJingXiXianGou_Ret vMsg = msg as GC_BuyJingXiXianGou_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            LogModule.DebugLog("GC_BuyJingXiXianGou_Ret: " + vMsg.Result);
            return;
        }
        CEventManager.Instance.FireEvent<int>(EEventType.Event_JingXiXianGouBuyOK, vMsg.Id);
    }
}
