/*
 * Binds one shop slot to a ZhanJiaCSShopItemData and handles its buy button. ChangeItem stores the
 * data for BuyBtnOnClick and draws the icon, the quality-coloured name and both prices with a
 * currency icon. When the item id is in m_CSShopItems, it swaps the buy button for the bought
 * marker. BuyBtnOnClick checks the player's balance against the current price before sending a buy
 * request.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

public class ZhanJiaCSShopItem : ComponentBase
{
    private UIItemCtrl m_ItemCtrl;
    private UILabel m_Name;
    private UILabel m_Price;
    private UILabel m_CcurPrice;
    private int m_Bit;
    private ZhanJiaCSShopItemData m_Data;
    private GameObject m_GetObj;
    private GameObject m_CanObj;
    private UISprite m_PriceSprite;
    private UISprite m_CcurPriceSprite;

    //==========================================================================
    //基类方法
    //==========================================================================
    public override void Awake()
    {
        m_Bit = Utils.GetBitNumOfItemShowTypeList(13200);
        var att = GetAttrList();
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(att.m_lstGameObj[0]);
        m_Name = att.m_lstLabel[0];
        m_Price = att.m_lstLabel[1];
        m_CcurPrice = att.m_lstLabel[2];
        m_GetObj = att.m_lstGameObj[1];
        m_PriceSprite = att.m_lstSprite[0];
        m_CcurPriceSprite = att.m_lstSprite[1];
        m_CanObj = att.m_lstUIButton[0].gameObject;

        att.m_lstUIButton[0].onClick.Add(new EventDelegate(BuyBtnOnClick));
    }

    public void ChangeItem(ZhanJiaCSShopItemData mData)
    {
        // An unknown item id leaves the slot unchanged, including m_Data from an earlier call.
        var itemInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(mData.m_ItemId);
        if (itemInfo == null)
        {
            return;
        }

        m_Data = mData;
        CItem item = new CItem();
        item.ItemId = mData.m_ItemId;
        m_ItemCtrl.ChangeItem(item, m_Bit);
        m_ItemCtrl.SetBtnOnClickNoneBtn();
        UIManager.SetLabel(m_Name, itemInfo.Name);
        m_Name.color = Utils.GetColorByString(null, true, itemInfo.Quality);
        m_Price.text = mData.m_Price.ToString();
        m_CcurPrice.text = mData.m_CcurPrice.ToString();
        // MoneyType 1 shows the yuanbao icon on both prices; every other value shows the bound
        // yuanbao icon.
        if (mData.MoneyType == 1)
        {
            m_PriceSprite.spriteName = Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_YUANBAO);
            m_CcurPriceSprite.spriteName = Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_YUANBAO);
        }
        else
        {
            m_PriceSprite.spriteName = Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_BindYuanBao);
            m_CcurPriceSprite.spriteName = Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_BindYuanBao);
        }

        // Items already in m_CSShopItems show the bought marker in place of the buy button.
        if (!GameManager.gameManager.PlayerDataPool.ZhanJiaData.m_CSShopItems.Contains(mData.m_ItemId))
        {
            m_CanObj.SetActive(true);
            m_GetObj.SetActive(false);
        }
        else
        {
            m_CanObj.SetActive(false);
            m_GetObj.SetActive(true);
        }
    }

    private void BuyBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_Data == null)
        {
            return;
        }

        // Type 1 counts yuanbao only, and type 2 counts bound plus unbound yuanbao. For example,
        // 300 bound and 200 unbound gives 500, which covers a current price of 450. Any other type
        // leaves 0.
        var myPrice = 0;
        if (m_Data.MoneyType == 1)
        {
            myPrice = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        }
        else if (m_Data.MoneyType == 2)
        {
            myPrice = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao() + GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        }

        // The check uses the current price m_CcurPrice, not the list price m_Price; a short
        // balance shows a tip and sends nothing.
        if (myPrice >= m_Data.m_CcurPrice)
        {
            var shopMsg = new CG_BuyZhanJiaShop();
            shopMsg.ItemId = m_Data.m_ItemId;
            NetworkSystem.Instance.SendMessage(shopMsg);
        }
        else
        {
            MessageTipManager.ShowTips(3103);
        }
    }
}
