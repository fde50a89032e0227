/*
 * Lists occupation notices. On enable it asks the server for them and subscribes to the update
 * event. Each update rebuilds the grid rows from the received list: rows are reused or created by
 * index, surplus rows are deactivated, then the grid and scroll view are reset.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

public class MoYuNoticePanel : ComponentBase
{
    private UIScrollView m_NoticeScrollView;
    private UIGrid m_NoticeGrid;
    private GameObject m_NoticetemObj;

    public override void Awake()
    {
        InitAttribute();
        OnEnable();
    }
    private void InitAttribute()
    {
        // Entries 0 to 2 of the attribute list must be the scroll view, the grid and the row
        // template, in that order.
        m_NoticeScrollView = GetAttrList().m_lstGameObj[0].GetComponent<UIScrollView>();
        m_NoticeGrid = GetAttrList().m_lstGameObj[1].GetComponent<UIGrid>();
        m_NoticetemObj = GetAttrList().m_lstGameObj[2];
    }

    public override void OnEnable()
    {
        SendMessage();
        CEventManager.Instance.RegisterEvent<List<WELTATROStarCraftOccupy>>(EEventType.Event_StarCraftOccupyNoticeUpdate, UpdateNoticeList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<WELTATROStarCraftOccupy>>(EEventType.Event_StarCraftOccupyNoticeUpdate, UpdateNoticeList);
    }

    private void SendMessage()
    {
        CG_StarCraftOccupyNotice_Ask msg = new CG_StarCraftOccupyNotice_Ask();
        NetworkSystem.Instance.SendMessage(msg);
    }
    #region 初始化并刷新Item信息
    private void UpdateNoticeList(List<WELTATROStarCraftOccupy> vList)
    {
        int index = 0;
        // Walks the list from its last entry, so the last notice lands in row 0; for three
        // notices, entries 2, 1 and 0 fill rows 0, 1 and 2.
        for (int i = vList.Count - 1; i >= 0; i--)
        {
            GameObject go = UITool.GetOrCreateGo(index, m_NoticeGrid.transform, m_NoticetemObj);
            InitNoticetemInfo(go, vList[i], index);
            index++;
        }
        // Rows from index onward are left over from a longer earlier list and get hidden; with an
        // empty list index stays 0 and every row is hidden.
        UITool.SetChildActiveFalse(index, m_NoticeGrid.transform);
        m_NoticeGrid.Reposition();
        m_NoticeScrollView.ResetPosition();
    }

    private void InitNoticetemInfo(GameObject obj, WELTATROStarCraftOccupy vData, int index)
    {
        Transform BgTran = obj.transform.Find("Bg");
        if (BgTran != null)
        {
            // Only even rows show the background, which gives alternating stripes.
            BgTran.gameObject.SetActive(index % 2 == 0);
        }
        Transform LabelTab = obj.transform.Find("Label");
        if (LabelTab != null)
        {
            StringBuilder builder = MyStrBuilder.Get();
            builder.Append("[FBFFFF]");
            if (vData.Time > 0)
            {
                DateTime dtime = new DateTime(vData.Time);
                builder.Append(dtime.ToString("yyyy-MM-dd[00000000]間距[-]HH:mm:ss"));
                builder.Append("[00000000]間距[-]");
            }
            builder.Append(StrDictionary.GetClientDictionaryString(1662964, vData.RoleName, vData.ServerName, vData.BossName));
            string tips = builder.ToString();
            MyStrBuilder.Recycle(builder);
            UIManager.SetLabel(LabelTab.GetComponent<UILabel>(), tips);
        }
    }
    #endregion
}
