using Garrevex;

/// <summary>
/// Reply to enrolling food for the guild dinner. The dinner's stage and counts follow through their own messages; a failure code has no client text, so it is only logged.
/// </summary>
public class GC_DonateGuildFood_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GuildDinnerEnroll_Ret vMsg = msg as GC_GuildDinnerEnroll_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            LogModule.DebugLog("GC_GuildDinnerEnroll_Ret: " + vMsg.Result);
        }
    }
}
