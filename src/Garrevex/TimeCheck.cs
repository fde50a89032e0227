/*
 * Turns the local clock into packed decimal time keys and tests them against configured trigger
 * windows, refresh periods and activity spans. Keys pack fields by powers of ten: HHmm for daily,
 * dHHmm with Monday as 1 and Sunday as 7 for weekly, MMddHHmm or yyyyMMddHHmm for fixed times, and
 * yyMMdd-style keys for refresh periods. Most checks read DateTime.Now directly, so results follow
 * the machine's local time. Parsing helpers turn packed values back into DateTime. Several refresh
 * helpers shift the clock back before building a key, so a period rolls over at 05:00 instead of
 * midnight.
 */
using System;
using System.Globalization;

namespace Garrevex
{
    public class TimeCheck
    {
        /// <summary>
        /// 这里需判断当前时间是否已经超过结束时间
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="nTriggerTime"></param>
        /// <param name="nTriggerEndTime"></param>
        /// <returns></returns>
        public static bool IsTriggerLimitActivity(ETriggerType eType, long nTriggerTime, long nTriggerEndTime)
        {
            // Window test with an inclusive start and an exclusive end on the key for eType.
            // Example: a daily window of 900 to 1130 matches at 11:29 (key 1129) but not at 11:30.
            // Keys are compared as plain numbers, so a daily window whose end is below its start
            // never matches.
            bool bTrigger = false;
            if (eType == ETriggerType.EEveryDay)
            {
                if (DateTime.Now.Hour * 100 + DateTime.Now.Minute >= nTriggerTime)
                {
                    if (DateTime.Now.Hour * 100 + DateTime.Now.Minute < nTriggerEndTime)
                    {
                        bTrigger = true;
                    }
                }
            }
            else if (eType == ETriggerType.EEveryWeek)
            {
                // DayOfWeek counts Sunday as 0; remapping it to 7 makes weekly keys run from
                // Monday 1xxxx to Sunday 7xxxx, so Wednesday 09:05 is 30905.
                int nWeek = (int)DateTime.Now.DayOfWeek == 0 ? 7 : (int)DateTime.Now.DayOfWeek;
                if (nWeek * 10000 + DateTime.Now.Hour * 100 + DateTime.Now.Minute >= nTriggerTime)
                {
                    if (nWeek * 10000 + DateTime.Now.Hour * 100 + DateTime.Now.Minute < nTriggerEndTime)
                    {
                        bTrigger = true;
                    }
                }
            }
            else if (eType == ETriggerType.EFixedTime || eType == ETriggerType.EServerOpenTime)
            {
                // EServerOpenTime is compared exactly like EFixedTime. The L suffix on the year
                // term makes the whole yyyyMMddHHmm sum a long, which it needs because the value
                // exceeds int.
                if (DateTime.Now.Year * 100000000L + DateTime.Now.Month * 1000000 + DateTime.Now.Day * 10000 + DateTime.Now.Hour * 100 + DateTime.Now.Minute >= nTriggerTime)
                {
                    if (DateTime.Now.Year * 100000000L + DateTime.Now.Month * 1000000 + DateTime.Now.Day * 10000 + DateTime.Now.Hour * 100 + DateTime.Now.Minute < nTriggerEndTime)
                    {
                        bTrigger = true;
                    }
                }
            }
            else if (eType == ETriggerType.EIntervalMinutes)
            {
                // nTriggerTime is the interval in minutes, and zero is skipped so there is no
                // modulo by zero. Minutes count from midnight, so an interval of 15 matches at
                // 00:00, 00:15, 10:30 (630 % 15 == 0) and so on, restarting each day. With 25, the
                // last match is at 23:45 (1425), followed by 00:00.
                if (nTriggerTime != 0)
                {
                    int allMin = DateTime.Now.Hour * 60 + DateTime.Now.Minute;
                    long span = allMin % nTriggerTime;

                    //一个周期内（一天），保证按指定时间间隔触发
                    if (span == 0)
                    {
                        bTrigger = true;
                    }
                }
            }
            else
            {
                bTrigger = false;
            }

            return bTrigger;
        }

