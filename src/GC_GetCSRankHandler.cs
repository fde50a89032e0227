using Garrevex;

/// <summary>
/// The copy scene's damage ranking. The copy scene rank panel that shows it is not on this side
/// yet, so the list is only logged.
/// </summary>
public class GC_GetCSRankHandler
{
    public static void Execute(object msg)
    {
        GC_GetCSRank vMsg = msg as GC_GetCSRank;
        if (vMsg == null)
        {
            return;
        }
        LogModule.DebugLog("GC_GetCSRank: " + vMsg.RankData.Count + " entries");
    }
}
