/*
 * Drives one entry in the list of activity categories. It shows the name from a Tab_ActivityType
 * row, switches between the selected and unselected look, and decides whether the red dot shows.
 * InitItem must run before InitRedPoint, because InitRedPoint reads m_Data.Id. The red-dot rule
 * depends on the category id: the find-reward category checks mission data, the not-open category
 * checks whether its list has any entries, and the other categories filter the red-point
 * activities the player has not yet cached. Category 5 never shows the dot.
 */
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;


public class ActivityTypeItem : ComponentBase
{
    private enum EActivityType
    {
        Type_Daily = 1,//每日活动类型

        Type_TimeLimit = 2,//限时活动类型

        Type_Festival = 3,//节日活动

        Type_NoOpen = 4,//未开启

        Type_FindReward = 7,
    }

    UILabel m_NameLabel;
    UnityEngine.GameObject m_RedPoint;
    UnityEngine.GameObject m_Select;
    Tab_ActivityType m_Data = null;

    public Tab_ActivityType ActivityTypeData { get { return m_Data; } }

    /// <summary>
    /// Returns -1 until InitItem has assigned a row.
    /// </summary>
    public int Id
    {
        get
        {
            if (m_Data != null)
            {
                return m_Data.Id;
            }
            return -1;
        }
    }

    private void InitInspector()
    {
        AttributeList attrList = gameObject.GetComponent<AttributeList>();
        m_NameLabel = attrList.m_lstLabel[0];
        m_RedPoint = attrList.m_lstGameObj[0];
        m_Select = attrList.m_lstGameObj[1];
    }

    public override void Awake()
    {
        InitInspector();
    }

    public void InitItem(Tab_ActivityType vData)
    {
        m_Data = vData;
        m_NameLabel.text = m_Data.Name;
    }

    private bool FindRedPoint()
    {
        bool bShowPoint = false;
        // Checks mission data ids 751 through 780 inclusive. Any value whose last two decimal
        // digits are not zero lights the dot, so 1203 counts and 1200 does not.
        for (int i = 751; i <= 780; i++)
        {
            int nType = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)i);
            if (nType % 100 != 0)
            {
                bShowPoint = true;
                break;
            }
        }

        return bShowPoint;
    }

    public void SetSelectFalse()
    {
        m_Select.SetActive(false);
        m_NameLabel.color = Utils.GetColorByString("B8D7FF");
    }

    public void SetSelectTrue()
    {
        m_Select.SetActive(true);
        m_NameLabel.color = Utils.GetColorByString("2d303c");
    }

    public void InitRedPoint(List<Tab_ActivityBase> vDataList)
    {
        if (vDataList == null)
            return;
        // tempList collects activities flagged for a red dot whose ids are not yet in
        // CacheActivityIds. redPointList receives the ones GetCanJoinList keeps.
        List<Tab_ActivityBase> tempList = new List<Tab_ActivityBase>();
        List<Tab_ActivityBase> redPointList = new List<Tab_ActivityBase>();
        for (int i = 0; i < vDataList.Count; i++)
        {
            Tab_ActivityBase data = vDataList[i];
            if (data.IsRedPoint)
            {
                if (!GameManager.gameManager.PlayerDataPool.CacheActivityIds.Contains(data.ID))
                {
                    tempList.Add(data);
                }
            }
        }

        // The find-reward category ignores vDataList and uses only the mission-data scan.
        if (m_Data.Id == (int)EActivityType.Type_FindReward)
        {
            if (FindRedPoint())
            {
                m_RedPoint.SetActive(true);
            }
            else
            {
                m_RedPoint.SetActive(false);
            }
        }
        else if (m_Data.Id == (int)EActivityType.Type_NoOpen)
        {
            // For the not-open category, any entry in the list lights the dot, whatever its flags.
            if (vDataList.Count > 0)
            {
                m_RedPoint.SetActive(true);
            }
            else
            {
                m_RedPoint.SetActive(false);
            }
        }
        else
        {
            // The final true argument is passed through to GetCanJoinList, and the dot shows if
            // any activity survives the filter.
            ActivityUtils.GetCanJoinList(tempList, ref redPointList, true);

            if (redPointList.Count > 0)
            {
                m_RedPoint.SetActive(true);
            }
            else
            {
                m_RedPoint.SetActive(false);
            }
        }

        // Category 5 hides the dot after every branch above has run.
        if (m_Data.Id == 5)
            m_RedPoint.SetActive(false);              
    }
}
