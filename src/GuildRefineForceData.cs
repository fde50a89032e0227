/// <summary>
/// 帮会炼力数据: the guild refine-force activity, whether it is open, when its next round starts
/// (0 when the server has not said) and the player's counts of low, middle and high refines and score.
/// </summary>
public class GuildRefineForceData
{
    public bool IsOpen;
    public long NextTime;
    public int LowNum;
    public int MidNum;
    public int HighNum;
    public int PersonScore;
    // The guilds' refine totals, best first, as the ranking answer lists them.
    public System.Collections.Generic.List<Garrevex.GuildTotalPointData> RankList = new System.Collections.Generic.List<Garrevex.GuildTotalPointData>();
}
