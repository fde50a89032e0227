using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Garrevex;

/// <summary>
/// Right side of the title panel on the overview tab: how many titles the player owns, the sum of
/// the attributes all owned titles give, and the worn title with the time it has left (counted down
/// once a second while the tab is shown).
/// AttributeList: labels 0 owned count, 1 attribute sum (one line an attribute), 2 worn title,
/// 3 time left of the worn title.
/// </summary>
public class TitleMainRightPanel : ComponentBase
{
    private UILabel m_OwnedCountLabel;
    private UILabel m_AttrLabel;
    private UILabel m_WornLabel;
    private UILabel m_TimeLabel;
    private int m_TimerId = -1;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_OwnedCountLabel = attrList.m_lstLabel[0];
        m_AttrLabel = attrList.m_lstLabel[1];
        m_WornLabel = attrList.m_lstLabel[2];
        m_TimeLabel = attrList.m_lstLabel[3];
    }

    public override void OnDestroy()
    {
        CancleUpdateTime();
    }

    public void Init()
    {
        ProcessInit();
        UpdateByTitleList();
    }

    private HonorData HonorData
    {
        get { return GameManager.gameManager.PlayerDataPool.HonorData; }
    }

    /// <summary>Redraws from HonorData.TitleList and restarts the countdown of the worn title.</summary>
    public void UpdateByTitleList()
    {
        List<WELTATROTitleUnitData> titles = HonorData.TitleList;
        // Attribute id -> summed value, in the order the attributes first appear.
        List<int> attrIds = new List<int>();
        Dictionary<int, long> attrSum = new Dictionary<int, long>();
        int owned = 0;
        for (int i = 0; titles != null && i < titles.Count; i++)
        {
            Tab_TitleBase titleBase = DataInstance<Tab_TitleBase>.Instance.GetDataById(titles[i].Id);
            if (titleBase == null)
            {
                continue;
            }
            owned++;
            int count = Math.Min(titleBase.OwnAttrIDList.Count, titleBase.OwnAttrValueList.Count);
            for (int j = 0; j < count; j++)
            {
                int attrId = titleBase.OwnAttrIDList[j];
                if (attrId < 0)
                {
                    continue;
                }
                if (!attrSum.ContainsKey(attrId))
                {
                    attrIds.Add(attrId);
                    attrSum[attrId] = 0;
                }
                attrSum[attrId] += titleBase.OwnAttrValueList[j];
            }
        }

        UIManager.SetLabel(m_OwnedCountLabel, owned.ToString());
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < attrIds.Count; i++)
        {
            if (i > 0)
            {
                sb.Append("\n");
            }
            sb.Append(UIManager.GetAttrNameById(attrIds[i])).Append(" +")
              .Append(UIManager.GetAttrValueTxt(attrSum[attrIds[i]], (EPropertyType)attrIds[i]));
        }
        UIManager.SetLabel(m_AttrLabel, sb.ToString());

        Tab_TitleBase worn = DataInstance<Tab_TitleBase>.Instance.GetDataById(HonorData.CurrentTitleId);
        UIManager.SetLabel(m_WornLabel, worn != null ? worn.Name : StrDictionary.GetClientDictionaryString(2010215));

        CancleUpdateTime();
        UpdateTime(null);
        WELTATROTitleUnitData wornData = HonorData.GetTitleWELTATROData(HonorData.CurrentTitleId);
        if (wornData != null && wornData.ExpireTime > 0)
        {
            m_TimerId = CreateAndAddTimer(1f, 1f, -1, false, UpdateTime);
        }
    }

    public void CancleUpdateTime()
    {
        if (m_TimerId >= 0)
        {
            RemoveTimer(m_TimerId);
            m_TimerId = -1;
        }
    }

    // ExpireTime is server time in milliseconds; 0 or less is a title that does not expire.
    private void UpdateTime(object o)
    {
        WELTATROTitleUnitData wornData = HonorData.GetTitleWELTATROData(HonorData.CurrentTitleId);
        if (wornData == null || wornData.ExpireTime <= 0)
        {
            UIManager.SetLabel(m_TimeLabel, "");
            return;
        }
        long remain = Math.Max(0L, wornData.ExpireTime - ServerTimeHelper.CurServerTime);
        TimeSpan ts = new TimeSpan(remain * TimeSpan.TicksPerMillisecond);
        StringBuilder sb = new StringBuilder();
        if (ts.Days > 0)
        {
            sb.Append(ts.Days).Append(Utils.Day);
        }
        sb.Append(ts.Hours).Append(Utils.Hour).Append(ts.Minutes).Append(Utils.Minute);
        if (ts.Days <= 0)
        {
            sb.Append(ts.Seconds).Append(Utils.Second);
        }
        UIManager.SetLabel(m_TimeLabel, sb.ToString());
        if (remain <= 0)
        {
            CancleUpdateTime();
        }
    }
}