        /// <summary>
        /// 对齐当前时间（比如0分、15分、30分）
        /// </summary>
        public static bool IsTrigger(ETriggerType eType, long nTriggerTime)
        {
            bool bTrigger = false;
            // Exact match on the current minute, so a caller sees true only if it checks during
            // that minute. EFixedTimeByDay matches the whole yyyyMMdd day. EFixedTimeByMin uses
            // MMddHHmm with no year, so it matches once every year.
            if (eType == ETriggerType.EEveryDay)
            {
                if (DateTime.Now.Hour * 100 + DateTime.Now.Minute == nTriggerTime)
                {
                    bTrigger = true;
                }
            }
            else if (eType == ETriggerType.EEveryWeek)
            {
                int nWeek = (int)DateTime.Now.DayOfWeek == 0 ? 7 : (int)DateTime.Now.DayOfWeek;
                if (nWeek * 10000 + DateTime.Now.Hour * 100 + DateTime.Now.Minute == nTriggerTime)
                {
                    bTrigger = true;
                }
            }
            else if (eType == ETriggerType.EFixedTimeByDay)
            {
                int iDate = DateTime.Now.Year * 10000 + DateTime.Now.Month * 100 + DateTime.Now.Day;
                if (iDate == nTriggerTime)
                {
                    bTrigger = true;
                }
            }
            else if (eType == ETriggerType.EFixedTimeByMin)
            {
                if (DateTime.Now.Month * 1000000 + DateTime.Now.Day * 10000 + DateTime.Now.Hour * 100 + DateTime.Now.Minute == nTriggerTime)
                {
                    bTrigger = true;
                }
            }
            else if (eType == ETriggerType.EFixedTime || eType == ETriggerType.EServerOpenTime)
            {
                if (DateTime.Now.Year * 100000000L + DateTime.Now.Month * 1000000 + DateTime.Now.Day * 10000 + DateTime.Now.Hour * 100 + DateTime.Now.Minute == nTriggerTime)
                {
                    bTrigger = true;
                }
            }
            else if (eType == ETriggerType.EIntervalMinutes)
            {
                if (nTriggerTime != 0)
                {
                    int allMin = DateTime.Now.Hour * 60 + DateTime.Now.Minute;
                    long span = allMin % nTriggerTime;

                    //一个周期内（一天），保证按指定时间间隔触发
                    if (span == 0)
                    {
                        bTrigger = true;
                    }
                }
            }
            else
            {
                bTrigger = false;
            }

            return bTrigger;
        }

        public static bool IsTriggerMyTime(ETriggerType eType, long nTriggerTime, DateTime dtTime)
        {
            bool bTrigger = false;
            // True while dtTime is at or before the yyyyMMddHHmm moment in nTriggerTime; every
            // other type gives false.
            if (eType == ETriggerType.EFixedTime || eType == ETriggerType.EServerOpenTime)
            {
                if (dtTime.Year * 100000000L + dtTime.Month * 1000000 + dtTime.Day * 10000 + dtTime.Hour * 100 + dtTime.Minute <= nTriggerTime)
                {
                    bTrigger = true;
                }
            }
            else
            {
                bTrigger = false;
            }

            return bTrigger;
        }

