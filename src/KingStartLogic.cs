/*
 * Fills the start panel for the activity with id 46 from its Tab_ActivityBase row. Awake binds the
 * widgets from the attribute list and stores that row as PlayerDataPool.SelectActivityItem.
 * InitItem then reads the row back from the pool to fill the name, join requirement, time text,
 * introduction and reward slots. If the row is missing, InitItem shows whatever item the pool
 * already held, or returns early when that is null. The go-to button closes both activity panels
 * and starts auto-pathing to the activity's target NPC position.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class KingStartLogic : ComponentBase
{
    private UILabel m_ActivityName;
    private UILabel m_JoinLimit;
    private UILabel m_TimeLimit;
    private UILabel m_Introduce;
    private GameObject m_GiftItemObj;
    private UIScrollView m_GiftScrollView;
    private UIGrid m_GiftGrid;
    private GameObject itemRoot01;
    /// <summary>
    /// Its label, object and button slots are read by fixed index in InitAttr, so the list's order
    /// must match those indices.
    /// </summary>
    private AttributeList m_AttriList;

    /// <summary>
    /// Also read by MoBaiPanelLogic, which passes it to ActivityUtils.IsActivityTime.
    /// </summary>
    public const int KingActivityId = 46;

    /// <summary>
    /// Computed once in Awake and handed to every reward slot's ChangeItem call.
    /// </summary>
    int m_BitNum;

    /// <summary>
    /// Indexed by the weekday digit of a type-1 time value (value / 10000), so valid digits run
    /// from 0 to 7.
    /// </summary>
    string[] m_WeekDay =
    {
        StrDictionary.GetClientDictionaryString(1662012),
        StrDictionary.GetClientDictionaryString(1662013),
        StrDictionary.GetClientDictionaryString(1662014),
        StrDictionary.GetClientDictionaryString(1662015),
        StrDictionary.GetClientDictionaryString(1662016),
        StrDictionary.GetClientDictionaryString(1662017),
        StrDictionary.GetClientDictionaryString(1662018),
        StrDictionary.GetClientDictionaryString(1662012)
    };

    private UICommonTitle m_title;

    public override void Awake()
    {
        // InitAttr must run before InitItem, because InitItem writes into the labels and the grid
        // that InitAttr assigns.
        InitAttr();

        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6401);

        // Created only once. UpdateGiftList passes this node to HideChildren and GetChild along
        // with the grid.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        // When the row is absent, the pool's previous selection is left in place and InitItem
        // displays that instead.
        var db = DataInstance<Tab_ActivityBase>.Instance.GetDataById(KingActivityId);
        if (null != db)
        {
            GameManager.gameManager.PlayerDataPool.SelectActivityItem = db;
        }

        InitItem();
    }

    #region Btn_event

    /// <summary>
    /// Closes the sub-activity and start panels first. It then builds a path point from the target
    /// NPC's X and Z, hands it to AutoSearch.BuildPath and calls AutoFindWayFailedTip.
    /// </summary>
    public void OnGoToClick()
    {
        UIManager.CloseUI(UIInfo.SubActivityPanel);
        UIManager.CloseUI(UIInfo.ActivityStartPanel);

        var data = DataInstance<Tab_ActivityBase>.Instance.GetDataById(KingActivityId);
        var path = new AutoSearchPoint(13, data.TargetNpcPosX, data.TargetNpcPosZ, 0);
        path.ChangeSenceType = 2;
        GameManager.gameManager.AutoSearch.BuildPath(path);
        GameManager.AutoFindWayFailedTip();
    }

    #endregion

    /// <summary>
    /// Label slots 0 to 3 feed the name, join limit, time and introduction. Object slots 0 to 3
    /// feed the reward template, scroll view, grid and title bar, and button slot 0 is the go-to
    /// button.
    /// </summary>
    private void InitAttr()
    {
        m_AttriList = GetAttrList();

        m_ActivityName = m_AttriList.m_lstLabel[0];
        m_JoinLimit = m_AttriList.m_lstLabel[1];
        m_TimeLimit = m_AttriList.m_lstLabel[2];
        m_Introduce = m_AttriList.m_lstLabel[3];

        m_GiftItemObj = m_AttriList.m_lstGameObj[0];
        m_GiftScrollView = m_AttriList.m_lstGameObj[1].GetComponent<UIScrollView>();
        m_GiftGrid = m_AttriList.m_lstGameObj[2].GetComponent<UIGrid>();

        m_title = CheckAndAddComp<UICommonTitle>(m_AttriList.m_lstGameObj[3]);
        m_title.Init(UIInfo.ActivityStartPanel, true, false, MONEYTYPE.MONEYTYPE_BindMoney,
            MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);

        m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnGoToClick));
    }

    /// <summary>
    /// Reads PlayerDataPool.SelectActivityItem rather than looking up id 46, so it shows whichever
    /// activity is selected in the pool.
    /// </summary>
    public void InitItem()
    {
        var vData = GameManager.gameManager.PlayerDataPool.SelectActivityItem;
        if (vData == null) return;

        m_ActivityName.text = vData.Name;
        var joinLimitType = vData.JoinLimitType;
        // Type 0 treats JoinLimit as a player level and type 1 as an advancement id. Any other
        // type leaves the join label untouched.
        switch (joinLimitType)
        {
            case 0:
                m_JoinLimit.text = vData.JoinLimit + Utils.Ji;
                // Example: JoinLimit 110 with player level 105 colors the label F93F4C, while
                // level 110 or higher colors it FBFFFF.
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= vData.JoinLimit)
                {
                    m_JoinLimit.color = Utils.GetColorByString("FBFFFF");
                }
                else
                {
                    m_JoinLimit.color = Utils.GetColorByString("F93F4C");
                }

                break;
            case 1:
            {
                // The requirement counts as met when the player's advancement ID is numerically at
                // or above JoinLimit.
                var dbAdvanced = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(vData.JoinLimit);
                m_JoinLimit.text = dbAdvanced.Name;
                if (GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID >= vData.JoinLimit)
                {
                    m_JoinLimit.color = Utils.GetColorByString("e3d589");
                }
                else
                {
                    m_JoinLimit.color = Utils.GetColorByString("c51c3c");
                }

                break;
            }
        }

        m_TimeLimit.text = vData.TimeDesc;
        m_Introduce.text = StrDictionary.GetClientDictionaryString(vData.IntroduceId);

        var rewardIdList = vData.RewardIDList;
        for (var i = 0; i < rewardIdList.Count; i++)
        {
            if (rewardIdList[i] == -1) continue;
            var db = DataInstance<Tab_CommonItem>.Instance.GetDataById(rewardIdList[i]);
        }

        // Entries of -1 are skipped inside UpdateGiftList.
        UpdateGiftList(rewardIdList);
    }

    /// <summary>
    /// Walks the parallel OpenTimeList and EndTimeList, skipping pairs that contain -1. Each
    /// formatted pair overwrites cur_time_str, so only the last one is returned, and an empty list
    /// returns an empty string.
    /// </summary>
    private string GetActivityTime(Tab_ActivityBase vData)
    {
        var cur_time_str = "";
        var tmp_time = vData.OpenTimeList;
        var END_Time = vData.EndTimeList;

        for (var tmp = 0; tmp < tmp_time.Count; tmp++)
        {
            if (tmp_time[tmp] == -1 || END_Time[tmp] == -1) continue;

            // Returns the fixed text at once when the pair is 0 to 2359 and the type is not 6, or
            // when the pair is 10000 to 72359 for any type.
            if (vData.OpenTimeType != 6 && (tmp_time[tmp] == 0 && END_Time[tmp] == 2359) ||
                (tmp_time[tmp] == 10000 && END_Time[tmp] == 72359))
                return StrDictionary.GetClientDictionaryString(1662040);

            // The builder is taken from a pool and handed back by Recycle at the end of each
            // iteration, so it must not be used after that call.
            var sb = MyStrBuilder.Get();
            switch (vData.OpenTimeType)
            {
                // Values are HHMM. Example: 930 and 2100 split into 9, 30 and 21, 0, and zero
                // padding gives "0930-2100" followed by a newline.
                case 0:
                    var begin_H = tmp_time[tmp] / 100;
                    var begin_M = tmp_time[tmp] % 100;
                    var end_H = END_Time[tmp] / 100;
                    var end_M = END_Time[tmp] % 100;
                    if (begin_H < 10)
                    {
                        sb.Append("0");
                    }

                    sb.Append(begin_H);
                    if (begin_M < 10)
                    {
                        sb.Append("0");
                    }

                    sb.Append(begin_M);
                    sb.Append("-");

                    if (end_H < 10)
                    {
                        sb.Append("0");
                    }

                    sb.Append(end_H);
                    if (end_M < 10)
                    {
                        sb.Append("0");
                    }

                    sb.Append(end_M);
                    sb.Append("\n");
                    cur_time_str = sb.ToString();
                    break;
                // Values are WHHMM, with the weekday in the ten-thousands place. Example: 31930
                // gives weekday 3, then 1930 splits into hour 19 and minute 30.
                case 1:
                    var Weekday_B = tmp_time[tmp] / 10000;
                    var Hour_B = (tmp_time[tmp] % 10000) / 100;
                    var Minute_B = (tmp_time[tmp] % 10000) % 100;
                    var Weekday_E = END_Time[tmp] / 10000;
                    var Hour_E = (END_Time[tmp] % 10000) / 100;
                    var Minute_E = (END_Time[tmp] % 10000) % 100;
                    // When the start and end fall on the same weekday, the day is printed once.
                    // Otherwise each time is preceded by its own day.
                    if (Weekday_B == Weekday_E)
                    {
                        sb.Append(StrDictionary.GetClientDictionaryString(1662027) +
                                  m_WeekDay[Weekday_B]);
                        if (Hour_B < 10)
                        {
                            sb.Append("0");
                        }

                        sb.Append(Hour_B);
                        if (Minute_B < 10)
                        {
                            sb.Append("0");
                        }

                        sb.Append(Minute_B);
                        sb.Append("-");

                        if (Hour_E < 10)
                        {
                            sb.Append("0");
                        }

                        sb.Append(Hour_E);
                        if (Minute_E < 10)
                        {
                            sb.Append("0");
                        }

                        sb.Append(Minute_E);
                        sb.Append("\n");
                        cur_time_str = sb.ToString();
                    }
                    else
                    {
                        sb.Append(StrDictionary.GetClientDictionaryString(1662027));
                        sb.Append(m_WeekDay[Weekday_B]);
                        if (Hour_B < 10)
                        {
                            sb.Append("0");
                        }

                        sb.Append(Hour_B);
                        if (Minute_B < 10)
                        {
                            sb.Append("0");
                        }

                        sb.Append(Minute_B);
                        sb.Append("-");

                        sb.Append(StrDictionary.GetClientDictionaryString(1662027));
                        sb.Append(m_WeekDay[Weekday_E]);
                        if (Hour_E < 10)
                        {
                            sb.Append("0");
                        }

                        sb.Append(Hour_E);
                        if (Minute_E < 10)
                        {
                            sb.Append("0");
                        }

                        sb.Append(Minute_E);
                        sb.Append("\n");
                        cur_time_str = sb.ToString();
                    }

                    break;
                // The year is value / 1000000, the month is (value / 10000) % 100, the day is
                // (value % 10000) / 100 and the hour is value % 100. There is no minute field.
                case 2:
                    var Year_B = tmp_time[tmp] / 10000 / 100;
                    var Month_B = tmp_time[tmp] / 10000 % 100;
                    var Day_B = tmp_time[tmp] % 10000 / 100;
                    var tmpHour_B = tmp_time[tmp] % 10000 % 100;
                    var Year_E = END_Time[tmp] / 10000 / 100;
                    var Month_E = END_Time[tmp] / 10000 % 100;
                    var Day_E = END_Time[tmp] % 10000 / 100;
                    var tmpHour_E = END_Time[tmp] % 10000 % 100;
                    sb.Append(Year_B);
                    sb.Append(StrDictionary.GetClientDictionaryString(1662041));
                    if (Month_B < 10)
                    {
                        sb.Append("0");
                    }

                    sb.Append(Month_B);
                    sb.Append(StrDictionary.GetClientDictionaryString(1662012));

                    if (Day_B < 10)
                    {
                        sb.Append("0");
                    }

                    sb.Append(Day_B);
                    if (tmpHour_B < 10)
                    {
                        sb.Append("0");
                    }

                    sb.Append(tmpHour_B);
                    sb.Append("-");

                    sb.Append(Year_E);
                    sb.Append(StrDictionary.GetClientDictionaryString(1662041));
                    if (Month_E < 10)
                    {
                        sb.Append("0");
                    }

                    sb.Append(Month_E);
                    sb.Append(StrDictionary.GetClientDictionaryString(1662012));

                    if (Day_E < 10)
                    {
                        sb.Append("0");
                    }

                    sb.Append(Day_E);
                    if (tmpHour_E < 10)
                    {
                        sb.Append("0");
                    }

                    sb.Append(tmpHour_E);
                    sb.Append("\n");
                    cur_time_str = sb.ToString();
                    break;
                // Uses the row's prepared description text unchanged.
                case 6:
                    cur_time_str = vData.TimeDesc;
                    break;
            }

            MyStrBuilder.Recycle(sb);
        }

        return cur_time_str;
    }

    /// <summary>
    /// A null or empty list leaves the grid as it was. Otherwise the existing children are hidden,
    /// one slot is fetched from the template for each id that is not -1, and each slot is then
    /// filled.
    /// </summary>
    private void UpdateGiftList(List<int> vList)
    {
        if (vList != null && vList.Count > 0)
        {
            NGUITools.HideChildren(m_GiftGrid, itemRoot01);

            for (var i = 0; i < vList.Count; i++)
            {
                if (vList[i] == -1)
                    continue;
                var itemobj = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_GiftItemObj);
                var itemBtnCtrl = CheckAndAddComp<UIItemCtrl>(itemobj);
                var cItem = new Games.Item.CItem
                {
                    ItemId = vList[i],
                    ItemCount = 0
                };

                itemBtnCtrl.ChangeItem(cItem, m_BitNum);
                itemBtnCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }

            // Lays out the grid only after every slot is filled, then resets the scroll view to
            // its start position.
            m_GiftGrid.Reposition();
            m_GiftScrollView.ResetPosition();
        }
    }
}
