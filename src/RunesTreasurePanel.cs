using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;
using CItem = Games.Item.CItem;

/// <summary>
/// Gem (rune) treasure page of the treasure window: shows the prize ring of the Tab_RunesTreasureBase
/// row the player has reached (by tower floor), and marks the slot the server drew
/// (GC_RuensTreasure_Ret with one item) with the points it added.
/// </summary>
public class RunesTreasurePanel : ComponentBase
{
    private GameObject m_ItemList;
    private UILabel m_TreasureValue;
    private UILabel m_ResultLabel;
    private int m_BitNum;

    private Tab_RunesTreasureBase m_CurTab;
    private int m_nSelectSeat = -1;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6301);
        // Object 0 of the AttributeList holds the ring slots, named 0, 1, 2 ... each with an
        // "Item" icon and a "Select" mark; labels 0 and 1 are the treasure value and the result.
        AttributeList attr = GetAttrList();
        m_ItemList = attr.m_lstGameObj[0];
        m_TreasureValue = attr.m_lstLabel[0];
        m_ResultLabel = attr.m_lstLabel[1];
        Init();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, int, int, int>(EEventType.Event_RunesTreasureItemSelect, SelectItem);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateTreasureValue, UpdateTreasureValue);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, int, int, int>(EEventType.Event_RunesTreasureItemSelect, SelectItem);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateTreasureValue, UpdateTreasureValue);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void Init()
    {
        // The last row whose TowerId the player has reached; the first row before any floor.
        List<Tab_RunesTreasureBase> listData = DataInstance<Tab_RunesTreasureBase>.Instance.ListData;
        int nTowerId = GameManager.gameManager.PlayerDataPool.CurTowerId;
        m_CurTab = null;
        for (int i = 0; i < listData.Count; i++)
        {
            if (m_CurTab == null || listData[i].TowerId <= nTowerId)
            {
                m_CurTab = listData[i];
            }
        }
        m_ResultLabel.text = "";
        if (m_CurTab == null)
        {
            return;
        }

        for (int i = 0; i < m_CurTab.ItemList.Count; i++)
        {
            Transform slot = m_ItemList.transform.Find(i.ToString());
            if (slot == null)
            {
                continue;
            }
            Transform itemTr = slot.Find("Item");
            if (itemTr != null)
            {
                CItem cItem = new CItem();
                cItem.ItemId = m_CurTab.ItemList[i];
                UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(itemTr.gameObject);
                itemCtrl.ChangeItem(cItem, m_BitNum);
            }
            SetSelect(i, false);
        }
    }

    private void SetSelect(int nSeat, bool bSelect)
    {
        Transform selectTr = m_ItemList.transform.Find(nSeat + "/Select");
        if (selectTr != null)
        {
            selectTr.gameObject.SetActive(bSelect);
        }
    }

    private void SelectItem(int nSeat, int nItemId, int nAddTreasureMoney, int nAddRuneMoney)
    {
        if (m_nSelectSeat >= 0)
        {
            SetSelect(m_nSelectSeat, false);
        }
        m_nSelectSeat = nSeat;
        SetSelect(nSeat, true);

        Tab_CommonItem itemTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        string itemName = itemTab != null ? itemTab.Name : nItemId.ToString();
        m_ResultLabel.text = itemName + " +" + nAddTreasureMoney + " +" + nAddRuneMoney;
    }

    private void UpdateTreasureValue(int nValue)
    {
        m_TreasureValue.text = nValue.ToString();
    }
}