        /// <summary>
        /// 检查刷新时间
        /// </summary>
        /// <param name="nLastRefreshTime">上一个刷新时间戳</param>
        /// <param name="eType">刷新类型</param>
        /// <returns>返回最终的刷新时间戳</returns>
        public static int CheckRefreshTime(int nLastRefreshTime, ERefreshType eType)
        {
            // Returns the key of the period that contains now; the caller compares it with its
            // stored key, and a changed key means a refresh is due. Most branches just replace the
            // old key, while an unknown eType returns the input unchanged.
            switch (eType)
            {
                case ERefreshType.Daily:
                    // Key yyMMdd; taking the year modulo 100 keeps the value at six digits.
                    int iDate = (DateTime.Now.Year % 100) * 10000 + DateTime.Now.Month * 100 + DateTime.Now.Day;
                    if (iDate != nLastRefreshTime)
                    {
                        nLastRefreshTime = iDate;
                    }
                    break;
                case ERefreshType.DailyAtFive:
                    DateTime time1 = DateTime.Now;
                    // Shifting the clock back 5 hours makes the day change at 05:00, so at 04:30
                    // the key is still the previous day's.
                    time1 = time1.AddHours(-5);
                    int iDateAtFive = (time1.Year % 100) * 10000 + time1.Month * 100 + time1.Day;
                    if (iDateAtFive != nLastRefreshTime)
                    {
                        nLastRefreshTime = iDateAtFive;
                    }
                    break;
                case ERefreshType.Weekly:
                    int nCurWeek = CalcWeekData(DateTime.Now);
                    if (nCurWeek != nLastRefreshTime)
                    {
                        nLastRefreshTime = nCurWeek;
                    }
                    break;
                case ERefreshType.WeeklyAtFive:
                    // The same 5-hour shift makes the week index roll over at Monday 05:00 instead
                    // of midnight.
                    int nCurWeekAtFive = CalcWeekData(DateTime.Now.AddHours(-5));
                    if (nCurWeekAtFive != nLastRefreshTime)
                    {
                        nLastRefreshTime = nCurWeekAtFive;
                    }
                    break;
                // The key is the date times 100 plus the next refresh hour, so it changes at
                // 08:00, 12:00 and 18:00. Example: at 10:00 the key ends in 12. At 19:00 it is
                // tomorrow's date followed by 08, and at 02:00 the next morning it is the same
                // value, so 18:00 to 08:00 forms one period.
                case ERefreshType.Hour_12_18:
                    int refreshTime = (DateTime.Now.Year % 100) * 10000 + DateTime.Now.Month * 100 + DateTime.Now.Day;
                    if (DateTime.Now.Hour >= 18)
                    {
                        DateTime tomorowTimer = DateTime.Now.AddDays(1);
                        refreshTime = (tomorowTimer.Year % 100) * 10000 + tomorowTimer.Month * 100 + tomorowTimer.Day;
                        refreshTime = refreshTime * 100 + 8;
                    }
                    else if (DateTime.Now.Hour < 8)
                    {
                        refreshTime = refreshTime * 100 + 8;
                    }

                    else if (DateTime.Now.Hour >= 12)
                    {
                        refreshTime = refreshTime * 100 + 18;
                    }
                    else
                    {
                        refreshTime = refreshTime * 100 + 12;
                    }

                    if (nLastRefreshTime != refreshTime)
                    {
                        nLastRefreshTime = refreshTime;
                    }

                    break;
                // Month key yyMM, shifted back 5 hours so the month turns over at 05:00 on the
                // first day.
                case ERefreshType.Month:
                    DateTime time2 = DateTime.Now;
                    time2 = time2.AddHours(-5);
                    int iMonth = (time2.Year % 100) * 100 + time2.Month;
                    if (iMonth != nLastRefreshTime)
                    {
                        nLastRefreshTime = iMonth;
                    }
                    break;
                case ERefreshType.WeeklyAtTuesday:
                    // Shifting back a whole day moves the weekly rollover from Monday 00:00 to
                    // Tuesday 00:00.
                    int nWeeklyCurWeek = CalcWeekData(DateTime.Now.AddHours(-24));
                    if (nWeeklyCurWeek != nLastRefreshTime)
                    {
                        nLastRefreshTime = nWeeklyCurWeek;
                    }
                    break;
                case ERefreshType.DayPeriod:
                    // Unlike the other branches, this one only raises the key, so a stored key
                    // later than today is kept.
                    int iDayPeriod = (DateTime.Now.Year % 100) * 10000 + DateTime.Now.Month * 100 + DateTime.Now.Day;
                    if (iDayPeriod > nLastRefreshTime)
                    {
                        nLastRefreshTime = iDayPeriod;
                    }
                    break;
            }
            return nLastRefreshTime;
        }

