/*
 * Keeps a client estimate of server time and builds formatting and schedule checks on it.
 * UpdateTime takes a ping's local send time and the server's reply stamp, and records a local
 * base, a smoothed one-way delay and a server base. CurServerTime adds the local milliseconds
 * elapsed since then to that base, and GetCurDateTime turns the result into a cached DateTime that
 * most instance helpers read. The schedule checks compare the current time with integers that pack
 * month, day, weekday, hour and minute as decimal digits. The remaining members format spans,
 * split ticks into fields or wrap Unity's Time values.
 */
using Garrevex;
using System;
using System.Text;
using UnityEngine;

public class ServerTimeHelper
{
    // 时间类型
    public enum ETimeType
    {
        EForever = -1,                 //  职业成效任务用的，永不关闭
        EEveryDay = 0,                 // 每日
        EEveryWeek = 1,                // 每周
        EFixedTime = 2,                // 固定时间
        EIntervalMinutes = 3,          // 间隔分钟数
        ETimeBucket = 4,               // 时间段内开启
        EDayOfWeek = 5,                // 周几开启
        ETxtTips = 6,                  //十二点以后从跨服战状态文表获取起止时间，比如USFight
        EDailyAtFive = 7,              //每天5点更新，而不是0点
    }
    private static long m_ServerBaseTime;         // 服务器时间，单位：毫秒
    private static long m_LocalBaseTime;        // 本地采集的时间，单位：毫秒
    /// <summary>
    /// Smoothed one-way delay in milliseconds; 0 means no sample has been taken yet.
    /// </summary>
    private static int m_Latency;               // 网络同步延迟
    public static long CurServerTime
    {
        get
        {
            // Before any UpdateTime both bases are 0, so this equals the local clock.
            return CurLocalTime - m_LocalBaseTime + m_ServerBaseTime;
        }
    }

    public static long CurLocalTime
    {
        // Milliseconds on DateTime's tick scale (ticks/10000), read from the device's wall clock.
        get { return DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond; }
    }

    public static void UpdateTime(long pingTime, long pongTime)
    {
        m_LocalBaseTime = CurLocalTime;
        // pingTime must be the local millisecond value when the ping was sent, and half the round
        // trip is taken as the one-way delay. The first sample is used as it is, and later ones
        // are averaged with the previous value: a ping at 1000 handled at 1200 gives 100, and a
        // previous 60 becomes 80.
        int latency = (int)(m_LocalBaseTime - pingTime) / 2;
        if (m_Latency == 0)
            m_Latency = latency;
        else
            m_Latency = (m_Latency + latency) / 2;

        // The server stamp is moved forward by the transit delay and paired with the local time of
        // arrival.
        m_ServerBaseTime = pongTime + m_Latency;
        ServerTimeHelperScriptMain.UpdateTime(pingTime, pongTime);
    }

    public static int GetPingTime(long pingTime)
    {
        // Returns the smoothed delay kept by UpdateTime; the argument does not change the result.
        return m_Latency;
    }

    public static double ConvertDateTimeInt(DateTime time)
    {
        // The epoch is converted from UTC to local time, so subtracting it from a local DateTime
        // gives Unix seconds, fractions included.
        DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        return (time - startTime).TotalSeconds;
    }

    public DateTime GetNewDateTime(long tick)
    {
        return new DateTime(tick);
    }

    static long cacheCurServerTime   = 0;
    static   DateTime lastCurTime;

    public static DateTime GetCurDateTime()
    {
        //curtime精度 = 1毫秒, 缓存3中不同的接口使用,避免直接调用CurServerTime来产生大量成员赋值
        long curtime = CurServerTime;
        // A new DateTime is built only when the millisecond value changes; ms*10000 goes back to
        // ticks, so the server base must use the same year-one scale as CurLocalTime.
        if (curtime != cacheCurServerTime)
        {
            lastCurTime = new DateTime(curtime * 10000);
            cacheCurServerTime = curtime;
        }

        return lastCurTime;
    }

