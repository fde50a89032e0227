using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 帮会战数据: the guild battle as the server reports it (schedule and state, the guilds taking
/// part, the fight in progress: sides, points, players and flags, the result and the champion),
/// held by GuildManager and read by the guild battle panels.
/// </summary>
public class GuildBattleData
{
    // Scene class of the guild battle scene (the revive check treats it apart as well).
    private const int GuildBattleSceneClassId = 101;

    // Flag owners in FlagCamp: 0 nobody, 1 the red guild, 2 the blue guild.
    public const int FlagCampNone = 0;
    public const int FlagCampRed = 1;
    public const int FlagCampBlue = 2;

    // Schedule.
    public EGuildBattleState State = EGuildBattleState.Default;
    public List<WELTATROGuildBattleRound> RoundList = new List<WELTATROGuildBattleRound>();
    // Guilds taking part: guid to name.
    public Dictionary<long, string> GuildBattleGuidDic = new Dictionary<long, string>();

    // The fight in progress.
    public long RedGuildGuid;
    public long BlueGuildGuid;
    public int RedPoint;
    public int BluePoint;
    public int MaxPoint;
    public int RedPlayerCount;
    public int BluePlayerCount;
    public List<int> FlagCamp = new List<int>();
    public bool IsGuildBattleBegin;

    // Result of the last fight, null once the result screen has been shown.
    public GC_GuildBattleEnd EndInfo;
    public WELTATROGuildBattleChampion Champion = new WELTATROGuildBattleChampion();

    // A fight with two sides is going on.
    public bool InGuildBattle
    {
        get { return RedGuildGuid > 0 || BlueGuildGuid > 0; }
    }

    public void GetFlagCount(out int nRedFlag, out int nBlueFlag)
    {
        nRedFlag = 0;
        nBlueFlag = 0;
        for (int i = 0; i < FlagCamp.Count; i++)
        {
            if (FlagCamp[i] == FlagCampRed)
            {
                nRedFlag++;
            }
            else if (FlagCamp[i] == FlagCampBlue)
            {
                nBlueFlag++;
            }
        }
    }

    // A guild may enter while a round is being fought and it has an undecided pairing in it.
    public bool CanEnterGuildBattleScene(long lGuildGuid)
    {
        if (lGuildGuid <= 0)
        {
            return false;
        }
        if (State != EGuildBattleState.OneRound && State != EGuildBattleState.TwoRound)
        {
            return false;
        }
        for (int i = 0; i < RoundList.Count; i++)
        {
            WELTATROGuildBattleRound vRound = RoundList[i];
            if (vRound.Win != 1 && vRound.Win != 2
                && (vRound.RedGuild == lGuildGuid || vRound.BlueGuild == lGuildGuid))
            {
                return true;
            }
        }
        return false;
    }

    // The player is already in the guild battle scene.
    public bool IsEnteredGuildBattle()
    {
        return GameManager.gameManager.PlayerDataPool.CurSceneClassId == GuildBattleSceneClassId;
    }

    // Clears the fight and its result; the schedule and the champion stay until the server sends
    // new ones.
    public void CleanUp()
    {
        RedGuildGuid = 0;
        BlueGuildGuid = 0;
        RedPoint = 0;
        BluePoint = 0;
        MaxPoint = 0;
        RedPlayerCount = 0;
        BluePlayerCount = 0;
        FlagCamp.Clear();
        IsGuildBattleBegin = false;
        EndInfo = null;
    }
}
