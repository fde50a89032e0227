using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Deal record window (DealRecordPanel), opened when the deal records arrive: one DealItem row per
/// record of AuctionData.DealRecords, rebuilt each time the window shows.
/// </summary>
public class RealRecordPanelLogic : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private GameObject itemRoot01;

    public override void Awake()
    {
        // Slots: 0 the grid, 1 the record row prefab; button 0 closes.
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[1];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseClick));
        itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        OnEnable();
    }

    public override void OnEnable()
    {
        NGUITools.HideChildren(m_Grid, itemRoot01, 0);
        List<WELTATROAuctionDealRecord> records = GameManager.gameManager.PlayerDataPool.AuctionData.DealRecords;
        for (int i = 0; i < records.Count; i++)
        {
            GameObject child = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemPrefab);
            child.SetActive(true);
            CheckAndAddComp<DealItem>(child).SetDealItemInfo(records[i]);
        }
        m_Grid.Reposition();
    }

    private void OnCloseClick()
    {
        UIManager.CloseUI(UIInfo.DealRecordPanel);
    }
}