    /// <summary>
    /// 把时间转换为Long（C#返回后8位毫秒数）
    /// </summary>
    public long ConvertDataTimeToLong(DateTime dt)
    {
        // Ticks since the local Unix epoch with the last four digits cut off, which is truncated
        // milliseconds: 123456789 ticks become 12345.
        DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        TimeSpan toNow = dt.Subtract(dtStart);
        long timeStamp = toNow.Ticks;
        timeStamp = long.Parse(timeStamp.ToString().Substring(0, timeStamp.ToString().Length - 4));
        return timeStamp;
    }

    // 返回格式为 xx:xx
    public string GetFormatTimeSFM(int nTime)
    {
        string strReturnValue = "";
        // Splits nTime into nTime/60 and a two-digit remainder: 125 gives "2:05" and 45 gives
        // "0:45".
        if (nTime/60 > 0 )
        {
            int nHour = nTime / 60;
            int nMinute = nTime % 60;
            if (nMinute > 9)
                return nHour.ToString() + ":" + nMinute.ToString();
            else
                return nHour.ToString() + ":0" + nMinute.ToString();
        }
        else
        {
            int nTemp = nTime % 60;
            strReturnValue += "0:";
            if (nTemp > 9)
                return strReturnValue + nTemp.ToString();
            else
                return strReturnValue + "0" + nTemp.ToString();
        }
    }

    private int curHour;
    private int curMinute;
    private string hourPrix;
    private string minutePrix;
    StringBuilder stringBuilder = new StringBuilder();//新建一个StringBuilder
    // 返回格式 xx:xx
    public string getStrTime()
    {
        // 处理时
        curHour = DateTime.Now.Hour;
        // Uses the device clock rather than server time and zero-pads both fields, so 9:05 gives
        // "09:05"; the builder and the hour and minute fields are instance state reused by each
        // call.
        hourPrix = "";
        if (curHour < 10)
        {
            hourPrix = "0";
        }
        // 处理分
        curMinute = DateTime.Now.Minute;
        minutePrix = "";
        if (curMinute < 10)
        {
            minutePrix = "0";
        }
        stringBuilder.Clear();
        stringBuilder.Append(hourPrix);
        stringBuilder.Append(curHour);
        stringBuilder.Append(":");
        stringBuilder.Append(minutePrix);
        stringBuilder.Append(curMinute);
        return stringBuilder.ToString();
    }

    System.Text.StringBuilder sb = new System.Text.StringBuilder();
    public string SetEnterBtnCoordinate(int x, int z)
    {
        // Joins the two integers with a dot: 12 and 34 give "12.34".
        sb.Clear();
        sb.Append(x);
        sb.Append(".");
        sb.Append(z);

        return sb.ToString();
    }

    public int GetCurDay()
    {
        // The GetCur* members read the cached server DateTime, while the *WithTicks members build
        // a DateTime from the ticks they are given.
        return GetCurDateTime().Day; 
    }

    public int GetCurMinute()
    {
        return GetCurDateTime().Minute;
    }

    public int GetCurHour()
    {
        return GetCurDateTime().Hour;
    }

    public int GetMillisecond()
    {
        return GetCurDateTime().Millisecond;
    }

    public int GetCurSecond()
    {
        return GetCurDateTime().Second;
    }

    public int GetYearWithTicks(long ticks)
    {
        return (new DateTime(ticks)).Year;
    }

    public int GetMonthWithTicks(long ticks)
    {
        return (new DateTime(ticks)).Month;
    }

    public int GetDayWithTicks(long ticks)
    {
        return (new DateTime(ticks)).Day;
    }

    public int GetMinuteWithTicks(long ticks)
    {
        return (new DateTime(ticks)).Minute;
    }

    public int GetHourWithTicks(long ticks)
    {
        return (new DateTime(ticks)).Hour;
    }

    public int GetMillisecondWithTicks(long ticks)
    {
        return (new DateTime(ticks)).Millisecond;
    }

