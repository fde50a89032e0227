/*
 * Builds the rank-reward tab for the current season and shows a countdown to the season end. Init
 * filters the reward table by the season id from ZhanJiaData and caches both the result and that
 * id, so the table is rescanned only when the season changes. It then reuses or adds grid
 * children, one per reward row, and hides any extras. Awake binds the widgets before the first
 * Init and starts a one-second update timer. Update then refreshes the remaining-time label on
 * each tick.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class ZhanJiaCSReward : ComponentBase
{
    /// <summary>
    /// Starts at -1 so the first Init rebuilds the list, unless the current season id is also -1.
    /// </summary>
    private int m_CurrSeasonId = -1;
    private List<Tab_ShenWangZhanJiaCsReward> m_RewardList;

    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private UILabel m_TimeLabel;
    /// <summary>
    /// Seconds part of the last shown remaining time; the label is rewritten only when this
    /// changes.
    /// </summary>
    private int m_lastSecond = -1;

    //==========================================================================
    //基类方法
    //==========================================================================
    public override void Awake()
    {
        var att = GetAttrList();
        m_ScrollView = att.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = att.m_lstGameObj[1].GetComponent<UIGrid>();
        m_ItemPrefab = att.m_lstGameObj[2];
        m_TimeLabel = att.m_lstGameObj[3].GetComponent<UILabel>();

        Init();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        Init();
    }

    public override void Update()
    {
        UpdateEndTime();
    }

    private void Init()
    {
        if (GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId != m_CurrSeasonId)
        {
            m_RewardList = new List<Tab_ShenWangZhanJiaCsReward>();
            m_CurrSeasonId = GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId;
            var allData = DataInstance<Tab_ShenWangZhanJiaCsReward>.Instance.ListData;
            for (var i = 0; i < allData.Count; i++)
            {
                if (allData[i].SeasonId == m_CurrSeasonId)
                {
                    m_RewardList.Add(allData[i]);
                }
            }

            // Rewards are shown in ascending ID order.
            m_RewardList.Sort((left, right) => { return left.ID - right.ID; });
        }

        if (m_RewardList != null)
        {
            for (var i = 0; i < m_RewardList.Count; i++)
            {
                GameObject commonItem = null;
                // Existing grid children are reused by index, and new ones are cloned from the
                // item prefab only when the grid runs short. For example, 7 rewards with 5
                // children reuses 5 and adds 2.
                if (i < m_Grid.transform.childCount)
                {
                    commonItem = m_Grid.transform.GetChild(i).gameObject;
                }
                else
                {
                    commonItem = NGUITools.AddChild(m_Grid.gameObject, m_ItemPrefab, false);
                }

                CheckAndAddComp<ZhanJiaCSRewardItem>(commonItem).SetItem(m_RewardList[i]);
                commonItem.SetActive(true);
            }

            // Children beyond the reward count are hidden rather than destroyed, so a later season
            // with more rows can reuse them.
            if (m_Grid.transform.childCount > m_RewardList.Count)
            {
                for (var i = m_RewardList.Count; i < m_Grid.transform.childCount; i++)
                {
                    m_Grid.transform.GetChild(i).gameObject.SetActive(false);
                }
            }

            // Reposition runs after the active states change so hidden children leave no gaps; the
            // scroll view is then moved back to its start.
            m_Grid.Reposition();
            m_ScrollView.ResetPosition();
        }
    }

    private void UpdateEndTime()
    {
        var info = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId);
        if (info == null)
        {
            return;
        }

        var endTime = info.EndTime;
        // EndTime packs a date as digits: EndTime / 10000 is the year, (EndTime / 100) % 100 the
        // month and EndTime % 100 the day. The deadline is 23:59:59 on that day.
        var endDate = new DateTime(endTime / 10000, endTime / 100 % 100, endTime % 100, 23, 59, 59);
        var sDate = ServerTimeHelper.GetCurDateTime();
        if (endDate > sDate)
        {
            var mLeftTime = endDate - sDate;
            // Only the seconds component is compared, so the label is rebuilt whenever the seconds
            // value differs from the last tick.
            if (m_lastSecond != mLeftTime.Seconds)
            {
                var leftTime = MyStrBuilder.Get();
                // Precision shrinks as time runs out. With days left it shows days, hours and
                // minutes; under a day, hours, minutes and seconds; under an hour, minutes and
                // seconds; under a minute, seconds only. For example, 1 day 3 h 20 min 5 s appends
                // 1, 3 and 20 with their unit strings.
                if (mLeftTime.Days != 0)
                {
                    leftTime.Append(mLeftTime.Days);
                    leftTime.Append(Utils.Day);
                    leftTime.Append(mLeftTime.Hours);
                    leftTime.Append(Utils.Hour);
                    leftTime.Append(mLeftTime.Minutes);
                    leftTime.Append(Utils.Minute);
                }
                else if (mLeftTime.Hours != 0)
                {
                    leftTime.Append(mLeftTime.Hours);
                    leftTime.Append(Utils.Hour);
                    leftTime.Append(mLeftTime.Minutes);
                    leftTime.Append(Utils.Minute);
                    leftTime.Append(mLeftTime.Seconds);
                    leftTime.Append(Utils.Second);
                }
                else if (mLeftTime.Minutes != 0)
                {
                    leftTime.Append(mLeftTime.Minutes);
                    leftTime.Append(Utils.Minute);
                    leftTime.Append(mLeftTime.Seconds);
                    leftTime.Append(Utils.Second);
                }
                else
                {
                    leftTime.Append(mLeftTime.Seconds);
                    leftTime.Append(Utils.Second);
                }

                var time = leftTime.ToString();
                // The builder goes back to the pool after ToString, so it must not be touched
                // after this line.
                MyStrBuilder.Recycle(leftTime);
                m_lastSecond = mLeftTime.Seconds;
                m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1160021, time);
            }
        }
        else
        {
            // Once the end time has passed, a fixed dictionary string replaces the countdown on
            // every tick.
            m_TimeLabel.text = StrDictionary.GetClientDictionaryString(30007025);
        }
    }
}
