using Garrevex;

/// <summary>
/// The partner asks this player for marriage help. Type 2 comes from the marriage copy scene
/// panel (MarryCopySceneUILogic.BuyNumForPartnerOnClick): it goes into the event bar as
/// EventType.CoupleFuben, whose icon asks (2030433) and opens the marriage shop's copy scene page
/// to buy the times. Other request types have no sender in the code and are only logged.
/// </summary>
public class GC_AskForMarryGift_RetHandler
{
    public static void Execute(object msg)
    {
        GC_AskForMarryGift vMsg = msg as GC_AskForMarryGift;
        if (vMsg == null)
        {
            return;
        }
        if (vMsg.type != 2)
        {
            LogModule.DebugLog("GC_AskForMarryGift: " + vMsg.type);
            return;
        }
        int nType = (int)EventType.CoupleFuben;
        FuncEventManager funcEventManager = GameManager.gameManager.FuncEventManager;
        if (!funcEventManager.IsContainsCurList(nType) && !funcEventManager.IsContainsWaitList(nType))
        {
            funcEventManager.AddCacheEventQueue(nType);
        }
    }
}
