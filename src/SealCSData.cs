/*
 * Plain holder for one run's stage, kill counts, experience, gain and loss, and time, all set to
 * zero on construction by the private CleanUp.
 */
using System;

public class SealCSData
{
    public int Stage;

    /// <summary>
    /// 标签下的小怪死亡数量
    /// </summary>
    public int MonsterKillNum;

    public int BossKillNum;
    public Int64 Exp;

    public int Buff;
    /// <summary>
    /// 当前灵力
    /// </summary>
    public int ExpPotion;

    /// <summary>
    /// 局内时间
    /// </summary>
    public int StageTime;

    /// <summary>
    /// 损失经验
    /// </summary>
    public Int64 ExpLost;

    public SealCSData()
    {
        // CleanUp is private, so creating a new instance is the only way to zero these fields.
        CleanUp();
    }


    private void CleanUp()
    {
        Stage = 0;
        MonsterKillNum = 0;
        Exp = 0;
        Buff = 0;
        ExpPotion = 0;
        BossKillNum = 0;
        StageTime = 0;
        ExpLost = 0;
    }
}
