using System;
using System.Text;
using UnityEngine;
using Garrevex;

/// <summary>
/// Right side of the title panel on a title tab: the chosen title's description, where it comes
/// from, the attributes it gives, and whether the player owns it (with its time left when it
/// expires).
/// AttributeList: labels 0 description, 1 how to get it, 2 attributes (one line an attribute),
/// 3 owned state or time left.
/// </summary>
public class TitleSubRightPanel : ComponentBase
{
    private UILabel m_DescLabel;
    private UILabel m_GetWayLabel;
    private UILabel m_AttrLabel;
    private UILabel m_StateLabel;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_DescLabel = attrList.m_lstLabel[0];
        m_GetWayLabel = attrList.m_lstLabel[1];
        m_AttrLabel = attrList.m_lstLabel[2];
        m_StateLabel = attrList.m_lstLabel[3];
    }

    /// <summary>
    /// Shows the clicked title; without one, the title selected before, and without that the first
    /// title button of the grid.
    /// </summary>
    public void Init(SubTitleTableItemBtn clicked, SubTitleTableItemBtn current, UIGrid grid)
    {
        ProcessInit();
        SubTitleTableItemBtn item = clicked != null ? clicked : current;
        if (item == null && grid != null)
        {
            for (int i = 0; i < grid.transform.childCount && item == null; i++)
            {
                GameObject child = grid.transform.GetChild(i).gameObject;
                if (child.activeSelf)
                {
                    item = ComponentFactory.Inst.GetComponent<SubTitleTableItemBtn>(child, null);
                }
            }
        }
        FillPanelAttr(item);
    }

    public void FillPanelAttr(SubTitleTableItemBtn item)
    {
        ProcessInit();
        Tab_TitleBase titleBase = item != null ? item.m_tb : null;
        if (titleBase == null)
        {
            UIManager.SetLabel(m_DescLabel, "");
            UIManager.SetLabel(m_GetWayLabel, "");
            UIManager.SetLabel(m_AttrLabel, "");
            UIManager.SetLabel(m_StateLabel, "");
            return;
        }

        UIManager.SetLabel(m_DescLabel, StrDictionary.GetClientDictionaryString(titleBase.DescribeStrID));
        UIManager.SetLabel(m_GetWayLabel, StrDictionary.GetClientDictionaryString(titleBase.GetWayStrID));

        StringBuilder sb = new StringBuilder();
        int count = Math.Min(titleBase.OwnAttrIDList.Count, titleBase.OwnAttrValueList.Count);
        for (int i = 0; i < count; i++)
        {
            int attrId = titleBase.OwnAttrIDList[i];
            if (attrId < 0)
            {
                continue;
            }
            if (sb.Length > 0)
            {
                sb.Append("\n");
            }
            sb.Append(UIManager.GetAttrNameById(attrId)).Append(" +")
              .Append(UIManager.GetAttrValueTxt(titleBase.OwnAttrValueList[i], (EPropertyType)attrId));
        }
        UIManager.SetLabel(m_AttrLabel, sb.ToString());

        // ExpireTime is server time in milliseconds: -1 marks a title the player does not have,
        // 0 one that never expires, shown with the table's deadline text.
        WELTATROTitleUnitData data = item.Data;
        string state;
        if (data == null || data.ExpireTime < 0)
        {
            state = "";
        }
        else if (data.ExpireTime == 0)
        {
            state = titleBase.DeadLine;
        }
        else
        {
            long remain = Math.Max(0L, data.ExpireTime - ServerTimeHelper.CurServerTime);
            TimeSpan ts = new TimeSpan(remain * TimeSpan.TicksPerMillisecond);
            StringBuilder time = new StringBuilder();
            if (ts.Days > 0)
            {
                time.Append(ts.Days).Append(Utils.Day);
            }
            time.Append(ts.Hours).Append(Utils.Hour).Append(ts.Minutes).Append(Utils.Minute);
            state = time.ToString();
        }
        UIManager.SetLabel(m_StateLabel, state);
    }
}
