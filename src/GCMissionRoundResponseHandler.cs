using Garrevex;

/// <summary>
/// The server asks whether the next round of a round mission (RoundConfigId) should go on:
/// MissionRoundManager shows its continue box and accepts the round on OK.
/// </summary>
public class GCMissionRoundResponseHandler
{
    public static void Execute(object msg)
    {
        GC_MissionRoundResponse vMsg = msg as GC_MissionRoundResponse;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.RoundConfigId < 0)
        {
            return;
        }
        MissionRoundManager.Instance.ShowRoundDoubleBox(vMsg.RoundConfigId);
    }
}
