using Garrevex;

/// <summary>
/// A World Cup bet (Point on side Type of match MatchId) was taken: the match data is asked for
/// again (data type 1, the match tab), so the hot game page shows the new stakes; the points
/// spent come with the money sync.
/// </summary>
public class GC_BetWorldCup_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BetWorldCup_Ret vMsg = msg as GC_BetWorldCup_Ret;
        if (vMsg == null)
        {
            return;
        }

        CG_RequestWorldCupData req = new CG_RequestWorldCupData();
        req.Type = 1;
        NetworkSystem.Instance.SendMessage(req);
    }
}
