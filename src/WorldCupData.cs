using Garrevex;

/// <summary>
/// The current world cup match as the server's answer (GC_WorldCupData_Ret) gives it: the two
/// teams, how many players bet on each side and on a draw, the odds and the points staked on each
/// result, when the match begins, the most a player may bet, whether a draw can be bet on, and the
/// result of the last match. PlayerData.FillWorldCupData makes it on the first answer and updates it
/// on later ones.
/// </summary>
public class WorldCupData
{
    public int MatchId;
    public int Team1Id;
    public int Team2Id;
    public int Team1PlayerCount;
    public int Team2PlayerCount;
    public int DrawPlayerCount;
    public float BetTeam1Rate;
    public float BetTeam2Rate;
    public float BetDrawRate;
    public int BetTeam1WorldCupPoint;
    public int BetTeam2WorldCupPoint;
    public int BetDrawWorldCupPoint;
    public long MatchBeginTime;
    public int MaxBetPoint;
    public bool IsCanDraw;
    public GCLastMatchData LastMatchData;

    public WorldCupData(int matchId, int team1Id, int team2Id, int team1PlayerCount, int team2PlayerCount,
        int drawPlayerCount, float betTeam1Rate, float betTeam2Rate, float betDrawRate, int betTeam1WorldCupPoint,
        int betTeam2WorldCupPoint, int betDrawWorldCupPoint, long matchBeginTime, int maxBetPoint, bool isCanDraw,
        GCLastMatchData lastMatchData)
    {
        MatchId = matchId;
        Team1Id = team1Id;
        Team2Id = team2Id;
        Team1PlayerCount = team1PlayerCount;
        Team2PlayerCount = team2PlayerCount;
        DrawPlayerCount = drawPlayerCount;
        BetTeam1Rate = betTeam1Rate;
        BetTeam2Rate = betTeam2Rate;
        BetDrawRate = betDrawRate;
        BetTeam1WorldCupPoint = betTeam1WorldCupPoint;
        BetTeam2WorldCupPoint = betTeam2WorldCupPoint;
        BetDrawWorldCupPoint = betDrawWorldCupPoint;
        MatchBeginTime = matchBeginTime;
        MaxBetPoint = maxBetPoint;
        IsCanDraw = isCanDraw;
        LastMatchData = lastMatchData;
    }
}