        /// <summary>
        /// 以周为周期判断
        /// </summary>
        public static int CalcWeekData(DateTime dateTime)
        {
            // Counts whole weeks since a fixed Monday at midnight, so the index rises by one at
            // every Monday 00:00. The cast truncates TotalDays before the division: 13.9 days
            // gives 13 / 7 = 1.
            DateTime dtStartTime = new DateTime(1980, 1, 7, 0, 0, 0);
            int nData = (int)(dateTime - dtStartTime).TotalDays / 7;
            return nData;
        }

        /// <summary>
        /// 过了开始时间
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="nBeginTime"></param>
        /// <returns></returns>
        public static bool IsTrigger_BeginTime(ETriggerType eType, int nBeginTime, long nServerOpenTime = -1)
        {
            bool bT = false;
            // Start-only test on the same keys as IsTriggerLimitActivity, except that EFixedTime
            // here is MMddHHmm with no year.
            if (eType == ETriggerType.EEveryDay)
            {
                if (DateTime.Now.Hour * 100 + DateTime.Now.Minute >= nBeginTime)
                {
                    bT = true;
                }
            }
            else if (eType == ETriggerType.EEveryWeek)
            {
                int nWeek = (int)DateTime.Now.DayOfWeek == 0 ? 7 : (int)DateTime.Now.DayOfWeek;
                if (nWeek * 10000 + DateTime.Now.Hour * 100 + DateTime.Now.Minute >= nBeginTime)
                {
                    bT = true;
                }
            }
            else if (eType == ETriggerType.EFixedTime)
            {
                if (DateTime.Now.Month * 1000000 + DateTime.Now.Day * 10000 + DateTime.Now.Hour * 100 + DateTime.Now.Minute >= nBeginTime)
                {
                    bT = true;
                }
            }
            else if (eType == ETriggerType.ESeverOpenedDay)
            {
                // nServerOpenTime is yyyyMMddHHmm, and the default -1 gives year 0, so the check
                // stays false. nBeginTime holds a day number (1 is the opening day) above four
                // HHmm digits, which are added to the opening HHmm as plain numbers. Example:
                // opening at 10:00 with nBeginTime 20030 gives day two with target 1030. The
                // result is true on the day after opening from 10:30 until midnight and false on
                // every other day, because the MMdd parts must be equal.
                int nYear = (int)(nServerOpenTime / 100000000L);
                DateTime time = DateTime.Now;
                if (nYear > 0 && nYear <= time.Year)
                {
                    DateTime dtDay = GetDateTime(nServerOpenTime).Date.AddDays(nBeginTime / 10000 - 1);
                    int nEndTime = dtDay.Month * 1000000 + dtDay.Day * 10000 + (int)(nServerOpenTime % 10000) + nBeginTime % 10000;
                    int nNowTime = time.Month * 1000000 + time.Day * 10000 + time.Hour * 100 + time.Minute;
                    if (dtDay.Year == time.Year && nEndTime / 10000 == nNowTime / 10000 && nNowTime >= nEndTime)
                    {
                        bT = true;
                    }
                }
            }
            return bT;
        }

