/*
 * Holds the brawl score, stage and experience counters as public fields, and the constructor
 * zeroes them through CleanUp.
 */
using UnityEngine;

public class BrawlCSData
{
    // 玩家击杀积分
    public int PlayerKillScore;
    // 怪物击杀积分
    public int MonsterKillScore;
    //当前关卡
    public int CurStage;
    //最大关卡 (跟策划意思一样)
    public int TotalStage;
    //当前积分
    public int CurScore;
    //累计积分
    public int TotalScore;
    //累计经验
    public long Exp;

    public BrawlCSData()
    {
        CleanUp();
    }

    /// <summary>
    /// Private, so these resets happen only during construction.
    /// </summary>
    private void CleanUp()
    {
        PlayerKillScore = 0;
        MonsterKillScore = 0;
        CurStage = 0;
        TotalStage = 0;
        CurScore = 0;
        TotalScore = 0;
        Exp = 0;
    }
}
