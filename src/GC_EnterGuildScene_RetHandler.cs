using Garrevex;

/// <summary>
/// Reply to asking to enter the guild scene. The move arrives as the scene change; a failure code has no client text, so it is only logged.
/// </summary>
public class GC_EnterGuildScene_RetHandler
{
    public static void Execute(object msg)
    {
        GC_EnterGuildScene_Ret vMsg = msg as GC_EnterGuildScene_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            LogModule.DebugLog("GC_EnterGuildScene_Ret: " + vMsg.Result);
        }
    }
}
