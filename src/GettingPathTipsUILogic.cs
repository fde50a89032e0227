/*
 * Fills a tips panel with one row per configured source entry of an item and reports the panel's
 * pixel height. Awake binds the grid and row template from the attribute list and creates an empty
 * node. Init, which needs Awake first, filters the ID list, looks up each table row, configures a
 * GetPathItem on a grid child and repositions the grid. Height exposes the total that Init
 * accumulated.
 */
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

public class GettingPathTipsUILogic : ComponentBase
{
    private UIGrid m_Grid = null;
    private GameObject m_GetPathItem = null;
    private Games.Item.CItem m_CItem = null;
    private GameObject itemRoot01 = null;
    private AttributeList attriList = null;
    private int m_Height = 0;
    public int Height { get { return m_Height; } }

    public override void Awake()
    {
        attriList = GetAttrList();
        m_Grid = attriList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_GetPathItem = attriList.m_lstGameObj[1];

        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
    }

    public void Init(Tab_GetPathInfo vData, Games.Item.CItem item)
    {
        // Height starts at 19 and grows by 46 per row plus 3 between rows, so three IDs give 19 +
        // 3*46 + 2*3 = 163, and one fallback row gives 65.
        m_Height = 19;
        NGUITools.HideChildren(m_Grid, itemRoot01);
        List<int> m_IdList = GetPathIdList(vData.GetPathInfoIDList);
        if (m_IdList.Count > 0)
        {
            for (int i = 0; i < m_IdList.Count; i++)
            {
                Tab_GetPathBase GData = DataInstance<Tab_GetPathBase>.Instance.GetDataById(m_IdList[i]);
                if (GData == null)
                {
                    LogModule.ErrorLog("ID為 " + m_IdList[i].ToString() + " 的數據在GetPathBase表中不存在，請檢查配表");
                    // A missing table row stops the loop early: rows already set up remain, the
                    // grid is not repositioned, and Height covers only the earlier rows.
                    return;
                }
                GameObject m_PathItem = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_GetPathItem);
                GetPathItem mitem = CheckAndAddComp<GetPathItem>(m_PathItem);
                mitem.InitItem(GData, item.ItemId, i);
                m_Height = m_Height + 46;
                if (i != m_IdList.Count - 1)
                {
                    m_Height = m_Height + 3;
                }
            }
            m_Grid.Reposition();
        }
        else
        {
            // With no usable IDs, a single fallback row appears only when NoPathID is not -1;
            // otherwise the panel stays empty at height 19.
            if (vData.NoPathID != -1)
            {
                GameObject m_PathItem = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_GetPathItem);
                GetPathItem mitem = CheckAndAddComp<GetPathItem>(m_PathItem);
                mitem.InitNoneItem(vData);
                m_Height = m_Height + 46;
                m_Grid.Reposition();
            }
        }
    }

    private List<int> GetPathIdList(List<int> vDataList)
    {
        List<int> idList = new List<int>();
        for (int i = 0; i < vDataList.Count; i++)
        {
            // -1 marks an empty slot in the configured list and is dropped.
            if (vDataList[i] != -1)
            {
                idList.Add(vDataList[i]);
            }
        }
        return idList;
    }
}