        /// <summary>
        /// 未过结束时间
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="nEndTime"></param>
        /// <returns></returns>
        public static bool IsTrigger_EndTime(ETriggerType eType, int nEndTime, long nServerOpenTime = -1)
        {
            bool bT = false;
            // Mirrors IsTrigger_BeginTime. The daily end is inclusive, while the weekly and fixed
            // ends are exclusive, so a daily end of 1200 still passes at 12:00.
            if (eType == ETriggerType.EEveryDay)
            {
                if (DateTime.Now.Hour * 100 + DateTime.Now.Minute <= nEndTime)
                {
                    bT = true;
                }
            }
            else if (eType == ETriggerType.EEveryWeek)
            {
                int nWeek = (int)DateTime.Now.DayOfWeek == 0 ? 7 : (int)DateTime.Now.DayOfWeek;
                if (nWeek * 10000 + DateTime.Now.Hour * 100 + DateTime.Now.Minute < nEndTime)
                {
                    bT = true;
                }
            }
            else if (eType == ETriggerType.EFixedTime)
            {
                if (DateTime.Now.Month * 1000000 + DateTime.Now.Day * 10000 + DateTime.Now.Hour * 100 + DateTime.Now.Minute < nEndTime)
                {
                    bT = true;
                }
            }
            else if (eType == ETriggerType.ESeverOpenedDay)
            {
                // Uses the same day-number packing as IsTrigger_BeginTime. It is true only on the
                // matching day, from midnight up to but not including the target minute.
                int nYear = (int)(nServerOpenTime / 100000000L);
                DateTime time = DateTime.Now;
                if (nYear > 0 && nYear <= time.Year)
                {
                    DateTime dtDay = GetDateTime(nServerOpenTime).Date.AddDays(nEndTime / 10000 - 1);
                    int nEnd = dtDay.Month * 1000000 + dtDay.Day * 10000 + (int)(nServerOpenTime % 10000) + nEndTime % 10000;
                    int nNowTime = time.Month * 1000000 + time.Day * 10000 + time.Hour * 100 + time.Minute;
                    if (dtDay.Year == time.Year && nEnd / 10000 == nNowTime / 10000 && nNowTime < nEnd)
                    {
                        bT = true;
                    }
                }
            }

            return bT;
        }

        public static bool IsInOpenTime(ETriggerType eType, int nStartTime, int nEndTime)
        {
            bool bInTime = false;
            // Types without a branch here count as always open. The daily range includes its end
            // minute; the weekly and MMddHHmm ranges exclude it.
            if (eType == ETriggerType.EEveryDay)
            {
                int iCurTime = DateTime.Now.Hour * 100 + DateTime.Now.Minute;
                if (iCurTime >= nStartTime && iCurTime <= nEndTime)
                {
                    bInTime = true;
                }
            }
            else if (eType == ETriggerType.EEveryWeek)
            {
                int nWeek = (int)DateTime.Now.DayOfWeek == 0 ? 7 : (int)DateTime.Now.DayOfWeek;
                int iCurTime = nWeek * 10000 + DateTime.Now.Hour * 100 + DateTime.Now.Minute;
                if (iCurTime >= nStartTime && iCurTime < nEndTime)
                {
                    bInTime = true;
                }
            }
            else if (eType == ETriggerType.EFixedTime)
            {
                int iCurTime = DateTime.Now.Month * 1000000 + DateTime.Now.Day * 10000 + DateTime.Now.Hour * 100 + DateTime.Now.Minute;
                if (iCurTime >= nStartTime && iCurTime < nEndTime)
                {
                    bInTime = true;
                }
            }
            else
            {
                bInTime = true;
            }

            return bInTime;
        }

        public static bool IsInOpenTimeByEndTime(ETriggerType eType, int durationMin, long nStartTime)
        {
            // Returns false early only when both values are non-positive. A zero duration alone
            // gives an empty window, which the strict comparisons below never match.
            if (durationMin <= 0 && nStartTime <= 0)
            {
                return false;
            }

            bool bInTime = false;
            // nStartTime is yyyyMMddHHmm, and both ends of the window are exclusive, so the exact
            // start instant does not count.
            DateTime dtStart = StartTimeForFixTrigerTypeByYerr(nStartTime);
            DateTime dtEnd = dtStart.AddMinutes(durationMin);
            if (eType == ETriggerType.EFixedTime || eType == ETriggerType.EServerOpenTime)
            {
                if (DateTime.Now > dtStart && DateTime.Now < dtEnd)
                {
                    bInTime = true;
                }
            }
            else
            {
                bInTime = false;
            }

            return bInTime;
        }

