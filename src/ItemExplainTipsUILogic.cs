/*
 * Builds the description block of an item tip and tracks its height in m_Height for the caller.
 * Awake binds a description label, a separator line and a sized widget, plus optional limit and
 * season slots when the attribute list is long enough. Init must run first: it resets the height,
 * writes the text, sizes the widget, then adds the use-limit row. InitSeasonData and
 * InitCostMoneyAndTime may add further 50-pixel rows, and HideLine reads the bShowLimit flag those
 * steps leave behind.
 */
using System.Text;
using UnityEngine;
using Garrevex;
using System;

public class ItemExplainTipsUILogic : ComponentBase
{
    private UILabel m_DescLab;
    private UIWidget m_widget;
    private GameObject m_Line = null;
    private AttributeList attriList = null;
    public int m_Height = 0;

    //使用次數
    private UILabel m_LimitLabel;
    private GameObject m_LimitLabelRoot;
    private GameObject m_LimitLine;
    /// <summary>
    /// Records whether the limit row ended up shown; whichever of AddLimitLabel and
    /// InitCostMoneyAndTime runs last decides it, and HideLine reads it.
    /// </summary>
    private bool bShowLimit = false;

    //需求赛季
    private UILabel m_SeasonLabel;
    private GameObject m_SeasonLabelRoot;
    private GameObject m_SeasonLine;

    public override void Awake()
    {
        attriList = GetAttrList();
        m_DescLab = attriList.m_lstLabel[0];
        // Slots past the first are optional, so prefabs with shorter lists leave these references
        // null.
        if (attriList.m_lstLabel.Count > 1)
        {
            m_LimitLabel = attriList.m_lstLabel[1];
        }

        if (attriList.m_lstLabel.Count > 2)
        {
            m_SeasonLabel = attriList.m_lstLabel[2];
        }

        m_Line = attriList.m_lstGameObj[0];
        m_widget = attriList.m_lstGameObj[1].GetComponent<UIWidget>();
        if (attriList.m_lstGameObj.Count > 2)
        {
            m_LimitLabelRoot = attriList.m_lstGameObj[2];
            m_LimitLabelRoot.SetActive(false);
        }

        if (attriList.m_lstGameObj.Count > 3)
        {
            m_LimitLine = attriList.m_lstGameObj[3];
        }

        if (attriList.m_lstGameObj.Count > 4)
        {
            m_SeasonLabelRoot = attriList.m_lstGameObj[4];
            m_SeasonLabelRoot.SetActive(false);
        }

        if (attriList.m_lstGameObj.Count > 5)
        {
            m_SeasonLine = attriList.m_lstGameObj[5];
        }
    }

    public void Init(Tab_CommonItem vData)
    {
        m_Line.SetActive(true);
        m_Height = 28;
        var data = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(vData.MenPaiRequire);
        string strMenPaiInfo = vData.Tips;
        if (data != null)
        {
            // Dividing both values by 10 compares only the tens group, so a player value of 23
            // against a requirement of 21 picks entry 1771, while 31 against 21 picks 1770.
            if (GameManager.Instance.PlayerDataPool.AttrData.MenPai / 10 == vData.MenPaiRequire / 10)
            {
                strMenPaiInfo += StrDictionary.GetClientDictionaryString(1771, data.MenPaiName);
            }
            else
            {
                strMenPaiInfo += StrDictionary.GetClientDictionaryString(1770, data.MenPaiName);
            }
        }
        // Colour and line-break markers are substituted before the text is written to the label.
        strMenPaiInfo = strMenPaiInfo.Replace("[43596b]", "[C4C4C4]").Replace("#r", "\n").Replace("\\n", "\n");
        m_DescLab.text = strMenPaiInfo;
        m_Height = m_Height + m_DescLab.height;
        // The text part is capped at 340 and the widget gets 8 extra; rows added later raise
        // m_Height but not the widget.
        if (m_Height > 340)
        {
            m_Height = 340;
        }
        m_widget.height = m_Height + 8;
        AddLimitLabel(vData.UseLimitNum > 0, vData);
    }

