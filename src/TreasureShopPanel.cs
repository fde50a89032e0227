using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;
using CItem = Games.Item.CItem;

/// <summary>
/// Treasure points shop page of the treasure window: lists the shop rows paid in treasure points
/// (MONEYTYPE_XunBaoMoney), shows the player's points as the server reports them, and buys a row
/// on its button.
/// </summary>
public class TreasureShopPanel : ComponentBase
{
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private GameObject m_ItemObj;
    private UILabel m_JiFenLabel;
    private GameObject itemRoot01;
    private int m_BitNum;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6301);
        // Objects 0 to 2 of the AttributeList are the scroll view, its grid and the row prefab;
        // label 0 shows the points.
        AttributeList attr = GetAttrList();
        m_ScrollView = attr.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
        m_ItemObj = attr.m_lstGameObj[2];
        m_JiFenLabel = attr.m_lstLabel[0];
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        InitShopList();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTreasureMoney, UpdateJiFenMoney);
        UpdateJiFenMoney();
        // The reply (GC_OpenTreasureShopPanel_Ret) stores the points and fires
        // Event_UpdateTreasureMoney.
        NetworkSystem.Instance.SendMessage(new CG_OpenTreasureShopPanel_Ask());
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTreasureMoney, UpdateJiFenMoney);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void UpdateJiFenMoney()
    {
        // -1 means the server has not sent the points yet.
        int nCount = GameManager.gameManager.PlayerDataPool.XunBaoJifenCount;
        m_JiFenLabel.text = nCount < 0 ? "0" : nCount.ToString();
    }

    private void InitShopList()
    {
        NGUITools.HideChildren(m_Grid, itemRoot01, 0);
        List<Tab_ShopItem> listData = DataInstance<Tab_ShopItem>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            Tab_ShopItem tab = listData[i];
            if (tab.GoldType != (int)MONEYTYPE.MONEYTYPE_XunBaoMoney)
            {
                continue;
            }
            GameObject itemObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemObj);
            itemObj.name = tab.ID.ToString();

            // Row prefab: "Item" (the item icon), "Price" (label) and "BuyBtn" (button).
            Transform itemTr = itemObj.transform.Find("Item");
            if (itemTr != null)
            {
                UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(itemTr.gameObject);
                CItem cItem = new CItem();
                cItem.ItemId = tab.ItemID;
                itemCtrl.ChangeItem(cItem, m_BitNum);
            }
            Transform priceTr = itemObj.transform.Find("Price");
            if (priceTr != null)
            {
                priceTr.GetComponent<UILabel>().text = tab.PayGold.ToString();
            }
            Transform btnTr = itemObj.transform.Find("BuyBtn");
            if (btnTr != null)
            {
                int nShopItemId = tab.ID;
                UIButton btn = btnTr.GetComponent<UIButton>();
                btn.onClick.Clear();
                btn.onClick.Add(new EventDelegate(() => OnBuyClick(nShopItemId)));
            }
        }
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }

    private void OnBuyClick(int nShopItemId)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        Tab_ShopItem tab = DataInstance<Tab_ShopItem>.Instance.GetDataById(nShopItemId);
        if (tab == null)
        {
            return;
        }
        // The server checks the points and answers; the panel only asks.
        CG_ShopBuy_Ask ask = new CG_ShopBuy_Ask();
        ask.moneyType = (int)MONEYTYPE.MONEYTYPE_XunBaoMoney;
        ask.shopItemId = nShopItemId;
        ask.shopItemNum = 1;
        NetworkSystem.Instance.SendMessage(ask);
    }
}
