using Garrevex;

/// <summary>
/// A merge-server gift box (row nTabId) was bought. What it holds comes with the bag update, and
/// nothing on this side shows the merge gift boxes yet, so the purchase is only logged.
/// </summary>
public class GC_BuyMergeGiftBox_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BuyMergeGiftBox vMsg = msg as GC_BuyMergeGiftBox;
        if (vMsg == null)
        {
            return;
        }
        LogModule.DebugLog("GC_BuyMergeGiftBox: " + vMsg.nTabId);
    }
}
