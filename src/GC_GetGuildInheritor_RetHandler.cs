using Garrevex;

/// <summary>
/// Reply to asking who inherits the guild chief's seat (InheritorName). Nothing on this side
/// shows the inheritor, so the answer is only logged.
/// </summary>
public class GC_GetGuildInheritor_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetGuildInheritor_Ret vMsg = msg as GC_GetGuildInheritor_Ret;
        if (vMsg == null)
        {
            return;
        }
        LogModule.DebugLog("GC_GetGuildInheritor_Ret: " + vMsg.Result + " " + vMsg.InheritorName);
    }
}
