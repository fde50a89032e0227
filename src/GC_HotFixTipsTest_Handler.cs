using Garrevex;

/// <summary>
/// Answer to the GM panel's tip test: shows the tip whose id was asked for.
/// </summary>
public class GC_HotFixTipsTest_Handler
{
    public static void Execute(object msg)
    {
        GC_HotFixTipsTest vMsg = msg as GC_HotFixTipsTest;
        if (vMsg == null)
        {
            return;
        }

        MessageTipManager.ShowTips(vMsg.TipsID);
    }
}
