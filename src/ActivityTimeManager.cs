/*
 * Keeps server-sent start and end times for each activity id and answers questions about them.
 * AddActivityTimeDic turns the message's tick values into DateTime entries. The query methods look
 * up an id and compare it with ServerTimeHelper's current time. When the id is missing they return
 * a fixed fallback value.
 */
using Garrevex;
using System;
using System.Collections.Generic;

public class ActivityTimeManager
{
    public struct ActivityTimer
    {
        public int activityBaseID;
        public DateTime startTime;
        public DateTime endTime;
    }

    public Dictionary<int, ActivityTimer> ActivityTimeDic = new Dictionary<int, ActivityTimer>();
    //增加活动时间表
    public void AddActivityTimeDic(GC_ActivityTime vMsg)
    {
        ActivityTimer timer = new ActivityTimer();
        timer.activityBaseID = vMsg.ABId;
        // The DateTime(long) constructor reads the value as ticks of 100 nanoseconds since
        // 0001-01-01, so the message fields must use that unit.
        timer.startTime = new DateTime(vMsg.StartTime);
        timer.endTime = new DateTime(vMsg.EndTime);
        // Indexer assignment replaces an earlier entry for the same id instead of throwing on a
        // duplicate.
        ActivityTimeDic[vMsg.ActivityId] = timer;
    }
    /// <summary>
    ///  根据游戏组查询活动开关
    /// </summary>
    public bool GetOpenActivityByGroup(int _type)
    {
        if (ActivityTimeDic.TryGetValue(_type, out ActivityTimeManager.ActivityTimer timer))
        {
            DateTime curTime = ServerTimeHelper.GetCurDateTime();
            // The start time counts as open and the end time does not, so an activity is closed at
            // exactly endTime.
            if (curTime >= timer.startTime && curTime < timer.endTime)
            {
                return true;
            }
        }
        return false;
    }

    public DateTime GetActivityEndTimeByGroup(int _type)
    {
        if (ActivityTimeDic.TryGetValue(_type, out ActivityTimeManager.ActivityTimer timer))
        {
            return timer.endTime;
        }
        // An unknown id gives 1970-01-01.
        return new DateTime(1970, 1, 1); 
    }

    public TimeSpan GetActivityRemindTimeByGroup(int _type)
    {
        if (ActivityTimeDic.TryGetValue(_type, out ActivityTimeManager.ActivityTimer timer))
        {
            // This goes negative once the end time has passed. An unknown id gives a zero span.
            return timer.endTime - ServerTimeHelper.GetCurDateTime();
        }
        return new TimeSpan(0);
    }

    public int GetActivityABId(int _type)
    {
        if (ActivityTimeDic.TryGetValue(_type, out ActivityTimeManager.ActivityTimer timer))
        {
            return timer.activityBaseID;
        }
        //不存在的类型返回-1
        return -1; 
    }
}