    private void AddLimitLabel(bool bAdd, Tab_CommonItem vData)
    {
        bShowLimit = bAdd;
        if (bAdd)
        {
            if (m_LimitLabelRoot != null)
            {
                m_LimitLabelRoot.SetActive(true);
            }
            // The mission value packs a period key above the last two digits and a use count in
            // them: 12345607 gives key 123456 and count 7.
            int nDateTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.LimitMDId);
            int nCheckResult = TimeCheckHelp.CheckRefreshTime(nDateTime, ERefreshType.DailyAtFive);
            int count = 0;
            // The stored count is used only when its key matches the current daily refresh period;
            // a stale key means no uses yet in this period.
            if (nDateTime / 100 == nCheckResult)
            {
                count = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vData.LimitMDId) % 100;
            }
            else
            {
                count = 0;
            }
            // Red once the count reaches the limit, green below it.
            string strColor = count >= vData.UseLimitNum ? "[F93F4C]" : "[34BA45]";
            string strTips = StrDictionary.GetClientDictionaryString(1663015, strColor + count.ToString(), vData.UseLimitNum);
            if (m_LimitLabel != null)
            {
                m_LimitLabel.text = strTips;
            }
            m_Height += 50;
        }
    }

    public void InitSeasonData(int seasonId)
    {
        // An unknown season ID hides the season row and adds no height.
        var tabData = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById(seasonId);
        if (tabData == null)
        {
            m_SeasonLabelRoot.SetActive(false);
            return;
        }

        m_SeasonLabel.text = tabData.Tag;
        m_SeasonLabelRoot.SetActive(true);
        m_Height += 50;
    }

    public void InitCostMoneyAndTime(Tab_CommonItem vData, UILabel m_TimeLabel, Games.Item.CItem vItem)
    {
        Tab_BagTreasure treasureTab = DataInstance<Tab_BagTreasure>.Instance.GetDataById(vData.Id);
        if (treasureTab == null)
        {
            // Items without a treasure row leave the labels, flag and height untouched.
            return;
        }

        if (m_LimitLabelRoot != null)
        {
            m_LimitLabelRoot.SetActive(true);
        }

        // DateTime ticks are 100 ns, so multiplying by 10000 treats the server time as
        // milliseconds.
        DateTime dtEnd = new DateTime(ServerTimeHelper.CurServerTime * 10000 - 864000000000);//时间戳显示时间要-10天
        int year = -vData.ExistTime;
        // ExistTime stores the date negated as digits: the last two are the day, the two before
        // them the month, and the rest years after 2000.
        DateTime retDate = new DateTime((int)year / 10000 + 2000, (int)year / 100 % 100, (int)year % 100);
        TimeSpan ts = retDate - dtEnd;

        // An end date before the shifted server time counts as expired.
        if (retDate < dtEnd)
        {
            // Expired consumption items show the threshold as fully reached and the coloured
            // 1662143 text; other expired items show 1662145 and hide the limit row.
            if (vItem.GetIsConsumption())
            {
                StringBuilder sb = MyStrBuilder.Get();
                sb.Append(StrDictionary.GetClientDictionaryString(1662144));
                sb.Append(treasureTab.ParamList[0].ToString());
                sb.Append("/");
                sb.Append(treasureTab.ParamList[0]);
                string temp = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_LimitLabel.text = temp;

                sb = MyStrBuilder.Get();
                sb.Append("[5FFFB9fF]");
                sb.Append(StrDictionary.GetClientDictionaryString(1662143));
                temp = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_TimeLabel.text = temp;
            }
            else
            {
                m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1662145);
                m_LimitLabelRoot.SetActive(false);
            }
        }
        else
        {
            // While today's spending is below the first parameter, the remaining time and the red
            // spent/threshold progress are shown.
            if (GameManager.gameManager.PlayerDataPool.TodayConsumption < treasureTab.ParamList[0])
            {
                long cost = GameManager.gameManager.PlayerDataPool.TodayConsumption;
                // Whole hours come from TotalHours, so 26h15m shows 26 and 15 rather than days;
                // under an hour only minutes show.
                if ((int)ts.TotalHours > 0)
                {
                    m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1662146) + ((int)ts.TotalHours).ToString() + Utils.Hour + ts.Minutes.ToString() + Utils.Minute;
                }
                else
                {
                    int iMinute = ts.Minutes;
                    // Less than a minute left still shows 1, so the time never reads zero.
                    if (ts.Minutes == 0)
                    {
                        iMinute = 1;
                    }
                    m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1662146) + iMinute.ToString() + Utils.Minute;
                }

                StringBuilder sb = MyStrBuilder.Get();
                sb.Append(StrDictionary.GetClientDictionaryString(1662144));
                sb.Append("[F93F4C]");
                sb.Append(cost);
                sb.Append("/");
                sb.Append(treasureTab.ParamList[0]);
                string temp = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_LimitLabel.text = temp;
            }
            else
            {
                // Once the threshold is met, progress shows as full in green with the 1662143
                // text.
                long cost = GameManager.gameManager.PlayerDataPool.TodayConsumption;
                StringBuilder sb = MyStrBuilder.Get();
                sb.Append(StrDictionary.GetClientDictionaryString(1662144));
                sb.Append("[34BA45]");
                sb.Append(treasureTab.ParamList[0].ToString());
                sb.Append("/");
                sb.Append(treasureTab.ParamList[0].ToString());
                string temp = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_LimitLabel.text = temp;

                sb = MyStrBuilder.Get();
                sb.Append("[5FFFB9fF]");
                sb.Append(StrDictionary.GetClientDictionaryString(1662143));
                temp = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_TimeLabel.text = temp;
            }
        }

        // The flag follows the row's active state after the branches, so the hidden-row case adds
        // no height.
        bShowLimit = m_LimitLabelRoot.gameObject.activeSelf;
        if (bShowLimit)
        {
            m_Height += 50;
        }
    }

    public void HideLine()
    {
        // Call this after the Init steps: with the limit row shown, the main line stays and the
        // limit row's own line is hidden; otherwise the main line is hidden.
        if (bShowLimit)
        {
            m_Line.SetActive(true);
            if (m_LimitLine != null)
            {
                m_LimitLine.SetActive(false);
            }
        }
        else
        {
            m_Line.SetActive(false);
        }
    }
}
