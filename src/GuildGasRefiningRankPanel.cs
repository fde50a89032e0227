/*
 * Shows a guild ranking and a countdown to the end of an activity. Init sorts a copy of the guild
 * point list, fills up to ten grid rows, and writes the player's own guild rank and score. It then
 * turns today's end time from activity row 31 into a deadline measured on Time.time and stores it
 * in m_fResidueTime. The update timer created in Awake calls Update, which redraws the remaining
 * time through FormatTime until the deadline passes or isEnd is set. After that it calls TimeOut,
 * which shows a fixed dictionary string.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using System.Text;
using UnityEngine;

internal class GuildGasRefiningRankPanel : ComponentBase
{
    public override void Awake()
    {
        this.InitInspecter();
        base.CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void Update()
    {
        // Until Init sets a deadline, m_fResidueTime is 0, so this test fails and the panel goes
        // straight to TimeOut. Once isEnd is true, every later tick calls TimeOut again and never
        // FormatTime.
        if (Time.time < this.m_fResidueTime && !this.isEnd)
        {
            this.FormatTime();
            return;
        }
        this.TimeOut();
    }

    private void InitInspecter()
    {
        AttributeList attrList = this.GetAttrList();
        // Inspector slots are read by position: game object 0 is the row grid, game object 1 is
        // the empty-list marker, and labels 0 to 2 are rank, score and time.
        this.m_grid = attrList.m_lstGameObj[0].GetComponent<UICustomWrapContent>();
        this.m_noRank = attrList.m_lstGameObj[1];
        this.m_rank = attrList.m_lstLabel[0];
        this.m_score = attrList.m_lstLabel[1];
        this.m_TimeLimit = attrList.m_lstLabel[2];
    }

    public void Init(List<GuildTotalPointData> vList)
    {
        this.InitInspecter();
        // The list is sorted as a copy, so the caller's list keeps its order.
        List<GuildTotalPointData> list = new List<GuildTotalPointData>();
        list.AddRange(vList);
        // Higher TotalPoint comes first; on a tie the smaller RefchTime comes first. Entries equal
        // in both compare as equal.
        list.Sort(new Comparison<GuildTotalPointData>((a, b) => (a.TotalPoint > b.TotalPoint) ? -1 : ((a.TotalPoint == b.TotalPoint) ? ((a.RefchTime < b.RefchTime) ? -1 : ((a.RefchTime > b.RefchTime) ? 1 : 0)) : 1)));
        // The no-rank marker is visible only when the incoming list is empty.
        this.m_noRank.SetActive(list.Count == 0);
        int shownCount = 0;
        if (list.Count > 10)
        {
            shownCount = 10;
        }
        else
        {
            shownCount = list.Count;
        }
        GameObject gameObject = null;
        // Each shown entry reuses the grid child at the same index and reinitialises its item
        // component with the entry and its zero-based position. The grid must already hold at
        // least ten children, because both loops index children directly.
        for (int i = 0; i < shownCount; i++)
        {
            if (this.m_grid.transform.GetChild(i).gameObject)
            {
                gameObject = this.m_grid.transform.GetChild(i).gameObject;
                GuildGasRefiningRankItem guildGasRefiningRankItem = base.CheckAndAddComp<GuildGasRefiningRankItem>(gameObject, true, null);
                guildGasRefiningRankItem.InitItem(list[i], i);
            }
            if (!this.m_grid.transform.GetChild(i).gameObject.activeSelf)
            {
                this.m_grid.transform.GetChild(i).gameObject.SetActive(true);
            }
        }
        // Rows past the shown count, up to the tenth, are hidden. With 4 entries, children 4 to 9
        // are switched off.
        for (int j = shownCount; j < 10; j++)
        {
            if (this.m_grid.transform.GetChild(j).gameObject.activeSelf)
            {
                this.m_grid.transform.GetChild(j).gameObject.SetActive(false);
            }
        }
        bool hasOwnGuild = false;
        // The whole sorted list is scanned, not just the top ten. The player's guild can therefore
        // be found at position 12 and still get its score shown, with the rank replaced by
        // dictionary string 60000034. If the id matches more than once, the last match wins.
        for (int k = 0; k < list.Count; k++)
        {
            if (list[k].GuildId == GameManager.gameManager.PlayerDataPool.GuildId)
            {
                hasOwnGuild = true;
                if (k < 10)
                {
                    this.m_rank.text = (k + 1).ToString();
                }
                else
                {
                    this.m_rank.text = StrDictionary.GetClientDictionaryString(60000034, new object[0]);
                }
                this.m_score.text = list[k].TotalPoint.ToString();
            }
        }
        // No match leaves rank and score from an earlier Init in place, so both are reset here to
        // the dictionary string and "0".
        if (list.Count == 0 || !hasOwnGuild)
        {
            this.m_rank.text = StrDictionary.GetClientDictionaryString(60000034, new object[0]);
            this.m_score.text = "0";
        }
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        // Only the last four digits of the first end-time entry are kept and read as HHMM. A value
        // ending in 2130 gives hour 21 and minute 30 on today's server date.
        int endTimeHourMinute = DataInstance<Tab_ActivityBase>.Instance.GetDataById(31).EndTimeList[0] % 10000;
        DateTime dateTime = new DateTime(curDateTime.Year, curDateTime.Month, curDateTime.Day, endTimeHourMinute / 100, endTimeHourMinute % 100, 0, 0);
        // An end time already passed today stops the countdown at once, and no deadline is set.
        if (dateTime.Ticks < curDateTime.Ticks)
        {
            this.TimeOut();
            return;
        }
        this.isEnd = false;
        // The server-clock gap becomes a Time.time deadline. For example, 90 seconds left while
        // Time.time is 500 stores 590, and FormatTime later subtracts the current Time.time from
        // it.
        this.m_fResidueTime = (dateTime - curDateTime).TotalSeconds;
        this.m_fResidueTime += Time.time;
        this.FormatTime();
    }

    private void TimeOut()
    {
        this.isEnd = true;
        this.m_TimeLimit.text = StrDictionary.GetClientDictionaryString(60000035, new object[0]);
    }

    public void FormatTime()
    {
        // Three formats apply depending on the time left. Over 24 hours shows whole hours only,
        // over one hour shows hours and zero-padded minutes, and anything else shows MM:SS.
        double secondsLeft = this.m_fResidueTime - (double)Time.time;
        if (secondsLeft / 60.0 / 60.0 > 24.0)
        {
            // The cast applies before the divisions, so the result is truncated. For example,
            // 100000 seconds gives 27 and shows "27h".
            int hours = (int)secondsLeft / 60 / 60;
            StringBuilder stringBuilder = MyStrBuilder.Get();
            stringBuilder.Append(hours);
            stringBuilder.Append("h");
            string str = stringBuilder.ToString();
            MyStrBuilder.Recycle(stringBuilder);
            this.m_TimeLimit.text = str;
            return;
        }
        if (secondsLeft / 60.0 / 60.0 > 1.0)
        {
            // For example, 5400 seconds gives 90 total minutes, 1 hour and 30 minutes, which shows
            // "1h30m". A minute value of 5 is padded to "1h05m".
            int totalMinutes = (int)secondsLeft / 60;
            int hours = totalMinutes / 60;
            int minutesOfHour = totalMinutes % 60;
            StringBuilder stringBuilder2 = MyStrBuilder.Get();
            if (hours > 0)
            {
                stringBuilder2.Append(hours);
                stringBuilder2.Append("h");
                if (minutesOfHour < 10)
                {
                    stringBuilder2.Append("0");
                }
                stringBuilder2.Append(minutesOfHour);
                stringBuilder2.Append("m");
            }
            else
            {
                stringBuilder2.Append(minutesOfHour);
                stringBuilder2.Append("m");
            }
            string str2 = stringBuilder2.ToString();
            MyStrBuilder.Recycle(stringBuilder2);
            this.m_TimeLimit.text = str2;
            return;
        }
        // Exactly 3600 seconds fails the one-hour test above, so it lands here and shows "60:00".
        // 125 seconds shows "02:05".
        int wholeSeconds = (int)secondsLeft;
        int minutes = wholeSeconds / 60;
        int seconds = wholeSeconds % 60;
        StringBuilder stringBuilder3 = MyStrBuilder.Get();
        if (minutes < 10)
        {
            stringBuilder3.Append("0");
        }
        stringBuilder3.Append(minutes);
        stringBuilder3.Append(":");
        if (seconds < 10)
        {
            stringBuilder3.Append("0");
        }
        stringBuilder3.Append(seconds);
        string str3 = stringBuilder3.ToString();
        MyStrBuilder.Recycle(stringBuilder3);
        this.m_TimeLimit.text = str3;
    }

    private UICustomWrapContent m_grid;

    private UILabel m_rank;

    private UILabel m_score;

    private UILabel m_TimeLimit;

    private GameObject m_noRank;

    /// <summary>
    /// Deadline on the Time.time scale, in seconds, set by Init.
    /// </summary>
    private double m_fResidueTime;

    /// <summary>
    /// Set by TimeOut and cleared by Init when a future end time is found.
    /// </summary>
    private bool isEnd;
}
