/*
 * Drives one season entry in a list. It shows the season name and, for the current season, a live
 * countdown; for past seasons it shows a combat figure built from table data, plus activation and
 * red-point markers. Awake binds child objects and labels and must run before Init, which stores
 * the season id and fills the display through UpdateInfo. While the entry is the current season,
 * Update rewrites the countdown. A click on an unselected entry fires an event carrying the season
 * id, while selection itself is set only through SetSelectTrue and SetSelectFalse.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Garrevex;
using System.Linq;

public class ZhanJiaSeasonItem : ComponentBase
{
    /// <summary>
    /// Stays -1 until Init; every table lookup, data query and the click event use it.
    /// </summary>
    public int m_seasonId = -1;
    public GameObject m_SelectObj;
    public GameObject m_UnselectObj;
    public GameObject m_RedPoint;
    UILabel m_itemName;
    UILabel m_combatLabel;
    UILabel m_missedLabel;
    UILabel m_countDownLabel;
    GameObject m_Activation;
    /// <summary>
    /// Set by UpdateInfo; only when true does Update refresh the countdown.
    /// </summary>
    bool m_isCurSeason = false;
    /// <summary>
    /// Latches once the end time has passed, so the end text is written a single time rather than
    /// on every tick.
    /// </summary>
    bool m_bEnd = false;
    /// <summary>
    /// Seconds part of the last countdown shown; the label is rebuilt only when this changes.
    /// </summary>
    private int m_lastSecond = -1;

    private ZhanJiaData ZhanJiaData => GameManager.gameManager.PlayerDataPool.ZhanJiaData;

    public override void Awake()
    {
        m_SelectObj = transform.Find("IsSelect").gameObject;
        m_UnselectObj = transform.Find("Unselect").gameObject;
        m_RedPoint = transform.Find("RedPoint").gameObject;
        m_Activation = transform.Find("Activation").gameObject;
        AttributeList attributeList = transform.GetComponent<AttributeList>();
        // Labels are taken by position in AttributeList, so the prefab must order them as name,
        // combat, missed, countdown.
        m_itemName = attributeList.m_lstLabel[0];
        m_combatLabel = attributeList.m_lstLabel[1];
        m_missedLabel = attributeList.m_lstLabel[2];
        m_countDownLabel = attributeList.m_lstLabel[3];
        gameObject.GetComponent<UIButton>().onClick.Add(new EventDelegate(ItemBtnOnClick));
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void Update()
    {
        if (m_isCurSeason)
        {
            UpdateEndTime();
        }
    }

    void UpdateEndTime()
    {
        Tab_ShenWangZhanJiaBase tab = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById(m_seasonId);
        if (tab == null)
        {
            return;
        }
        int eTime = tab.EndTime;
        // EndTime is a packed integer split as year = eTime / 10000, month = eTime / 100 % 100 and
        // day = eTime % 100. The season ends at 23:59:59 of that day, and out-of-range parts make
        // the DateTime constructor throw.
        DateTime endTime = new DateTime(eTime / 10000, eTime / 100 % 100, eTime % 100, 23, 59, 59);
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        if (endTime > nowTime)
        {
            m_bEnd = false;
            TimeSpan ts = endTime - nowTime;
            // Only the Seconds component is compared, which is enough to trigger exactly one
            // rebuild per elapsed second.
            if (m_lastSecond != ts.Seconds)
            {
                StringBuilder sb = MyStrBuilder.Get();
                // Shows the largest non-zero unit and the next two below it. For example, 1 day 2
                // h 3 min shows days, hours and minutes, and 2 h 0 min 5 s shows hours, a zero
                // minute count and seconds.
                if (ts.Days != 0)
                {
                    sb.Append(ts.Days);
                    sb.Append(Utils.Day);
                    sb.Append(ts.Hours);
                    sb.Append(Utils.Hour);
                    sb.Append(ts.Minutes);
                    sb.Append(Utils.Minute);
                }
                else if (ts.Hours != 0)
                {
                    sb.Append(ts.Hours);
                    sb.Append(Utils.Hour);
                    sb.Append(ts.Minutes);
                    sb.Append(Utils.Minute);
                    sb.Append(ts.Seconds);
                    sb.Append(Utils.Second);
                }
                else if (ts.Minutes != 0)
                {
                    sb.Append(ts.Minutes);
                    sb.Append(Utils.Minute);
                    sb.Append(ts.Seconds);
                    sb.Append(Utils.Second);
                }
                else
                {
                    sb.Append(ts.Seconds);
                    sb.Append(Utils.Second);
                }
                string content = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_countDownLabel.text = content;
                m_lastSecond = ts.Seconds;
            }
        }
        else if (!m_bEnd)
        {
            // A later end time in the future resets m_bEnd through the branch above, so the end
            // text can appear again.
            m_bEnd = true;
            m_countDownLabel.text = StrDictionary.GetClientDictionaryString(30007025);
        }
    }

    public void Init(int seasonId)
    {
        m_seasonId = seasonId;
        Tab_ShenWangZhanJiaBase tab = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById(seasonId);
        // For an unknown season the id is already stored, but the name and the rest of the display
        // are left untouched.
        if (tab == null)
        {
            return;
        }
        m_itemName.text = tab.Tag;
        UpdateInfo();

        SetSelectFalse();
    }

    private float CalculateCombatValue(List<WELTATROShenWangEquip> vList)
    {
        Tab_ShenWangZhanJiaBase curSeasonTableData = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById(m_seasonId);
        if (curSeasonTableData == null)
            return 0;

        // AttrRatio is in ten-thousandths, so 5000 gives 0.5.
        float attributeRatio = (float)curSeasonTableData.AttrRatio / 10000f;
        float combat = 0;
        // Each equip adds four sources: base equip attributes, legend attributes, make-level
        // attributes and practice-level attributes. Each attribute value is weighted by the power
        // ratio of its attribute id.
        for (int i = 0; i < vList.Count; i++)
        {
            WELTATROShenWangEquip tempEquip = vList[i];
            if (tempEquip == null) 
                continue;

            Tab_ShenWangZhanJiaEquip tempTableEquip = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(tempEquip.TabId);
            if (tempTableEquip != null)
            {
                for (int j = 0; j < tempTableEquip.AttrIdList.Count; j++)
                {
                    // A negative id ends the list. Ids 319 and 320 are skipped here and in the
                    // make-level loop, but not in the legend or practice loops.
                    if (tempTableEquip.AttrIdList[j] < 0) 
                        break;

                    if (tempTableEquip.AttrIdList[j] == 319 || tempTableEquip.AttrIdList[j] == 320)
                    {
                        continue;
                    }
                    
                    // The scaled value is cut to int before it is weighted. A value of 301 at
                    // ratio 0.5 gives 150.5 and counts as 150, while the make-level loop below
                    // keeps the fraction.
                    float reduce = tempTableEquip.AttrValueList[j] * attributeRatio;
                    combat +=  (int)reduce * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(tempTableEquip.AttrIdList[j]).Ratio;
                }
            }

            // Legend rows are keyed by season * 100000 + equip table id, and their values are
            // added without the season ratio.
            var tempTableLegendEquip = DataInstance<Tab_ShenWangZhanJiaLegendAttr>.Instance.GetDataById(m_seasonId * 100000 + tempEquip.TabId);
            if (tempTableLegendEquip != null) 
            {
                for (int j = 0; j < tempTableLegendEquip.AttrIdList.Count; j++) 
                {
                    if (tempTableLegendEquip.AttrIdList[j] < 0) 
                        break;
                    combat += tempTableLegendEquip.AttrValueList[j] * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(tempTableLegendEquip.AttrIdList[j]).Ratio;
                }                
            }

            // The make row id is component * 1000 + the kind-1 level of that component, with no
            // season part. Component 2 at level 7 gives 2007.
            int curComponentLevel = tempEquip.Component * 1000 + ZhanJiaData.GetLevelByComponent(m_seasonId, 1, tempEquip.Component);
            var tempTableMake = DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(curComponentLevel);
            if (tempTableMake != null)
            {
                for (int j = 0; j < tempTableMake.AttrIdList.Count; j++) 
                {
                    if (tempTableMake.AttrIdList[j] < 0)
                        break;

                    if (tempTableMake.AttrIdList[j] == 319 || tempTableMake.AttrIdList[j] == 320)
                    {
                        continue;
                    }

                    float reduce = tempTableMake.AttrValueList[j] * attributeRatio;
                    combat += reduce * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(tempTableMake.AttrIdList[j]).Ratio;
                }
            }

            // The practice row id adds the season and uses the next level. Season 3, component 2
            // at level 4 gives 302005. Its regular attributes are scaled by the ratio, but its
            // legend attributes are not.
            int levelId = m_seasonId * 100000 + tempEquip.Component * 1000 + ZhanJiaData.GetLevelByComponent(m_seasonId, 2, tempEquip.Component) + 1;
            var tempTablePractice = DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(levelId);
            if (tempTablePractice != null)
            {
                for (int j = 0; j < tempTablePractice.AttrIdList.Count; j++)
                {
                    if (tempTablePractice.AttrIdList[j] < 0)
                        break;
                    combat += tempTablePractice.AttrValueList[j] * attributeRatio * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(tempTablePractice.AttrIdList[j]).Ratio;
                }

                for (int j = 0; j < tempTablePractice.LegendAttrIdList.Count; j++)
                {
                    if (tempTablePractice.LegendAttrIdList[j] < 0)
                        break;
                    combat += tempTablePractice.LegendAttrValueList[j] * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(tempTablePractice.LegendAttrIdList[j]).Ratio;
                }
            }
        }
        return combat;
    }

    public string GetCombatString(float combatNum)
    {
        string result = null;

        // At 100,000,000 or more, the value is divided by 100,000,000 and shown with three
        // decimals plus a suffix, so 123,456,789 gives 1.235.
        if (combatNum >= 100000000)
        {
            result = string.Format("{0:N3}", combatNum / 100000 / 1000) + StrDictionary.GetClientDictionaryString(60000047);
        }
        else if (combatNum >= 100000)
        {
            // From 100,000 upward, the value is cut to whole hundreds and then divided by 100, so
            // 1,234,567 becomes 12345 and then 123.45. The second decimal is therefore truncated
            // rather than rounded.
            result = string.Format("{0:N2}", (int)(combatNum / 100) / 100.0f) + StrDictionary.GetClientDictionaryString(60000048);
        }
        else
        {
            // Below 100,000 the float is printed as it is, so any fraction left by the ratio
            // scaling appears.
            result = string.Format("{0}", combatNum);
        }
        return result;
    }

    public void UpdateInfo()
    {
        // The current season shows only the countdown. Past seasons show either a combat figure or
        // the missed label.
        if (m_seasonId == ZhanJiaData.CurrSeasonId)
        {
            m_isCurSeason = true;
            m_countDownLabel.gameObject.SetActive(true);
            m_combatLabel.gameObject.SetActive(false);
            m_missedLabel.gameObject.SetActive(false);
        }
        else
        {
            m_isCurSeason = false;
            m_countDownLabel.gameObject.SetActive(false);
            // Both kinds are read, but combat comes only from kind 2. Kind 1 alone shows the
            // combat prefix with 0, and when both are empty the missed label is shown.
            var vList = ZhanJiaData.GetWELTATROShenWangEquip(m_seasonId, 1);
            var vMaker = ZhanJiaData.GetWELTATROShenWangEquip(m_seasonId, 2);

            if (vList != null && vList.Count > 0)
            {
                m_missedLabel.gameObject.SetActive(false);
                if (vMaker != null && vMaker.Count > 0)
                {

                    float combat = CalculateCombatValue(vMaker);

                    StringBuilder sb = MyStrBuilder.Get();
                    sb.Append(StrDictionary.GetClientDictionaryString(60000049));
                    sb.Append(GetCombatString(combat));
                    string content = sb.ToString();
                    MyStrBuilder.Recycle(sb);

                    UIManager.SetLabel(m_combatLabel, content);
                    m_combatLabel.gameObject.SetActive(true);
                }
                else
                {
                    UIManager.SetLabel(m_combatLabel, StrDictionary.GetClientDictionaryString(60000049) + " 0");
                    m_combatLabel.gameObject.SetActive(true);
                }
            }
            else if (vMaker != null && vMaker.Count > 0)
            {
                float combat = CalculateCombatValue(vMaker);

                StringBuilder sb = MyStrBuilder.Get();
                sb.Append(StrDictionary.GetClientDictionaryString(60000049));
                sb.Append(GetCombatString(combat));
                string content = sb.ToString();
                MyStrBuilder.Recycle(sb);

                UIManager.SetLabel(m_combatLabel, content);
                m_combatLabel.gameObject.SetActive(true);
                m_missedLabel.gameObject.SetActive(false);
            }
            else
            {
                m_combatLabel.gameObject.SetActive(false);
                m_missedLabel.gameObject.SetActive(true);
            }
        }

        // The activation marker follows kind-2 season data and is hidden when no such data exists.
        WELTATROSeasonData tempSeasonData = ZhanJiaData.GetWELTATROSeasonDataBySeasonId(m_seasonId, 2);
        if (tempSeasonData != null)
        {
            m_Activation.SetActive(tempSeasonData.IsActivation);
        }
        else
        {
            m_Activation.SetActive(false);
        }

        UpdateRedPoint();
    }

    public void UpdateRedPoint()
    {
        // Recomputed from ZhanJiaData on each call, so it can be refreshed without rerunning
        // UpdateInfo.
        bool needRedPoint = ZhanJiaData.IsShowHistoryTabRedPoint(m_seasonId);
        m_RedPoint.SetActive(needRedPoint);
    }

    public void SetSelectFalse()
    {
        // Checks activeSelf first so that SetActive runs only on an actual change; SetSelectTrue
        // does the same.
        if (m_SelectObj.activeSelf)
        {
            m_SelectObj.SetActive(false);
        }
    }

    public void SetSelectTrue()
    {
        if (!m_SelectObj.activeSelf)
        {
            m_SelectObj.SetActive(true);
        }
    }

    public void ItemBtnOnClick()
    {
        // A click on an already selected entry does nothing. Otherwise a sound plays and the
        // season id is broadcast, but the selection is not changed here.
        if (m_SelectObj.activeSelf) 
            return;
        
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_ZhanJiaHistroyLeftSelect, m_seasonId);
    }


}
