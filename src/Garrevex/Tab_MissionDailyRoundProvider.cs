namespace Garrevex
{
    /// <summary>
    /// Specializes the generic DataInstance for Tab_MissionDailyRound rows, adding no members.
    /// </summary>
    public class Tab_MissionDailyRoundProvider : DataInstance<Tab_MissionDailyRound>
    {
    }
}