        public static bool IsInOpenTimeByEndTime(ETriggerType eType, int durationMin, DateTime endDateTime)
        {
            if (durationMin <= 0)
            {
                return false;
            }

            // The window is derived backward from its end. EFixedEndTime ignores the start and
            // stays open until endDateTime; any other type gives false.
            DateTime dtStart = endDateTime.AddMinutes(-durationMin);
            switch (eType)
            {
                case ETriggerType.EFixedTime:
                case ETriggerType.EServerOpenTime:
                    if (DateTime.Now > dtStart && DateTime.Now < endDateTime)
                    {
                        return true;
                    }
                    break;
                case ETriggerType.EFixedEndTime:
                    if (DateTime.Now < endDateTime)
                    {
                        return true;
                    }
                    break;
                default:
                    return false;
            }

            return false;
        }



        public static bool IsInOpenTimeByDurMin(ETriggerType eType, long nStartTime, int durationMin, int deferMin = 0)
        {
            bool bInTime = false;
            // deferMin moves the whole window later without shortening it. Example: start 10:00,
            // 30 minutes and defer 15 give 10:15 to 10:45, with both ends exclusive. A zero or
            // negative defer is ignored, and only EFixedTime is checked.
            DateTime dtStart = StartTimeForFixTrigerTypeByYerr(nStartTime);
            if (deferMin > 0)
            {
                dtStart = dtStart.AddMinutes(deferMin);
            }
            DateTime dtEnd = dtStart.AddMinutes(durationMin);
            if (eType == ETriggerType.EFixedTime)
            {
                if (DateTime.Now > dtStart && DateTime.Now < dtEnd)
                {
                    bInTime = true;
                }
            }
            else
            {
                bInTime = false;
            }

            return bInTime;
        }

        public static bool IsInSameTimeRange(ETriggerType eType, long lLastTime)
        {
            // lLastTime is read as milliseconds: 10000 ticks of 100 ns make one millisecond,
            // counted from DateTime's year-1 origin. Because the years must match first, a
            // calendar week split by the new year never matches.
            DateTime time = new DateTime(lLastTime * 10000);
            if (time.Year != DateTime.Now.Year)
            {
                return false;
            }

            switch (eType)
            {
                case ETriggerType.EEveryDay:
                    return time.DayOfYear == DateTime.Now.DayOfYear;
                case ETriggerType.EEveryWeek:
                    return WeekOfYear(time) == WeekOfYear(DateTime.Now);
                default:
                    return false;
            }
        }

