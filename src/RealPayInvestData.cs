using System;
using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 真充投资: the state of the real-pay investment plan as GC_RealPayInvest_Ret sends it. The start
/// date is an int in yyyyMMdd form (0 means never bought); bit n of InvestTags is set once day n
/// of the current 7-day cycle is claimed.
/// </summary>
public class RealPayInvestData
{
    public int RealPayInvestStartTime { get; set; } // 开启投资的日期
    public int InvestTags { get; set; }             // 领取状态
    public int ResidueInvestDays { get; set; }      // 剩余投资天数

    public bool IsHaveRealPayInvest()
    {
        return RealPayInvestStartTime > 0;
    }

    private DateTime StartDate()
    {
        return new DateTime(RealPayInvestStartTime / 10000, (RealPayInvestStartTime % 10000) / 100, RealPayInvestStartTime % 100);
    }

    private int DaysSinceStart()
    {
        DateTime cur = ServerTimeHelper.GetCurDateTime();
        DateTime today = new DateTime(cur.Year, cur.Month, cur.Day);
        return (int)(today - StartDate()).Duration().TotalDays;
    }

    /// <summary>
    /// The day within the current 7-day cycle (0 to 6), or -1 with no plan.
    /// </summary>
    public int GetDayTags()
    {
        if (!IsHaveRealPayInvest())
            return -1;
        return DaysSinceStart() % 7;
    }

    /// <summary>
    /// The 1-based cycle (week) since the start, or -1 with no plan.
    /// </summary>
    public int GetZhouQi()
    {
        if (!IsHaveRealPayInvest())
            return -1;
        return DaysSinceStart() / 7 + 1;
    }

    /// <summary>
    /// The reward rows of a bought plan: those of the player's level, by DayNum.
    /// </summary>
    public List<Tab_RealPayInvestReward> GetCurGiftList()
    {
        return GetLevelGiftList();
    }

    /// <summary>
    /// The reward rows shown before buying: those of the player's level, by DayNum.
    /// </summary>
    public List<Tab_RealPayInvestReward> GetNoOpenGiftList()
    {
        return GetLevelGiftList();
    }

    /// <summary>
    /// Rows whose level range holds the player's level (MaxLvlLimit -1 has no upper bound).
    /// </summary>
    private List<Tab_RealPayInvestReward> GetLevelGiftList()
    {
        int nLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        List<Tab_RealPayInvestReward> needList = new List<Tab_RealPayInvestReward>();
        List<Tab_RealPayInvestReward> dataList = DataInstance<Tab_RealPayInvestReward>.Instance.ListData;
        for (int i = 0; i < dataList.Count; i++)
        {
            Tab_RealPayInvestReward data = dataList[i];
            if (nLevel < data.MinLvlLimit)
                continue;
            if (data.MaxLvlLimit != -1 && nLevel > data.MaxLvlLimit)
                continue;
            needList.Add(data);
        }
        needList.Sort((left, right) => left.DayNum.CompareTo(right.DayNum));
        return needList;
    }
}
