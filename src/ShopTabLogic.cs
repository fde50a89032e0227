using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// The exchange shop window (UI 18). Its openers fire Event_ExShopOpenTab with the shop class and
/// the page (a shop type of that class, e.g. the racing map's 2 and 106); the window lists the
/// page's goods (the shop type's tabs are shop contents, whose goods are shop items) and a row's
/// buy button sends CG_ShopBuy_Ask, answered by GC_ShopBuy_Ret.
/// </summary>
public class ShopTabLogic : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemObj;

    public override void Awake()
    {
        // Objects 0 and 1 of the AttributeList are the goods grid and its row prefab.
        AttributeList attr = GetAttrList();
        m_Grid = attr.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemObj = attr.m_lstGameObj[1];
        m_ItemObj.SetActive(false);
        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_ExShopOpenTab, OpenTab);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_ExShopOpenTab, OpenTab);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void OpenTab(int nShopClass, int nShopType)
    {
        ListGoods(m_Grid, m_ItemObj, nShopType);
    }

    /// <summary>Lists shop type nShopType's goods in grid, a row (itemObj's copy) each; the shop window (ShopView) lists its shop so too.</summary>
    public static void ListGoods(UIGrid grid, GameObject itemObj, int nShopType)
    {
        Tab_ShopType shopType = DataInstance<Tab_ShopType>.Instance.GetDataById(nShopType);
        if (shopType == null)
        {
            return;
        }
        List<Tab_ShopItem> goods = new List<Tab_ShopItem>();
        for (int i = 0; i < shopType.TabList.Count; i++)
        {
            Tab_ShopContent content = DataInstance<Tab_ShopContent>.Instance.GetDataById(shopType.TabList[i]);
            if (content == null)
            {
                continue;
            }
            for (int j = 0; j < content.GoodList.Count; j++)
            {
                Tab_ShopItem shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(content.GoodList[j]);
                if (shopItem != null)
                {
                    goods.Add(shopItem);
                }
            }
        }

        for (int i = 0; i < goods.Count; i++)
        {
            GameObject row = UITool.GetOrCreateGo(i, grid.transform, itemObj);
            row.name = goods[i].ID.ToString();
            // Row prefab: "Name" and "Price" (labels) and "BuyBtn" (button).
            Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(goods[i].ItemID);
            row.transform.Find("Name").GetComponent<UILabel>().text = item != null ? item.Name : string.Empty;
            row.transform.Find("Price").GetComponent<UILabel>().text = goods[i].PayGold.ToString();
            int nShopItemId = goods[i].ID;
            UIEventListener.Get(row.transform.Find("BuyBtn").gameObject).onClick = (go) => OnBuyClick(nShopItemId);
        }
        UITool.SetChildActiveFalse(goods.Count, grid.transform);
        grid.Reposition();
    }

    private static void OnBuyClick(int nShopItemId)
    {
        Tab_ShopItem shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(nShopItemId);
        if (shopItem == null)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_ShopBuy_Ask ask = new CG_ShopBuy_Ask();
        ask.shopItemId = nShopItemId;
        ask.shopItemNum = 1;
        ask.moneyType = shopItem.GoldType;
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void OnCloseBtnClick()
    {
        UIManager.CloseUI(18);
    }
}
