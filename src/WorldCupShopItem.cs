using Games.Item;
using Garrevex;

/// <summary>
/// One goods row of the world cup credit shop: the item, its price in world cup points and the
/// purchases left, with a buy button that opens the exchange tip (TipExchangeItem) for it. The
/// purchase answer (GC_BuyWorldCupShopItem_Ret) updates the count and refreshes the shop.
/// AttributeList: objects 0 item slot; labels 0 item name, 1 price, 2 purchases left; button 0 buy.
/// </summary>
public class WorldCupShopItem : ComponentBase
{
    private UIItemCtrl m_ItemCtrl;
    private UILabel m_NameLabel;
    private UILabel m_PriceLabel;
    private UILabel m_LimitLabel;
    private UIButton m_BuyBtn;
    private GCWorldCupShopData m_Data;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0]);
        m_NameLabel = attrList.m_lstLabel[0];
        m_PriceLabel = attrList.m_lstLabel[1];
        m_LimitLabel = attrList.m_lstLabel[2];
        m_BuyBtn = attrList.m_lstUIButton[0];
        m_BuyBtn.onClick.Add(new EventDelegate(OnBuyBtnClick));
    }

    public void SetWorldCupItem(GCWorldCupShopData data)
    {
        ProcessInit();
        m_Data = data;
        CItem item = new CItem();
        item.ItemId = data.ItemId;
        m_ItemCtrl.ChangeItem(item);
        Tab_CommonItem tab = DataInstance<Tab_CommonItem>.Instance.GetDataById(data.ItemId);
        UIManager.SetLabel(m_NameLabel, tab != null ? tab.Name : string.Empty);
        UIManager.SetLabel(m_PriceLabel, data.MoneyCost.ToString());
        // A limit of 0 or less is goods without a purchase limit.
        UIManager.SetLabel(m_LimitLabel, data.Limit > 0 ? (data.Limit - data.BuyCount) + "/" + data.Limit : string.Empty);
        m_BuyBtn.isEnabled = data.Limit <= 0 || data.BuyCount < data.Limit;
    }

    private void OnBuyBtnClick()
    {
        if (m_Data == null)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The exchange tip (UI 365) picks the count and asks the server for the purchase; it is
        // filled by Event_InitFIFAExchange once open. Goods without a limit have no count cap.
        GCWorldCupShopData data = m_Data;
        UIManager.ShowUI(365, (bSync, vParam) =>
        {
            CEventManager.Instance.FireEvent<int, int, int, int>(EEventType.Event_InitFIFAExchange, data.Id, data.ItemId,
                data.Limit > 0 ? data.Limit - data.BuyCount : int.MaxValue, data.MoneyCost);
        });
    }
}
