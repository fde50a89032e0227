using Garrevex;

/// <summary>
/// This player received FlowerCount flowers (FlowerId) from SendplayerName (hidden when sent
/// anonymously). Nothing on this side shows the gift yet, so it is only logged.
/// </summary>
public class GC_GetFlower_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_GetFlower_Ret vMsg = msg as GC_GetFlower_Ret;
        if (vMsg == null)
        {
            return;
        }
        LogModule.DebugLog("GC_GetFlower_Ret: " + (vMsg.isAnonymous ? string.Empty : vMsg.SendplayerName) + " " + vMsg.FlowerId + " x" + vMsg.FlowerCount);
    }
}