    public int GetCurSecondWithTicks(long ticks)
    {
        return (new DateTime(ticks)).Second;
    }

    public int GetMinuteWithDateTime(DateTime dateTime)
    {
        return dateTime.Minute;
    }

    public int GetHourWithDateTime(DateTime dateTime)
    {
        return dateTime.Hour;
    }

    public int GetMillisecondWithDateTime(DateTime dateTime)
    {
        return dateTime.Millisecond;
    }

    public int GetSecondWithDateTime(DateTime dateTime)
    {
        return dateTime.Second;
    }

    public float GetCurTime()
    {
        // Thin wrappers over UnityEngine.Time; SetTimeScale changes the global game speed.
        return Time.time;
    }
    public void SetTimeScale(float scale)
    {
        Time.timeScale = scale;
    }
    public float GetCurFixTime()
    {
        return Time.fixedTime;
    }

    public float GetCurDeltaTime()
    {
        return Time.deltaTime;
    }

    /// <summary>
    /// The argument is a server millisecond value; the result is whole seconds until it, negative
    /// once it has passed, and truncated toward zero, so 5999 ms ahead gives 5.
    /// </summary>
    public long GetDiffSecond(long origalSecond)
    {
        // 单位：毫秒
        return  (origalSecond - ServerTimeHelper.CurServerTime) / 1000;
    }

    #region 时间判断
    // 开始时间
    public bool IsTrigger_BeginTime(int nType, int nBeginTime)
    {
        // Times are packed as decimal digits: HHMM for daily, weekday*10000+HHMM for weekly
        // (Monday 1 through Sunday 7), and Month*1000000+Day*10000+HHMM for fixed times. Wednesday
        // 14:30 packs to 31430. Types not listed return false.
        bool bRes = false;
        DateTime cur = GetCurDateTime();
        switch ((ETimeType)nType)
        {
            case ETimeType.EEveryDay:
            case ETimeType.ETxtTips:
                if (cur.Hour * 100 + cur.Minute >= nBeginTime)
                {
                    bRes = true;
                }
                break;
            case ETimeType.EEveryWeek:
                // C#中的周日的DayOfWeek为0，所以要减下
                int nDayOfWeek = (int)cur.DayOfWeek == 0 ? 7 : (int)cur.DayOfWeek;
                if (nDayOfWeek*10000 + cur.Hour * 100 + cur.Minute >= nBeginTime)
                {
                    bRes = true;
                }
                break;
            case ETimeType.EFixedTime:
                if (cur.Month * 1000000 + cur.Day * 10000 + cur.Hour * 100 + cur.Minute >= nBeginTime)
                {
                    bRes = true;
                }
                break;
            case ETimeType.EDayOfWeek:
                // Unlike the weekly case, this compares the raw DayOfWeek, where Sunday is 0, with
                // the digits above the fourth: 30900 matches Wednesday.
                if ((int)cur.DayOfWeek == nBeginTime/10000)
                {
                    bRes = true;
                }
                break;
        }
        return bRes;
    }

    // 结束时间
    public bool IsTrigger_EndTime(int nType, int nEndTime)
    {
        // Uses the same packing, but the daily case includes the end minute and the weekly and
        // fixed cases exclude it: a daily end of 1800 is still true at 18:00, while a weekly end
        // of 31800 is false at Wednesday 18:00.
        bool bRes = false;
        DateTime cur = GetCurDateTime();
        switch ((ETimeType)nType)
        {
            case ETimeType.EEveryDay:
            case ETimeType.ETxtTips:                // ETxtTips读表的
                if (cur.Hour * 100 + cur.Minute <=nEndTime)
                {
                    bRes = true;
                }
                break;
            case ETimeType.EEveryWeek:
                // C#中的周日的DayOfWeek为0，所以要减下
                int nDayOfWeek = (int)cur.DayOfWeek == 0 ? 7 : (int)cur.DayOfWeek;
                if (nDayOfWeek * 10000 + cur.Hour * 100 + cur.Minute < nEndTime)
                {
                    bRes = true;
                }
                break;
            case ETimeType.EFixedTime:
                if (cur.Month * 1000000 + cur.Day * 10000 + cur.Hour * 100 + cur.Minute < nEndTime)
                {
                    bRes = true;
                }
                break;
        }
        return bRes;
    }

