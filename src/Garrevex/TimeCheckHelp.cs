/*
 * Checks time windows and refresh periods against the server clock by packing date fields into
 * decimal integers. The keys include YYMMDD day keys, week counts, weekday keys (D*10000+HHMM) and
 * fixed keys (MMDDHHMM), and the code compares these numbers directly. CheckRefreshTime returns
 * the key of the current period, so a caller can compare it with a stored key to detect a reset.
 * IsTrigger_BeginTime, IsTrigger_EndTime, IsInOpenTime and IsTrigger compare the packed current
 * time with configured bounds. The remaining helpers unpack packed numbers into a DateTime or
 * compute a weekly refresh date.
 */
using System;
using Garrevex;

namespace Garrevex
{
public class TimeCheckHelp
{
    /// <summary>
    /// Created on first access to Instance; only IsTrigger_BeginTime and IsTrigger_EndTime need the
    /// instance.
    /// </summary>
    private static TimeCheckHelp m_Instance = null;
    public static TimeCheckHelp Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new TimeCheckHelp();
            }
            return m_Instance;
        }
    }

    /// <summary>
    /// Every listed type returns the current period's key whatever nLastRefreshTime was; a type
    /// with no case returns the input unchanged.
    /// </summary>
    public static int CheckRefreshTime(int nLastRefreshTime, ERefreshType eType = ERefreshType.Daily)
    {
        DateTime dateTime = ServerTimeHelper.GetCurDateTime();

        switch (eType)
        {
            case ERefreshType.Daily:
                {
                    // Two-digit year*10000 + month*100 + day; for example, March 5th gives YY0305.
                    int nTimeData = dateTime.Year % 100 * 10000 + dateTime.Month * 100 + dateTime.Day;
                    if (nTimeData != nLastRefreshTime)
                    {
                        nLastRefreshTime = nTimeData;
                    }
                    break;
                }
            case ERefreshType.Weekly:
                {
                    int nWeekData = CalcWeekData(dateTime);
                    if (nWeekData != nLastRefreshTime)
                    {
                        nLastRefreshTime = nWeekData;
                    }
                    break;
                }
            case ERefreshType.WeeklyAtFive://每周一五点刷新
                {
                    // Shifting back five hours makes Monday before 05:00 count toward the previous
                    // week.
                    int nWeekData = CalcWeekData(dateTime.AddHours(-5));
                    if (nWeekData != nLastRefreshTime)
                    {
                        nLastRefreshTime = nWeekData;
                    }
                    break;
                }
            // The key names the next refresh slot. Before 12:00 it is today*100+12, from 12:00 to
            // 17:59 it is today*100+18, and from 18:00 it is tomorrow*100+12.
            case ERefreshType.Hour_12_18://12 18点
                {
                    int nBaseData = dateTime.Year % 100 * 10000 + dateTime.Month * 100 + dateTime.Day;
                    int nTimeData = 0;
                    if (dateTime.Hour >= 18)
                    {
                        DateTime nMaxData = dateTime.AddDays(1);
                        nBaseData = nMaxData.Year % 100 * 10000 + nMaxData.Month * 100 + nMaxData.Day;
                        nTimeData = nBaseData * 100 + 12;
                    }

                    else if (dateTime.Hour >= 12)
                        nTimeData = nBaseData * 100 + 18;
                    else
                        nTimeData = nBaseData * 100 + 12;

                    if (nLastRefreshTime != nTimeData)
                    {
                        nLastRefreshTime = nTimeData;
                    }
                    break;
                }
			case ERefreshType.DailyAtFive:
				{
					// Shifting back five hours makes times before 05:00 belong to the previous
					// day.
					DateTime dataTime = dateTime.AddHours(-5);
					int nTimeData = dataTime.Year % 100 * 10000 + dataTime.Month * 100 + dataTime.Day;
					if (nTimeData != nLastRefreshTime)
					{
						nLastRefreshTime = nTimeData;
					}
				}
				break;
		}
        return nLastRefreshTime;
    }

    //计算周（利用天）去掉小时数
    private static int CalcWeekData(DateTime dateTime)
    {
        // The reference day is a Monday, so week numbers change at Monday 00:00. TotalDays is
        // truncated, so 13 days 20 hours after it gives week 1.
        int ndays = (int)(dateTime - new DateTime(1980, 1, 7)).TotalDays;
        return ndays / 7;
    }

    public static Int32 GetDaliyNowTime()
    {
		DateTime nDatatime = ServerTimeHelper.GetCurDateTime();
		// Uses a four-digit year, so this key does not match the two-digit Daily key from
		// CheckRefreshTime.
		Int32 nTodaytime = nDatatime.Year * 10000 + nDatatime.Month * 100 + nDatatime.Day;
		return nTodaytime;
    }

    public bool IsTrigger_BeginTime(ETimeType eType, int nBeginTime)
    {
        bool result = false;
        DateTime dateTime = ServerTimeHelper.GetCurDateTime();
        switch (eType)
        {
           case ETimeType.EEveryDay:
           case ETimeType.ETxtTips:
            {
                // Compares HHMM, so 14:30 becomes 1430, and the bound is inclusive.
                if ((dateTime.Hour * 100) + dateTime.Minute >= nBeginTime)
                {
                    result = true;
                }
                break;
            }
            case ETimeType.EEveryWeek:
            {
                // Sunday becomes 7, so Monday to Sunday map to 1 to 7; Sunday 20:15 gives 72015.
                int nNow = (dateTime.DayOfWeek == 0 ? (int)DayOfWeek.Sunday + 7 : (int)dateTime.DayOfWeek) * 10000  + dateTime.Hour * 100 + dateTime.Minute;
                if (nNow >= nBeginTime)
                {
                    result = true;
                }
                break;
            }
            case ETimeType.EFixedTime:
            {
                // Month*1000000 + day*10000 + HHMM, so December 3rd at 09:05 gives 12030905; the
                // year is ignored.
                int nNow = dateTime.Month * 1000000 + dateTime.Day * 10000 + dateTime.Hour * 100 + dateTime.Minute;
                if (nNow >= nBeginTime)
                {
                    result = true;
                }
                break;
            }
            case ETimeType.EDayOfWeek:
            {
                // Compares only the leading weekday digit, using raw DayOfWeek where Sunday is 0,
                // unlike the weekly keys that map Sunday to 7.
                if((int)dateTime.DayOfWeek == nBeginTime / 10000)
                {
                    result = true;
                }
                break;
            }
            case ETimeType.ESeverOpenedDay:
            {
                DateTime date = GameManager.gameManager.ServerCfg.ServerOpenDate;
                
                if(date.Year == dateTime.Year)
                {
                    // nBeginTime is read as day number*10000 + HHMM, so 20830 means open date + 1
                    // day, then 8 hours and 30 minutes added to the open date's own time of day.
                    DateTime openTime = date.AddDays(nBeginTime / 10000 - 1).AddHours((nBeginTime / 100) % 100).AddMinutes(nBeginTime % 100);
                    int nOpenTime = openTime.Month * 1000000 + openTime.Day * 10000 + openTime.Hour * 100 + openTime.Minute;
                    int nNow = dateTime.Month * 1000000 + dateTime.Day * 10000 + dateTime.Hour * 100 + dateTime.Minute;

                    // Dividing by 10000 leaves MMDD, so the trigger only fires on that calendar
                    // day, at or after the minute, and only in the server's opening year.
                    if (nOpenTime / 10000 == nNow / 10000 && nNow >= nOpenTime)
                    {
                        result = true;
                    }
                }
                break;
            }
        }
        return result;
    }

    public bool IsTrigger_EndTime(ETimeType eType, int nEndTime)
    {
        bool result = false;
        DateTime dateTime = ServerTimeHelper.GetCurDateTime();
        switch (eType)
        {
            case ETimeType.EEveryDay:
            case ETimeType.ETxtTips:
            {
                // The daily end bound is inclusive, while the weekly, fixed and server-open cases
                // below use a strict less-than.
                if ((dateTime.Hour * 100) + dateTime.Minute <= nEndTime)
                {
                    result = true;
                }
                break;
            }
            case ETimeType.EEveryWeek:
            {
                int nNow = (dateTime.DayOfWeek == 0 ? (int)DayOfWeek.Sunday + 7 : (int)dateTime.DayOfWeek) * 10000  + dateTime.Hour * 100 + dateTime.Minute;
                // Types with no case here, including EDayOfWeek, return false.
                if (nNow < nEndTime)
                {
                    result = true;
                }
                break;
            }
            case ETimeType.EFixedTime:
            {
                int nNow = dateTime.Month * 1000000 + dateTime.Day * 10000 + dateTime.Hour * 100 + dateTime.Minute;
                if (nNow < nEndTime)
                {
                    result = true;
                }
                break;
            }
            case ETimeType.ESeverOpenedDay:
            {
                DateTime date = GameManager.gameManager.ServerCfg.ServerOpenDate;

                if(date.Year == dateTime.Year)
                {
                    DateTime openTime = date.AddDays(nEndTime / 10000 - 1).AddHours((nEndTime / 100) % 100).AddMinutes(nEndTime % 100);
                    int nOpenTime = openTime.Month * 1000000 + openTime.Day * 10000 + openTime.Hour * 100 + openTime.Minute;
                    int nNow = dateTime.Month * 1000000 + dateTime.Day * 10000 + dateTime.Hour * 100 + dateTime.Minute;

                    if (nOpenTime / 10000 == nNow / 10000 && nNow < nOpenTime)
                    {
                        result = true;
                    }
                }
                break;
            }
        }
        return result;
    }

	public static bool IsInOpenTime(ETriggerType eType, int nStartTime, int nEndTime)
	{
		bool bRes = false;

		DateTime dateTime = ServerTimeHelper.GetCurDateTime();
		switch (eType)
		{
			case ETriggerType.EEveryDay:
				{
					int nNow = (dateTime.Hour * 100) + dateTime.Minute;
					// Both ends are inclusive for daily windows; the weekly and fixed windows
					// exclude the end.
					if (nNow >= nStartTime && nNow <= nEndTime)
					{
						bRes = true;
					}
				}
				break;
			case ETriggerType.EEveryWeek:
				{
					int nNow = (dateTime.DayOfWeek == 0 ? (int)DayOfWeek.Sunday + 7 : (int)dateTime.DayOfWeek) * 10000 + dateTime.Hour * 100 + dateTime.Minute;
					if (nNow >= nStartTime && nNow < nEndTime)
					{
						bRes = true;
					}
				}
				break;
			case ETriggerType.EFixedTime:
				{
					int nNow = dateTime.Month * 1000000 + dateTime.Day * 10000 + dateTime.Hour * 100 + dateTime.Minute;
					if (nNow >= nStartTime && nNow < nEndTime)
					{
						bRes = true;
					}
				}
				break;
            // Any other trigger type is treated as always open.
            default:
				{
					bRes = true;
				}
				break;
		}
		return bRes;
	}

    public static bool IsTrigger(ETriggerType eType, int nTriggerTime)
    {
        bool result = false;
        DateTime dateTime = ServerTimeHelper.GetCurDateTime();
        switch (eType)
        {
            case ETriggerType.EEveryDay:
            {
                // Matches only the exact minute, so the check must run within that minute to see
                // the trigger; other types return false.
                if ((dateTime.Hour * 100) + dateTime.Minute == nTriggerTime)
                {
                    result = true;
                }
                break;
            }
        }
        return result;
    }

    //活动传来的都是协调世界的时间
    public static DateTime GetCurServerDateTime()
    {
        // Multiplies CurServerTime by 10000, so each unit becomes one millisecond of DateTime
        // ticks counted from DateTime's zero point.
        return new DateTime(ServerTimeHelper.CurServerTime * 10000L);
    }

    // 活动专用
    public static bool IsTrigger_LimitActivity(int nNowTime, int nTriggerTime)
    {
        if (nNowTime == nTriggerTime)
            return true;
        return false;
    }


    //将11位时间转成 年月日时 类型
    public static DateTime SetTimeLongToDateTime(long nTime)
    {
        // Reads the value as year, then two digits each for month, day, hour and minute, with
        // seconds set to 0; invalid fields throw ArgumentOutOfRangeException.
        return new DateTime((int)(nTime / 100000000), (int)((nTime / 1000000) % 100), (int)((nTime / 10000) % 100), (int)((nTime / 100) % 100), (int)(nTime % 100), 0);
    }

    // 获取本周三
    public static int GetShenYuRefreshTime()
    {
        DateTime dateTime = ServerTimeHelper.GetCurDateTime().AddHours(-5);
        // With Monday to Sunday mapped to 1 to 7, subtracting 3 and wrapping negatives gives the
        // days back to Wednesday. Tuesday gives -1, which wraps to 6, and Wednesday before 05:00
        // counts as Tuesday, so it goes back to the prior Wednesday.
        int offDay = (dateTime.DayOfWeek == 0 ? (int)DayOfWeek.Sunday + 7 : (int)dateTime.DayOfWeek) - 3;
        if (offDay < 0)
        {
            offDay += 7;
        }
        dateTime = dateTime.AddDays(-offDay);
        return dateTime.Year * 10000 + dateTime.Month * 100 + dateTime.Day;
    }

    public static DateTime GetTime(int time)
    {
        try
        {
            // Digits run as month, day, two-digit year after 2000, hour, minute. Invalid fields
            // throw, and the catch then returns the local machine clock rather than server time.
            DateTime dt = new DateTime(2000 + (time / 10000) % 100, (time / 100000000), (time / 1000000) % 100, (time / 100) % 100, time % 100, 0);
            return dt;
        }
        catch (Exception)
        {
            return DateTime.Now;
        }      
    }

    public static bool IsAfterDays(DateTime date, int days)
    {
        // True once server time reaches date plus days; a negative days value moves the threshold
        // earlier.
        return ServerTimeHelper.GetCurDateTime() >= date.AddDays(days);
    }

}
}
