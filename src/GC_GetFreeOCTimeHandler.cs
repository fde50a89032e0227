using Garrevex;

/// <summary>
/// Reply to taking the guild's daily free use. The time of the last free use is mission data,
/// which comes with its own sync; on success the guild red point is checked again (it shows while
/// the free use is available).
/// </summary>
public class GC_GetFreeOCTimeHandler
{
    public static void Execute(object msg)
    {
        GC_GetFreeOCTime_Ret vMsg = msg as GC_GetFreeOCTime_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.RetType != (int)OpResultType.OPRESULT_SUCC)
        {
            LogModule.DebugLog("GC_GetFreeOCTime_Ret: " + vMsg.RetType);
            return;
        }
        GameManager.gameManager.UpAndRedPointManager.CheckGuild();
    }
}
