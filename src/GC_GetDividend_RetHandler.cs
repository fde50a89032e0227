using Garrevex;

/// <summary>
/// Reply to taking the guild dividend. The money itself comes with the money sync; a failure code has no client text, so it is only logged.
/// </summary>
public class GC_GetDividend_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetDividend_Ret vMsg = msg as GC_GetDividend_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            LogModule.DebugLog("GC_GetDividend_Ret: " + vMsg.Result);
        }
    }
}
