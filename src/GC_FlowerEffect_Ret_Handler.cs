using Garrevex;

/// <summary>
/// Flowers (FlowerId) were given near the player. The full-screen flower effect belongs to the
/// flower panel, which is not on this side yet, so the notice is only logged.
/// </summary>
public class GC_FlowerEffect_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_FlowerEffect_Ret vMsg = msg as GC_FlowerEffect_Ret;
        if (vMsg == null)
        {
            return;
        }
        LogModule.DebugLog("GC_FlowerEffect_Ret: " + vMsg.FlowerId);
    }
}
