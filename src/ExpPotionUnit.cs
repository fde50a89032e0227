using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// One experience potion in the experience copy scene panels: either a potion the player owns
/// (SetExpPotion: its icon and count, the button uses it) or one offered by the shop
/// (CreateExpPotion: the button buys one). With m_NotUseFlag set the potion's level is already
/// active, so the button does nothing.
/// </summary>
public class ExpPotionUnit : ComponentBase
{
    public bool m_NotUseFlag;

    private UIItemCtrl m_ItemCtrl;
    private UILabel m_NameLabel;
    private UILabel m_CountLabel;
    private GameObject m_UseBtn;
    private GameObject m_BuyBtn;
    private GameObject m_RecommendObj;
    private bool m_bInited;

    private long m_ItemGuid = -1;
    private int m_ShopItemId = -1;

    /// <summary>
    /// Children: Item (icon), Name, Count, UseBtn, BuyBtn, Recommend.
    /// </summary>
    private void InitInspector()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(transform.Find("Item").gameObject);
        m_NameLabel = transform.Find("Name").GetComponent<UILabel>();
        m_CountLabel = transform.Find("Count").GetComponent<UILabel>();
        m_UseBtn = transform.Find("UseBtn").gameObject;
        m_BuyBtn = transform.Find("BuyBtn").gameObject;
        m_RecommendObj = transform.Find("Recommend").gameObject;
        UIEventListener.Get(m_UseBtn).onClick = OnUseClick;
        UIEventListener.Get(m_BuyBtn).onClick = OnBuyClick;
    }

    public override void Awake()
    {
        InitInspector();
    }

    /// <summary>
    /// An owned potion: nCount of item nItemId in the bag under guid lGuid.
    /// </summary>
    public void SetExpPotion(int nItemId, long lGuid, int nCount)
    {
        InitInspector();
        m_NotUseFlag = false;
        m_ItemGuid = lGuid;
        m_ShopItemId = -1;
        ShowItem(nItemId, nCount);
        m_CountLabel.text = nCount.ToString();
        m_UseBtn.SetActive(true);
        m_BuyBtn.SetActive(false);
        m_RecommendObj.SetActive(false);
    }

    /// <summary>
    /// A potion for sale as shop row nShopItemId; nItemId is the potion shown (the shop row's
    /// item when -1). bRecommend marks the potion the panel suggests.
    /// </summary>
    public void CreateExpPotion(int nShopItemId, int nItemId = -1, bool bRecommend = false)
    {
        InitInspector();
        m_NotUseFlag = false;
        m_ItemGuid = -1;
        m_ShopItemId = nShopItemId;
        Tab_ShopItem shopTab = DataInstance<Tab_ShopItem>.Instance.GetDataById(nShopItemId);
        if (nItemId == -1 && shopTab != null)
        {
            nItemId = shopTab.ItemID;
        }
        ShowItem(nItemId, 1);
        m_CountLabel.text = shopTab != null ? shopTab.PayGold.ToString() : "";
        m_UseBtn.SetActive(false);
        m_BuyBtn.SetActive(true);
        m_RecommendObj.SetActive(bRecommend);
    }

    private void ShowItem(int nItemId, int nCount)
    {
        CItem item = new CItem();
        item.ItemId = nItemId;
        item.ItemCount = nCount;
        m_ItemCtrl.ChangeItem(item);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        Tab_CommonItem itemTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        m_NameLabel.text = itemTab != null ? itemTab.Name : "";
    }

    private void OnUseClick(GameObject go)
    {
        if (m_NotUseFlag || m_ItemGuid < 0)
        {
            return;
        }
        CItem item = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid(m_ItemGuid);
        if (item == null || ObjManager.Instance.MainPlayer == null)
        {
            return;
        }
        ObjManager.Instance.MainPlayer.UseItem(item);
    }

    private void OnBuyClick(GameObject go)
    {
        if (m_NotUseFlag || m_ShopItemId < 0)
        {
            return;
        }
        Tab_ShopItem shopTab = DataInstance<Tab_ShopItem>.Instance.GetDataById(m_ShopItemId);
        if (shopTab == null)
        {
            return;
        }
        CG_ShopBuy_Ask ask = new CG_ShopBuy_Ask();
        ask.moneyType = shopTab.GoldType;
        ask.shopItemId = m_ShopItemId;
        ask.shopItemNum = 1;
        NetworkSystem.Instance.SendMessage(ask);
    }
}
