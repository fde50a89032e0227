using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using UnityEngine;
using CItem = Games.Item.CItem;

/// <summary>
/// 拍卖行 购买列表中的一条挂单. Its buy button first asks the server for the level-2 password check
/// (type UI_AutionBuyByPassword); once the check passes, the password window or its handler calls
/// BuyBtnOnClick on the item kept as NewAuctionUIControl.m_curSelectBuyItem, which opens the buy tip.
/// </summary>
public class NewThirdTypeItemcs : ComponentBase
{
    private UIItemCtrl m_ItemCtrl;
    private UILabel m_NameLabel;
    private UILabel m_PriceLabel;

    private WELTATROAuctionItem m_AuctionItem;
    private NewAuctionUIControl m_Parent;

    public WELTATROAuctionItem AuctionItem
    {
        get { return m_AuctionItem; }
    }

    public override void Awake()
    {
        // Object 0 of the AttributeList is the item icon, labels 0 and 1 the name and the price,
        // button 0 the buy button.
        AttributeList attr = GetAttrList();
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[0]);
        m_NameLabel = attr.m_lstLabel[0];
        m_PriceLabel = attr.m_lstLabel[1];
        UIButton btn = attr.m_lstUIButton[0];
        btn.onClick.Clear();
        btn.onClick.Add(new EventDelegate(OnBuyItemClick));
    }

    public void InitItem(WELTATROAuctionItem vItem, NewAuctionUIControl vParent)
    {
        m_AuctionItem = vItem;
        m_Parent = vParent;
        if (vItem == null)
        {
            return;
        }
        CItem cItem = GetCItem();
        if (cItem != null)
        {
            m_ItemCtrl.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList((int)EItemShowTypeList.EISL_SystemMail));
            m_ItemCtrl.SetBtnOnClickByAuction();
            Tab_CommonItem tab = DataInstance<Tab_CommonItem>.Instance.GetDataById(cItem.ItemId);
            m_NameLabel.text = tab != null ? tab.Name : "";
        }
        m_PriceLabel.text = vItem.Price.ToString();
    }

    private CItem GetCItem()
    {
        if (m_AuctionItem.ComItem != null)
        {
            return new CItem(m_AuctionItem.ComItem);
        }
        if (m_AuctionItem.EquipItem != null)
        {
            return new CItem(m_AuctionItem.EquipItem);
        }
        return null;
    }

    private EAuctionItemType GetItemType()
    {
        if (m_AuctionItem.BenYuanItem != null)
        {
            return EAuctionItemType.BenYuan;
        }
        if (m_AuctionItem.JieYuanItem != null)
        {
            return EAuctionItemType.JieYuan;
        }
        return EAuctionItemType.Normal;
    }

    private void OnBuyItemClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_AuctionItem == null || m_Parent == null)
        {
            return;
        }
        m_Parent.m_curSelectBuyItem = this;
        CG_Level2PwdShow ask = new CG_Level2PwdShow();
        ask.type = (int)ELevel2PwdUnLockType.UI_AutionBuyByPassword;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// After the password check: keeps the listing as the manager's buy item and opens the buy tip
    /// with it.
    /// </summary>
    public void BuyBtnOnClick()
    {
        if (m_AuctionItem == null)
        {
            return;
        }
        GameManager.gameManager.AuctionManager.CachaBuyItem = m_AuctionItem;
        EAuctionItemType eType = GetItemType();
        object vItem;
        if (eType == EAuctionItemType.BenYuan)
        {
            vItem = m_AuctionItem.BenYuanItem;
        }
        else if (eType == EAuctionItemType.JieYuan)
        {
            vItem = m_AuctionItem.JieYuanItem;
        }
        else
        {
            vItem = GetCItem();
        }
        bool bHavePassword = !string.IsNullOrEmpty(m_AuctionItem.Password);
        UIManager.ShowUI(EUIID.UI_NewAuction_BuyTip, delegate (bool bSuccess, object[] param)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitAuctionBuyTip, vItem, eType, bHavePassword);
        });
    }
}
