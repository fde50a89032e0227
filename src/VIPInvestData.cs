/*
 * Keeps the state of a time-limited investment purchase and works out from it whether the purchase
 * is still running, which day of the 7-day cycle it is, and which cycle number. The start date is
 * stored as an integer in year*10000 + month*100 + day form and is split back into a DateTime by
 * each method that needs it. Those methods compare it with the server's current date, not the
 * local clock. GetNoOpenGiftList and GetCurGiftList filter the Tab_VIPInvestReward rows, by player
 * level or by RefreshType, and return them ordered by DayNum.
 */
using System.Collections.Generic;
using Garrevex;

public class VIPInvestData
{
    public int VIPInvestStartTime { get; set; } // 开启作战投入的日期
    public int VIPInvestType { get; set; } // 购买的作战投入类型
    public int InvestTags { get; set; } // 领取作战投入修为的状态
    /// <summary>
    /// Chooses the reward rows in GetCurGiftList: 0 and 1 both select rows of type 1, 2 to 10
    /// select their own type, and any other value selects none.
    /// </summary>
    public int RefreshType { get; set; }
    public int ResidueInvestDays { get; set; } // 剩余作战投入天数

    /// <summary>
    /// Zeroing VIPInvestStartTime makes IsHaveVIPInvest return false and GetDayTags and GetZhouQi
    /// return -1.
    /// </summary>
    public void Clear()
    {
        VIPInvestStartTime = 0;
        VIPInvestType = 0;
        InvestTags = 0;
        RefreshType = 0;
        ResidueInvestDays = 0;
    }

