/*
 * Lists the items of the cross-server shop named by m_CSShopId, placing items not yet bought ahead
 * of bought ones. Init reads the shop row and builds a ZhanJiaCSShopItemData for each non-negative
 * item id in two passes, so order within each group follows the table. It then reuses or adds grid
 * children and hands each one its data. Init runs on Awake and again whenever the refresh event
 * fires while the component is enabled. Destroying the component sends a close-shop message.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// One shop entry copied from the parallel lists of a shop table row: item id, list price, current
/// price and money type.
/// </summary>
public class ZhanJiaCSShopItemData
{
    public int m_ItemId;
    public int m_Price;
    public int m_CcurPrice;
    public int MoneyType;
}

public class ZhanJiaCSShop : ComponentBase
{
    private UICommonTitle m_ComTitle;
    private UIGrid m_Grid;
    private GameObject m_ItemObj;

    //==========================================================================
    //基类方法
    //==========================================================================
    public override void Awake()
    {
        var att = GetAttrList();
        m_Grid = att.m_lstGameObj[2].GetComponent<UIGrid>();
        m_ItemObj = att.m_lstGameObj[3];

        // Button 0 closes the panel; Init runs before OnEnable, so the first fill does not wait
        // for the refresh event.
        att.m_lstUIButton[0].onClick.Add(new EventDelegate(ClosePanel));
        Init();
        OnEnable();
    }

    public override void OnEnable()
    {
        // Registration follows enable and disable, so only an enabled shop rebuilds on the refresh
        // event.
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshZhanJiaCSShop, Init);
    }
    

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshZhanJiaCSShop, Init);
    }

    public override void OnDestroy()
    {
        // The event is unregistered through OnDisable before the close message is sent.
        OnDisable();
        var shopMsg = new CG_CloseZhanJiaJingXiShop();
        NetworkSystem.Instance.SendMessage(shopMsg);
    }

    private void Init()
    {
        var info = DataInstance<Tab_ShenWangZhanJiaCsShop>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.ZhanJiaData.m_CSShopId);
        if (info == null)
        {
            return;
        }

        var itemList = new List<ZhanJiaCSShopItemData>();
        // The same index i reads ItemList, PriceList, CcurPriceList and MoneyTypeList, so these
        // lists must line up entry for entry.
        for (var i = 0; i < info.ItemList.Count; i++)
        {
            if (info.ItemList[i] >= 0 && !GameManager.gameManager.PlayerDataPool.ZhanJiaData.m_CSShopItems.Contains(info.ItemList[i]))
            {
                var shopItemData = new ZhanJiaCSShopItemData();
                shopItemData.m_ItemId = info.ItemList[i];
                shopItemData.m_Price = info.PriceList[i];
                shopItemData.m_CcurPrice = info.CcurPriceList[i];
                shopItemData.MoneyType = info.MoneyTypeList[i];
                itemList.Add(shopItemData);
            }
        }

        // The second pass takes the bought items, so they always come after every unbought one.
        for (var i = 0; i < info.ItemList.Count; i++)
        {
            if (info.ItemList[i] >= 0 && GameManager.gameManager.PlayerDataPool.ZhanJiaData.m_CSShopItems.Contains(info.ItemList[i]))
            {
                var shopItemData = new ZhanJiaCSShopItemData();
                shopItemData.m_ItemId = info.ItemList[i];
                shopItemData.m_Price = info.PriceList[i];
                shopItemData.m_CcurPrice = info.CcurPriceList[i];
                shopItemData.MoneyType = info.MoneyTypeList[i];
                itemList.Add(shopItemData);
            }
        }

        // Every child is hidden first, so children beyond itemList.Count stay hidden; for example,
        // 6 children and 4 items leaves the last 2 off.
        for (var i = 0; i < m_Grid.transform.childCount; i++)
        {
            m_Grid.transform.GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < itemList.Count; i++)
        {
            GameObject comIcon = null;
            if (i < m_Grid.transform.childCount)
            {
                comIcon = m_Grid.transform.GetChild(i).gameObject;
            }
            else
            {
                comIcon = NGUITools.AddChild(m_Grid.gameObject, m_ItemObj, false);
            }

            comIcon.SetActive(true);
            CheckAndAddComp<ZhanJiaCSShopItem>(comIcon).ChangeItem(itemList[i]);
        }
    }

    public void ClosePanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(594);
    }
}
