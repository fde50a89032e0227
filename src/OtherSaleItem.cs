/*
 * Shows one listing from an auction-item record. It finds its child widgets by name on first use,
 * builds a CItem from the record's equipment or common item, and fills the icon, the name in its
 * quality colour and the price.
 */
using UnityEngine;
using Garrevex;
using Games.Item;

/// <summary>
/// One listing on another player's stall: the item (common item or equipment), its name in the
/// quality colour and its price.
/// </summary>
public class OtherSaleItem : ComponentBase
{
    private UIItemCtrl m_ItemCtrl;
    private UILabel m_ItemName;
    private UILabel m_Prices;
    private WELTATROAuctionItem m_DataItem;

    private void InitInspector()
    {
        // The early return checks m_ItemCtrl only, so when the ItemCtrl child is absent the
        // searches run again on every call. Any missing child leaves its field null, and each use
        // of a field is guarded.
        if (m_ItemCtrl != null)
        {
            return;
        }
        Transform ctrlTrans = transform.Find("ItemCtrl");
        if (ctrlTrans != null)
        {
            m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(ctrlTrans.gameObject);
        }
        Transform nameTrans = transform.Find("ItemName");
        if (nameTrans != null)
        {
            m_ItemName = nameTrans.GetComponent<UILabel>();
        }
        Transform priceTrans = transform.Find("Price");
        if (priceTrans != null)
        {
            m_Prices = priceTrans.GetComponent<UILabel>();
        }
    }

    public void SetOtherSaleItemInfo(WELTATROAuctionItem vItem)
    {
        InitInspector();
        m_DataItem = vItem;
        // A null record is stored and nothing else changes, so the row keeps whatever it showed
        // before.
        if (vItem == null)
        {
            return;
        }
        CItem item = null;
        // Equipment wins when the record holds both kinds of item.
        if (vItem.EquipItem != null)
        {
            item = new CItem(vItem.EquipItem);
        }
        else if (vItem.ComItem != null)
        {
            item = new CItem(vItem.ComItem);
        }
        if (item != null)
        {
            if (m_ItemCtrl != null)
            {
                m_ItemCtrl.gameObject.SetActive(true);
                m_ItemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(2703));
            }
            if (m_ItemName != null)
            {
                m_ItemName.text = item.GetName();
                m_ItemName.color = Utils.GetColorByString(null, true, item.GetQuality());
            }
        }
        else if (m_ItemCtrl != null)
        {
            // With no item the icon is hidden, but the name label keeps its earlier text.
            m_ItemCtrl.gameObject.SetActive(false);
        }
        if (m_Prices != null)
        {
            // The price is shown as the raw number, with no formatting.
            m_Prices.text = vItem.Price.ToString();
        }
    }
}
