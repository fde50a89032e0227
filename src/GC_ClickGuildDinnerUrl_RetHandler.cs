using Garrevex;

/// <summary>
/// Reply to clicking a guild dinner link in chat (treat or auction, Type). The dinner itself (scene, stage panel) follows through its own messages; a failure code has no client text, so it is only logged.
/// </summary>
public class GC_ClickGuildDinnerUrl_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ClickGuildDinnerUrl_Ret vMsg = msg as GC_ClickGuildDinnerUrl_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            LogModule.DebugLog("GC_ClickGuildDinnerUrl_Ret: " + vMsg.Result);
        }
    }
}
