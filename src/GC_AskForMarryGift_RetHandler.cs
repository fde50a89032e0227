using Garrevex;

/// <summary>
/// The partner asks this player for marriage help (type 2: buying copy scene times for the
/// marriage copy scene, as MarryCopySceneUILogic sends). The box the partner's request would open
/// has no client text yet, so the request is only logged; the partner's own cooldown is kept on
/// the partner's side.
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
        LogModule.DebugLog("GC_AskForMarryGift: " + vMsg.type + " from " + GameManager.gameManager.PlayerDataPool.PartnerName);
    }
}