    // 是否在开启时间内
    public bool IsInOpenTime(int nType,int nStartTime,int nEndTime)
    {
        bool bRes = false;
        DateTime cur = GetCurDateTime();
        // Switches on the raw int with the same packing; daily includes both bounds, weekly and
        // fixed exclude the end, and any other type, -1 and 3 upward included, counts as open.
        switch (nType)
        {
             case 0://EEveryDay
                int nCurBeginDay = cur.Hour * 100 + cur.Minute;
                if(nCurBeginDay >= nStartTime && nCurBeginDay <= nEndTime)
                {
                    bRes = true;
                }
                break;
             case 1://EEveryWeek
                int nDayOfWeek = (int)cur.DayOfWeek == 0 ? 7 : (int)cur.DayOfWeek;
                int nCurBeginWeek = nDayOfWeek*10000 + cur.Hour* 100 + cur.Minute;
                if(nCurBeginWeek >= nStartTime && nCurBeginWeek < nEndTime)
                {
                    bRes = true;
                }
                break;
             case 2://EFixedTime
                int nCurBeginFixed = cur.Month * 1000000 + cur.Day * 10000 + cur.Hour * 100 + cur.Minute;
                if(nCurBeginFixed >= nStartTime && nCurBeginFixed < nEndTime)
                {
                    bRes = true;
                }
                break;
             default://ENowawayOpen
                bRes = true;
                break;
        }
        return bRes;
    }

    // 刷新时间
    public int CheckRefreshTime(int nLastRefreshTime, int eType)
    {
        // Returns the key of the current refresh period, which the caller compares with its stored
        // key. These type codes follow their own numbering rather than ETimeType, and an unknown
        // type returns the input unchanged.
        DateTime curDateTime = GetCurDateTime();
        switch (eType)
        {
            case 4://每日0点
                {
                    // YYMMDD of the current day, so the key changes at midnight.
                    int today = curDateTime.Year % 100 * 10000 + curDateTime.Month * 100 + curDateTime.Day;
                    if (today != nLastRefreshTime)
                    {
                        nLastRefreshTime = today;
                    }
                    break;
                }
            case 1://每周
                {
                    // Whole weeks since CalcWeekData's reference Monday, so the key changes at
                    // Monday 00:00; case 2 shifts back 5 hours, which moves the change to Monday
                    // 05:00.
                    int nWeekData = CalcWeekData(curDateTime);
                    if (nWeekData != nLastRefreshTime)
                    {
                        nLastRefreshTime = nWeekData;
                    }
                    break;
                }
            case 2://每周5点
                {
                    int nWeekData = CalcWeekData(curDateTime.AddHours(-5));
                    if (nWeekData != nLastRefreshTime)
                    {
                        nLastRefreshTime = nWeekData;
                    }
                    break;
                }
            case 3://时间段
                {
                    // YYMMDD*100 plus the next boundary hour: before 12:00 it is today's 12, from
                    // 12:00 to 17:59 today's 18, and from 18:00 the next day's 12. The key
                    // therefore changes only at 12:00 and 18:00.
                    int nTime = curDateTime.Year % 100 * 10000 + curDateTime.Month * 100 + curDateTime.Day;
                    if (curDateTime.Hour >= 18)
                    {
                        // 18:00 - 00:00用第二天的12:00,现在没有需求 所以这时考虑第二天12点
                        DateTime nextDateTime = curDateTime.AddDays(1);
                        nTime = nextDateTime.Year % 100 * 10000 + nextDateTime.Month * 100 + nextDateTime.Day;
                        nTime = nTime * 100 + 12;
                    }
                    else if (curDateTime.Hour >= 12)
                    {
                        // 12:00 - 18:00 用18点
                        nTime = nTime * 100 + 18;
                    }
                    else
                    {
                        // 0:00-12:00:用今天12点
                        nTime = nTime * 100 + 12;
                    }

                    if (nLastRefreshTime != nTime)
                    {
                        nLastRefreshTime = nTime;
                    }
                    break;
                }
            case 0://每日5点
                {
                    { 
                        // Shifting back 5 hours makes times before 05:00 count as the previous
                        // day, so the key changes at 05:00.
                        DateTime dt = curDateTime.AddHours(-5);
                        int today = dt.Year % 100 * 10000 + dt.Month * 100 + dt.Day;
                        if (today != nLastRefreshTime)
                        {
                            nLastRefreshTime = today;
                        }
                    }

                    break;
                }
        }

        return nLastRefreshTime;
    }

