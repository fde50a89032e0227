using System.Collections.Generic;

/// <summary>
/// The opponent of the current ladder match as the match-complete message gives it, and the results
/// of the rounds played so far (filled round by round while the match runs).
/// </summary>
public class LadderData
{
    public string TargetServerName { get; set; }
    public string TargetName { get; set; }
    public int TargetProfession { get; set; }
    public long TargetHp { get; set; }
    public string TargetPlatformName { get; set; }
    public int TargetLvl { get; set; }
    public long TargetCombatPower { get; set; }
    public int TargetHeadPeiShiId { get; set; }
    public int TargetSex { get; set; }

    // One entry per round played, at most three.
    public List<int> RoundResultList = new List<int>();
    // Score and honour that the last round result gave.
    public int RoundScore;
    public int RoundHonor;
    // The round being fought and its start and end server times.
    public int CurRound;
    public long RoundStartTime;
    public long RoundEndTime;

    public LadderData(string strTargetServerName, string strTargetName, int nTargetProfession, long lTargetHp, string strTargetPlatformName,
        int nTargetLvl, long lTargetCombatPower, int nTargetHeadPeiShiId, int nTargetSex)
    {
        TargetServerName = strTargetServerName;
        TargetName = strTargetName;
        TargetProfession = nTargetProfession;
        TargetHp = lTargetHp;
        TargetPlatformName = strTargetPlatformName;
        TargetLvl = nTargetLvl;
        TargetCombatPower = lTargetCombatPower;
        TargetHeadPeiShiId = nTargetHeadPeiShiId;
        TargetSex = nTargetSex;
    }
}
