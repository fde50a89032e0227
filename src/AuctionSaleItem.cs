/*
 * Shows one auction entry in one of three display slots (a common item, a BenYuan item or a
 * JieYuan item) and hides the other two. Each ChangeItem overload first runs InitInspector, which
 * attaches the slot controls once from the attribute list's first three game objects. It then
 * switches visibility, loads the item into the visible slot and binds that slot's auction click
 * handler.
 */
using System.Collections.Generic;
using Garrevex;
using Games.Item;
using UnityEngine;

public class AuctionSaleItem : ComponentBase
{
    private UIItemCtrl m_Item;
    private BenYuanItemCtrl m_Item_BenYuan;
    private JieYuanItemCtrl m_Item_JieYuan;
 
    /// <summary>
    /// The null checks make repeated calls cheap. The attribute list must keep the order common,
    /// BenYuan, JieYuan at indices 0, 1 and 2.
    /// </summary>
    private void InitInspector()
    {
        List<GameObject> gameObjLst = GetAttrList().m_lstGameObj;

        if(m_Item == null)
        {
            m_Item = CheckAndAddComp<UIItemCtrl>(gameObjLst[0]);
        }

        if(m_Item_BenYuan == null)
        {
            m_Item_BenYuan = CheckAndAddComp<BenYuanItemCtrl>(gameObjLst[1]);
        }
   
        if (m_Item_JieYuan == null)
        {
            m_Item_JieYuan = CheckAndAddComp<JieYuanItemCtrl>(gameObjLst[2]);
        }

    }

    /// <summary>
    /// 切换物品
    /// </summary>
    /// <param name="vItem"></param>
    public void ChangeItem(CItem vItem)
    {
        InitInspector();

        m_Item_JieYuan.gameObject.SetActive(false);
        m_Item_BenYuan.gameObject.SetActive(false);

        m_Item.gameObject.SetActive(true);
        m_Item.ChangeItem(vItem, Utils.GetBitNumOfItemShowTypeList((int)EItemShowTypeList.EISL_MarketAutoBuyingList));
        m_Item.SetAuctionItemBtnOnClick();
    }

    /// <summary>
    /// 切换本源装备
    /// </summary>
    /// <param name="vItem"></param>
    public void ChangeItem(WELTATROBenYuanItemUnit vItem)
    {
        InitInspector();

        m_Item_JieYuan.gameObject.SetActive(false);
        m_Item.gameObject.SetActive(false);

        m_Item_BenYuan.gameObject.SetActive(true);
        m_Item_BenYuan.ChangeItem(vItem);
        m_Item_BenYuan.SetButtonAuctionBtnOnClick();
    }

    /// <summary>
    /// 切换结缘装备
    /// </summary>
    /// <param name="vItem"></param>
    public void ChangeItem(WELTATROJieYuanItemUnit vItem)
    {
        InitInspector();

        m_Item.gameObject.SetActive(false);
        m_Item_BenYuan.gameObject.SetActive(false);

        m_Item_JieYuan.gameObject.SetActive(true);
        m_Item_JieYuan.ChangeItem(vItem, true);
        m_Item_JieYuan.SetSmallQualityEffect();
        m_Item_JieYuan.SetAuctionItemBtnOnClick();

    }

}