    //从现在到某一天，相差的磨人天数
    public int GetDaysGapToNow(int nYear, int nMonth, int nDay)
    {
        // Whole days from the target to now, truncated toward zero, and positive when the target
        // is in the past; an invalid year, month or day makes the DateTime constructor throw.
        DateTime targetDateTime = new DateTime(nYear, nMonth, nDay);
        TimeSpan span = GetCurDateTime() - targetDateTime;
        int nTotalDays = (int)span.TotalDays;

        return nTotalDays;
    }
    //从现在到某一天，相差的磨人天数
    public int GetDaysGapToNow(long nTicks)
    {
        DateTime targetDateTime = new DateTime(nTicks);
        TimeSpan span = GetCurDateTime() - targetDateTime;
        int nTotalDays = (int)span.TotalDays;

        return nTotalDays;
    }
    public int GetYYYYMMDD(long nTicks)
    {
        DateTime targetDateTime = new DateTime(nTicks);
        // Packs a four-digit year, unlike the two-digit year in CheckRefreshTime's keys.
        int nYYYYMMDD = targetDateTime.Year * 10000 + targetDateTime.Month * 100 + targetDateTime.Day;
        return nYYYYMMDD;
    }

    public int GetYYYYMMDDHH(long nTicks)
    {
        // A tick count of 0 or less falls back to the current server time; the result packs
        // YYYYMMDDHH.
        DateTime targetDateTime = new DateTime(nTicks>0 ? nTicks : CurServerTime* 10000);
        int nYYYYMMDDHH = targetDateTime.Year * 1000000 + targetDateTime.Month * 10000 + targetDateTime.Day * 100+ targetDateTime.Hour;
        return nYYYYMMDDHH;
    }


    // 计算周
    private static int CalcWeekData(DateTime dateTime)
    {
        // The reference day is a Monday, so dividing the whole days by 7 counts weeks that start
        // at Monday 00:00.
        return (int)(dateTime - new DateTime(1980, 1, 7, 0, 0, 0)).TotalDays / 7;
    }
    #endregion

    // 返回格式为 xmxxs
    public string FormatTime(double m_fResidueTime)
    {
        // Above 24 hours only whole hours are shown ("30h"). Above 1 hour it shows hours and
        // padded minutes (5400 gives "1h30m"), and otherwise minutes and padded seconds (125 gives
        // "2m05s"). Exactly 3600 falls into the last branch and gives "60m00s".
        string strReturnValue = "";
        double fHour = (m_fResidueTime / 3600.0);
        if (fHour > 24)
        {
            strReturnValue = ((int)fHour).ToString() + "h";
        }
        else if (fHour > 1)
        {
            int nMinute = (int)(m_fResidueTime / 60.0);
            int nHour = nMinute / 60;
            int nTemp = nMinute % 60;        //分

            if (nHour > 0)  // 小时
                strReturnValue += nHour.ToString() + "h" + ((nTemp > 9) ? nTemp.ToString() + "m" : "0" + nTemp.ToString() + "m");
            else
                strReturnValue += nTemp.ToString() + "m";
        }
        else
        {
            int nSecond = (int)(m_fResidueTime);
            int nMinute = nSecond / 60;
            int nTemp = nSecond % 60;        //秒

            if (nMinute > 0)  // 分
                strReturnValue += nMinute.ToString() + "m" + ((nTemp > 9) ? nTemp.ToString() + "s" : "0" + nTemp.ToString() + "s");
            else
                strReturnValue += nTemp.ToString() + "s";
        }

        return strReturnValue;
    }