    public bool IsHaveVIPInvest()
    {
        // A start value of zero or below means no purchase; a positive value must decode to a
        // valid date, or the DateTime constructor throws.
        if (VIPInvestStartTime > 0)
        {
            // Integer division and remainder split the year*10000 + month*100 + day value back
            // into year, month and day.
            System.DateTime startDateTime = new System.DateTime(VIPInvestStartTime / 10000,
                (VIPInvestStartTime % 10000) / 100, VIPInvestStartTime % 100);
            //开始天数 + 计算结束时间
            System.DateTime endDateTime = VIPInvestType == 0 ? startDateTime.AddDays(28) : startDateTime.AddDays(7);
            System.DateTime curDateTime = ServerTimeHelper.GetCurDateTime();

            // Dates are compared as year*10000 + month*100 + day integers, which sort the same way
            // as the dates. The purchase counts as active from the start day through the day
            // before the end, so for a 7-day type that is days 0 to 6.
            int curTime = curDateTime.Year * 10000 + curDateTime.Month * 100 + curDateTime.Day;
            int endTime = endDateTime.Year * 10000 + endDateTime.Month * 100 + endDateTime.Day;

            if (curTime < endTime) 
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns the day within the current 7-day cycle, counted from 0, or -1 with no start date.
    /// Example: 15 days after the start gives 15 % 7 = 1.
    /// </summary>
    public int GetDayTags()
    {
        if (VIPInvestStartTime > 0)
        {
            System.DateTime startDateTime = new System.DateTime(VIPInvestStartTime / 10000,
                (VIPInvestStartTime % 10000) / 100, VIPInvestStartTime % 100);
            System.DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
            //计算开始时间与当前时间之差值
            System.DateTime nowTime = new System.DateTime(curDateTime.Year, curDateTime.Month, curDateTime.Day);
            System.TimeSpan ts0 = new System.TimeSpan(startDateTime.Ticks);
            System.TimeSpan ts1 = new System.TimeSpan(nowTime.Ticks);
            // Duration() takes the absolute value, so a start date later than today still gives a
            // positive day count.
            System.TimeSpan ts = ts1.Subtract(ts0).Duration();
            int residueDays = (int)ts.Days % 7;
            return residueDays;
        }

        return -1;
    }

    /// <summary>
    /// Returns the 1-based number of the 7-day cycle, or -1 with no start date. Example: 15 days
    /// after the start gives 15 / 7 + 1 = 3, and the start day itself gives 1.
    /// </summary>
    public int GetZhouQi()
    {
        if (VIPInvestStartTime > 0)
        {
            System.DateTime startDateTime = new System.DateTime(VIPInvestStartTime / 10000,
                (VIPInvestStartTime % 10000) / 100, VIPInvestStartTime % 100);
            System.DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
            //计算开始时间与当前时间之差值
            System.DateTime nowTime = new System.DateTime(curDateTime.Year, curDateTime.Month, curDateTime.Day);
            System.TimeSpan ts0 = new System.TimeSpan(startDateTime.Ticks);
            System.TimeSpan ts1 = new System.TimeSpan(nowTime.Ticks);
            System.TimeSpan ts = ts1.Subtract(ts0).Duration();
            int residueDays = (int)ts.Days / 7 + 1;
            return residueDays;
        }

        return -1;
    }

    /// <summary>
    /// Keeps the reward rows whose level range contains the player's current level; a MaxLvlLimit
    /// of -1 means the range has no upper bound.
    /// </summary>
    public List<Tab_VIPInvestReward> GetNoOpenGiftList()
    {
        List<Tab_VIPInvestReward> needList = new List<Tab_VIPInvestReward>();
        List<Tab_VIPInvestReward> dataList = DataInstance<Tab_VIPInvestReward>.Instance.ListData;

        for (int i = 0; i < dataList.Count; i++)
        {
            Tab_VIPInvestReward data = dataList[i];

            if (data.MaxLvlLimit != -1)
            {
                if (data.MinLvlLimit <= GameManager.gameManager.PlayerDataPool.AttrData.Level
                    && GameManager.gameManager.PlayerDataPool.AttrData.Level <= data.MaxLvlLimit)
                {
                    needList.Add(data);
                }
            }
            else
            {
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= data.MinLvlLimit)
                {
                    needList.Add(data);
                }
            }
        }

        // Sorts ascending by DayNum using the difference of the two values as the comparison
        // result.
        needList.Sort((Tab_VIPInvestReward left, Tab_VIPInvestReward right) => { return left.DayNum - right.DayNum; });

        return needList;
    }

    /// <summary>
    /// Only the reward rows whose RefreshType matches this instance's RefreshType are kept, with 0
    /// treated the same as 1, and they come back sorted by DayNum.
    /// </summary>
    public List<Tab_VIPInvestReward> GetCurGiftList()
    {
        List<Tab_VIPInvestReward> needList = new List<Tab_VIPInvestReward>();
        List<Tab_VIPInvestReward> dataList = DataInstance<Tab_VIPInvestReward>.Instance.ListData;

        for (int i = 0; i < dataList.Count; i++)
        {
            Tab_VIPInvestReward data = dataList[i];

            if (RefreshType == 0 || RefreshType == 1)
            {
                if (data.RefreshType == 1)
                {
                    needList.Add(data);
                }
            }
            else if (RefreshType == 2)
            {
                if (data.RefreshType == 2)
                {
                    needList.Add(data);
                }
            }
            else if (RefreshType == 3)
            {
                if (data.RefreshType == 3)
                {
                    needList.Add(data);
                }
            }
            else if (RefreshType == 4)
            {
                if (data.RefreshType == 4)
                {
                    needList.Add(data);
                }
            }
            else if (RefreshType == 5)
            {
                if (data.RefreshType == 5)
                {
                    needList.Add(data);
                }
            }
            else if (RefreshType == 6)
            {
                if (data.RefreshType == 6)
                {
                    needList.Add(data);
                }
            }
            else if (RefreshType == 7)
            {
                if (data.RefreshType == 7)
                {
                    needList.Add(data);
                }
            }
            else if (RefreshType == 8)
            {
                if (data.RefreshType == 8)
                {
                    needList.Add(data);
                }
            }
            else if (RefreshType == 9)
            {
                if (data.RefreshType == 9)
                {
                    needList.Add(data);
                }
            }
            else if (RefreshType == 10)
            {
                if (data.RefreshType == 10)
                {
                    needList.Add(data);
                }
            }
        }

        needList.Sort((Tab_VIPInvestReward left, Tab_VIPInvestReward right) => { return left.DayNum - right.DayNum; });

        return needList;
    }
}