        /// <summary>
        /// 获取当前时间是一年的第几周，从星期一算
        /// </summary>
        public static int WeekOfYear(DateTime dateTime)
        {
            GregorianCalendar gc = new GregorianCalendar();
            // FirstDay rule: week 1 starts on 1 January whatever weekday that is, and each later
            // week starts on a Monday, so the first and last weeks of a year can be short.
            int weekOfYear = gc.GetWeekOfYear(dateTime, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
            return weekOfYear;
        }

        public static DateTime StartTimeForFixTrigerTypeByYerr(long nTime)
        {
            // Splits yyyyMMddHHmm by powers of ten; a field out of range makes the DateTime
            // constructor throw ArgumentOutOfRangeException.
            int nYear = (int)(nTime / 100000000L);
            int nMonth = (int)(nTime / 1000000L % 100);
            int nDay = (int)(nTime / 10000 % 100);
            int nHour = (int)(nTime / 100 % 100);
            int nMin = (int)(nTime % 100);
            try
            {
                DateTime time = new DateTime(nYear, nMonth, nDay, nHour, nMin, 0);
                return time;
            }
            catch (Exception)
            {
                DateTime fool = new DateTime(nYear, nMonth, nDay, nHour, nMin, 0);
                return fool;
            }
        }

        public static DateTime GetDateTime(long nTime)
        {
            // Uses the same field split as StartTimeForFixTrigerTypeByYerr with no catch, so an
            // invalid packed value throws to the caller, including through the ESeverOpenedDay
            // checks.
            int nYear = (int)(nTime / 100000000L);
            int nMonth = (int)(nTime / 1000000L % 100);
            int nDay = (int)(nTime / 10000 % 100);
            int nHour = (int)(nTime / 100 % 100);
            int nMin = (int)(nTime % 100);

            DateTime time = new DateTime(nYear, nMonth, nDay, nHour, nMin, 0);
            return time;
        }

        /// <summary>
        /// 临时方法 转换类活动的开始时间
        /// 后端数据结构不是很好 这里要兼容这样处理
        /// </summary>
        public static DateTime StartTimeForFixTrigerType(int nTime, long durationMin, long nEndTime = -1)
        {
            try
            {
                // When an end time is given, the start is found by stepping back from that end by
                // amounts split out of durationMin. A negative duration or any invalid result
                // falls back to now.
                if (nEndTime != -1)
                {
                    if (durationMin < 0)
                    {
                        return DateTime.Now;
                    }
                    int day = (int)(durationMin / 43200);
                    int hour = (int)(durationMin % 43200) / 1440;
                    int min = (int)(durationMin % 43200) % 1440 / 60;
                    int sec = (int)(durationMin % 43200) % 1440 % 60;
                    DateTime endDataTme = TimeCheck.StartTimeForFixTrigerTypeByYerr(nEndTime);
                    DateTime dataTime1 = endDataTme.AddMonths(-day);
                    dataTime1 = dataTime1.AddDays(-hour);
                    dataTime1 = dataTime1.AddHours(-min);
                    dataTime1 = dataTime1.AddMinutes(-sec);
                    return new DateTime(dataTime1.Year, dataTime1.Month, dataTime1.Day, dataTime1.Hour, dataTime1.Minute,
                        0);
                }

                // Without an end time, nTime is MMddHHmm placed in the current year, and an
                // invalid date such as day 0 falls back to now.
                int nYear = DateTime.Now.Year;
                int nMonth = nTime / 1000000;
                int nDay = nTime / 10000 % 100;
                int nHour = nTime / 100 % 100;
                int nMin = nTime % 100;
                DateTime time = new DateTime(nYear, nMonth, nDay, nHour, nMin, 0);
                return time;
            }
            catch
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// 临时方法 转换类活动的开始时间
        /// 后端数据结构不是很好 这里要兼容这样处理
        /// </summary>
        public static DateTime StartTimeForFixTrigerType(int nTime)
        {
            try
            {
                // Same MMddHHmm parse as the other overload; the catch turns an invalid date into
                // the current time instead of an exception.
                int nYear = DateTime.Now.Year;
                int nMonth = nTime / 1000000;
                int nDay = nTime / 10000 % 100;
                int nHour = nTime / 100 % 100;
                int nMin = nTime % 100;
                DateTime time = new DateTime(nYear, nMonth, nDay, nHour, nMin, 0);
                return time;
            }
            catch
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// 获取神域角色起始刷新时间,
        /// </summary>
        public static int GetShenYuUserRefreshTime(bool isTimeCheck)
        {
            DateTime date;
            // Shifting back 5 hours makes the day roll at 05:00. Passing false evaluates one day
            // later, which changes the key only when the shifted day is a Tuesday, because
            // tomorrow is then the Wednesday that starts a new period.
            if (isTimeCheck)
            {
                DateTime time = DateTime.Now;
                date = time.AddHours(-5);
            }
            else
            {
                DateTime time = DateTime.Now;
                time = time.AddDays(1);
                date = time.AddHours(-5);
            }

            return GetShenYuRefreshTime(date);
        }

        /// <summary>
        /// 获取神域全服起始刷新时间,
        /// </summary>
        public static int GetShenYuServerRefreshTime(bool isTimeCheck)
        {
            DateTime date;
            // The extra minute makes the rollover happen at 04:59, one minute earlier than in the
            // per-user version.
            if (isTimeCheck)
            {
                DateTime time = DateTime.Now;
                time = time.AddHours(-5);
                date = time.AddMinutes(1);
            }
            else
            {
                DateTime time = DateTime.Now;
                time = time.AddDays(1);
                date = time.AddHours(-5);
            }

            return GetShenYuRefreshTime(date);
        }

        public static int GetShenYuRefreshTime(DateTime date)
        {
            // Maps Monday to Sunday onto 1 to 7 and subtracts 3, so Wednesday gives 0, and adding
            // 7 to negatives yields the days since the last Wednesday. Example: Monday gives -2,
            // then 5, so the date moves back 5 days to the previous Wednesday. The result is a
            // yyyyMMdd key with the full year.
            int nWeek = ((int)date.DayOfWeek == 0 ? 7 : (int)date.DayOfWeek) - 3;
            if (nWeek < 0)
            {
                nWeek = nWeek + 7;
            }
            date = date.AddDays(-nWeek);
            return date.Year * 10000 + date.Month * 100 + date.Day;
        }

        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static int GetTimeValue(DateTime time)
        {
            // Packs the time as MMddyyHHmm. The largest value, month 12, day 31, yy 99 and 23:59,
            // is 1231992359, which still fits in an int.
            return time.Month * 100000000 + time.Day * 1000000 + (time.Year % 100) * 10000 + time.Hour * 100 + time.Minute;
        }

        public static DateTime GetTime(int time)
        {
            try
            {
                // Reverses GetTimeValue, reading the two year digits as 20yy; an invalid field
                // returns now instead of throwing.
                int nYear = 2000 + time / 10000 % 100;
                int nMonth = time / 100000000;
                int nDay = time / 1000000 % 100;
                int nHour = time / 100 % 100;
                int nMin = time % 100;
                DateTime houseTime = new DateTime(nYear, nMonth, nDay, nHour, nMin, 0);
                return houseTime;
            }
            catch (Exception)
            {
                DateTime time1 = DateTime.Now;
                return time1;
            }
        }

        /// <summary>
        /// 当前时间是否在date的days天后
        /// </summary>
        /// <param name="date"></param>
        /// <param name="days"></param>
        /// <returns></returns>
        public static bool IsAfterDays(DateTime date, int days)
        {
            bool isOpen = false;
            // A zero or negative days counts as already reached; otherwise the check passes from
            // the moment exactly days after date onward.
            if (days > 0)
            {
                date = date.AddDays(days);
                if (DateTime.Now >= date)
                {
                    isOpen = true;
                }
            }
            else
            {
                isOpen = true;
            }

            return isOpen;
        }

        public static int GetAfterDaysTime(int time, int days)
        {
            DateTime houseTime;
            try
            {
                // The input is read as a year above four MMdd digits, while the result is yyMMdd
                // with two year digits. An invalid input date counts days from now instead.
                houseTime = new DateTime(time / 10000, time / 100 % 100, time % 100).AddDays(days);
            }
            catch (Exception)
            {
                houseTime = DateTime.Now.AddDays(days);
            }

            return houseTime.Year % 100 * 10000 + houseTime.Month * 100 + houseTime.Day;
        }

        public static int GetDayIndex(DateTime date)
        {
            // Example: day 45 of a year gives year*1000 + 45. Keys sort by date but jump between
            // years, so a difference between two keys is a day count only within one year.
            return date.Year * 1000 + date.DayOfYear;
        }

        public static long GetTimeLongValue(DateTime time)
        {
            // Uses the same yyyyMMddHHmm layout that StartTimeForFixTrigerTypeByYerr and
            // GetDateTime parse back.
            return time.Year * 100000000L + time.Month * 1000000 + time.Day * 10000 + time.Hour * 100 + time.Minute;
        }

        public static bool IsSameDay(DateTime time1, DateTime time2)
        {
            // Compares calendar fields only; the Kind of either value plays no part.
            return time1.Year == time2.Year && time1.DayOfYear == time2.DayOfYear;
        }
    }
}