    private TimeSpan GetTimeSpanBy2Ticks(long tick1, long tick2)
    {
        DateTime dateTime = GetNewDateTime(tick1);
        DateTime sameTime = GetNewDateTime(tick2);

        // tick1 minus tick2, so the span is negative when tick1 is earlier.
        TimeSpan span = dateTime - sameTime;

        return span;
    }

    //与另一个ticks相同，分钟上的距离
    public int GetTimeSpanBy2Ticks2Minute(long tick1, long tick2)
    {
        TimeSpan span = GetTimeSpanBy2Ticks(tick1, tick2);

        // The minutes component, not total minutes: a span of 1 h 5 min gives 5; the seconds and
        // milliseconds variants below work the same way.
        return span.Minutes;
    }

    public int GetTimeSpanBy2Ticks2Seconds(long tick1, long tick2)
    {
        TimeSpan span = GetTimeSpanBy2Ticks(tick1, tick2);

        return span.Seconds;
    }

    public int GetTimeSpanBy2Ticks2Milliseconds(long tick1, long tick2)
    {
        TimeSpan span = GetTimeSpanBy2Ticks(tick1, tick2);

        return span.Milliseconds;
    }

    public int GetTimeSpanBy2Ticks2Totalseconds(long tick1, long tick2)
    {
        TimeSpan span = GetTimeSpanBy2Ticks(tick1, tick2);

        // Whole seconds of the full span, truncated, so 1 min 5.9 s gives 65.
        return (int)span.TotalSeconds;
    }

    public long GetDataTimeTicks(int hours, int minutes, int seconds, bool isSameDay = true,int year = -1, int month = -1, int day = -1)
    {
        // With isSameDay, a year, month or day left at -1 is taken from the current server date;
        // without it all three must be given, because -1 makes the DateTime constructor throw.
        if (isSameDay)
        {
            // 如果date一天，则只需时分秒即可
            DateTime target = ServerTimeHelper.GetCurDateTime();
            int targetYear = (year == -1) ? target.Year : year;
            int targetMonth = (month == -1) ? target.Month : month;
            int targetDay = (day == -1) ? target.Day : day;
            DateTime targetDateTime = new DateTime(targetYear, targetMonth, targetDay, hours, minutes, seconds);
            return targetDateTime.Ticks;
        }
        else
        {
            DateTime targetDateTime = new DateTime(year, month, day, hours, minutes, seconds);
            return targetDateTime.Ticks;
        }
    }

    public void SetLabelWithMinuteAndSecond(UILabel label, long endTimeTicks, long curTimeTicks)
    {
        // Shows only the minutes and seconds components, zero-padded, so 1 h 2 min 5 s gives
        // "02:05".
        TimeSpan span = new TimeSpan(endTimeTicks - curTimeTicks);
        label.text = ((span.Minutes > 9) ? "" : "0") + span.Minutes.ToString() + ":" + ((span.Seconds > 9) ? "" : "0") + span.Seconds.ToString();
    }

    public long GetCurDataTimeTicks()
    {
        // Device-clock ticks, unlike the server estimate from GetCurDateTime.
        return System.DateTime.Now.Ticks;
    }

    //时间值加上分钟数，time单位为Ticks
    public static   System.DateTime GeDateTimeAddMintes(long time,float min)
    {
        // time is in ticks, and min can be fractional: 1.5 adds 90 seconds.
        var time1 = new System.DateTime(time);
        var time2 = time1.AddMinutes(min);
        return time2;
    }
}
