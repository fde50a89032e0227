/*
 * Drives the auction buy confirmation popup. Awake wires the cancel and buy buttons and registers
 * for Event_InitAuctionBuyTip, whose handler receives the item, its kind and whether the stall has
 * a password. InitAuctionBuyTip stores the item, lets ExChangeAuctionItem cast it into one typed
 * field and shows the matching icon. It then fills the count, the total price from the auction
 * manager's cached buy item, and the player's silver. BuyBtnOnClick checks silver against that
 * total, then either opens the password UI or buys at once, and closes the popup in both cases.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using Games.Item;
using UnityEngine;

public class NewAuctionBuyTip : ComponentBase
{
    private JieYuanItemCtrl m_ItemCtrl_JieYuan;
    private BenYuanItemCtrl m_ItemCtrl_BenYuan;
    private UIItemCtrl m_ItemCtrl;
    private UILabel m_ItemCount;
    private UILabel m_ItemTotalPrice;
    private UILabel m_OwnerPrice;
    private double m_nItemPrice;
    private int m_nItemTotalPrice;
    private int m_AuctionState;
    /// <summary>
    /// Starts at 1 and is refreshed only when a cached buy item exists and GetGuid finds an item.
    /// </summary>
    private int m_nItemCount = 1;

    /// <summary>
    /// Untyped copy of the last item delivered by the event. ExChangeAuctionItem reads this field,
    /// not its own parameter.
    /// </summary>
    private object m_AuctionItem;
    private CItem m_AuctionItem_Normal;
    private WELTATROBenYuanItemUnit m_AuctionItem_BenYuan;
    private WELTATROJieYuanItemUnit m_AuctionItem_JieYuan;
    //是否有密码
    private bool m_bIsHavePassword;

    /// <summary>
    /// OnEnable is called by hand so the event listener is registered once the component wakes;
    /// OnDisable removes it.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    private void InitInspector()
    {
        AttributeList attributeList = GetAttrList();
        List<GameObject> comList = attributeList.m_lstGameObj;
        List<UIButton> uiButtonList = attributeList.m_lstUIButton;
        m_ItemCtrl_JieYuan = CheckAndAddComp<JieYuanItemCtrl>(comList[0]);
        m_ItemCtrl_BenYuan = CheckAndAddComp<BenYuanItemCtrl>(comList[1]);
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(comList[2]);
        m_ItemCount = comList[4].GetComponent<UILabel>();
        m_ItemTotalPrice = comList[5].GetComponent<UILabel>();
        m_OwnerPrice = comList[6].GetComponent<UILabel>();
        
        //取消
        UIButton btnCancle = uiButtonList[0];
        EventDelegate onClickCanle = new EventDelegate(this.CloseUIBtnOnClick);
        btnCancle.onClick.Clear();
        btnCancle.onClick.Add(onClickCanle);
        //购买
        UIButton btnBuy = uiButtonList[1];
        EventDelegate onClickBuy = new EventDelegate(this.BuyBtnOnClick);
        btnBuy.onClick.Clear();
        btnBuy.onClick.Add(onClickBuy);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<object, EAuctionItemType, bool>(EEventType.Event_InitAuctionBuyTip, InitAuctionBuyTip);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<object, EAuctionItemType, bool>(EEventType.Event_InitAuctionBuyTip, InitAuctionBuyTip);
    }

    

    /// <summary>
    /// m_AuctionItem must be assigned before this call. The fields not matching eType are nulled,
    /// so GetGuid and GetCount see only the current item. A failed as-cast leaves the matching
    /// field null too.
    /// </summary>
    private void ExChangeAuctionItem(object vAuctionItem, EAuctionItemType eType)
    {
        if (eType == EAuctionItemType.Normal)
        {
            m_AuctionItem_BenYuan = null;
            m_AuctionItem_JieYuan = null;
            m_AuctionItem_Normal = m_AuctionItem as CItem;
        }
        else if (eType == EAuctionItemType.BenYuan)
        {
            m_AuctionItem_Normal = null;
            m_AuctionItem_JieYuan = null;
            m_AuctionItem_BenYuan = m_AuctionItem as WELTATROBenYuanItemUnit;
        }
        else if (eType == EAuctionItemType.JieYuan)
        {
            m_AuctionItem_Normal = null;
            m_AuctionItem_BenYuan = null;
            m_AuctionItem_JieYuan = m_AuctionItem as WELTATROJieYuanItemUnit;
        }
    }

    /// <summary>
    /// Checks the typed fields in order. -1 means none is set, and InitAuctionBuyTip then leaves
    /// the amounts untouched.
    /// </summary>
    private long GetGuid()
    {
        if(m_AuctionItem_Normal != null)
        {
            return m_AuctionItem_Normal.ItemGuid;
        }
        else if(m_AuctionItem_BenYuan != null)
        {
            return m_AuctionItem_BenYuan.Guid;
        }
        else if (m_AuctionItem_JieYuan != null)
        {
            return m_AuctionItem_JieYuan.Guid;
        }
        return -1;
    }

    /// <summary>
    /// Only common items carry a count; BenYuan, JieYuan and no item all give 1.
    /// </summary>
    private int GetCount()
    {
        if (m_AuctionItem_Normal != null)
        {
            return m_AuctionItem_Normal.ItemCount;
        }
        else if (m_AuctionItem_BenYuan != null)
        {
            return 1;
        }
        return 1;
    }

    //初始化
    private void InitAuctionBuyTip(object vItem, EAuctionItemType eType, bool IsHavePassword)
    {
        //物品切换
        m_AuctionItem = vItem;
        ExChangeAuctionItem(vItem, eType);

        m_ItemCtrl_BenYuan.gameObject.SetActive(false);
        m_ItemCtrl.gameObject.SetActive(false);
        m_ItemCtrl_JieYuan.gameObject.SetActive(false);

        m_bIsHavePassword = IsHavePassword;

        if (eType == EAuctionItemType.Normal)
        {
            m_ItemCtrl.gameObject.SetActive(true);
            m_ItemCtrl.ChangeItem(m_AuctionItem_Normal ,Utils.GetBitNumOfItemShowTypeList((int)EItemShowTypeList.EISL_SystemMail));
            m_ItemCtrl.SetBtnOnClickByAuction();
        }
        else if (eType == EAuctionItemType.BenYuan)
        {
            // An id with no table row leaves every icon hidden.
            if(DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(m_AuctionItem_BenYuan.Id) != null)
            {
                m_ItemCtrl_BenYuan.gameObject.SetActive(true);
                m_ItemCtrl_BenYuan.ChangeItem(m_AuctionItem_BenYuan);
            }
        }
        else if (eType == EAuctionItemType.JieYuan)
        {
            if (DataInstance<Tab_JieYuanBase>.Instance.GetDataById(m_AuctionItem_JieYuan.Id) != null)
            {
                m_ItemCtrl_JieYuan.gameObject.SetActive(true);
                m_ItemCtrl_JieYuan.ChangeItem(m_AuctionItem_JieYuan, true);
            }
        }

        // Count and prices are refreshed only when a cached buy item exists and an item is
        // selected. Otherwise the labels and m_nItemTotalPrice keep their previous values, and
        // BuyBtnOnClick still checks against that total.
        WELTATROAuctionItem vItem2 = GameManager.gameManager.AuctionManager.CachaBuyItem;
        if (vItem2 != null)
        {
            if (GetGuid() != -1)
            {
                m_nItemCount = GetCount();
                m_ItemCount.text = m_nItemCount.ToString();

                m_nItemTotalPrice = vItem2.Price;
                m_ItemTotalPrice.text = m_nItemTotalPrice.ToString();

                long iMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)MoneyType.MoneyType_Silver);
                m_OwnerPrice.text = iMoney.ToString();

                // Strictly greater, so a price equal to the player's silver uses the second
                // colour.
                if (m_nItemTotalPrice > iMoney)
                {
                    m_ItemTotalPrice.color = Utils.GetColorByString("F93F4C");
                }
                else
                {
                    m_ItemTotalPrice.color = Utils.GetColorByString("FBFFFF");
                }
            }
        }


    }
    #region 按钮绑定
    //购买
    public void BuyBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Same test as the colour choice. Silver below the total shows a tip and returns early,
        // leaving the popup open.
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)MoneyType.MoneyType_Silver) < m_nItemTotalPrice)
        {
            MessageTipManager.ShowTips(3103);
            return;
        }
        if (m_bIsHavePassword)
        {
            // GetGuid runs inside the callback when the password UI opens, reading the typed
            // fields as they are at that time. CloseUIBtnOnClick is called right after ShowUI.
            UIManager.ShowUI((int)EUIID.UI_Auction_SetPassword, delegate (bool bSync, object[] vParams)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OnAuctionPasswordUIOpen, GetGuid(), -1, -1, 2);
            });
        }
        else
        {
            // Without a password the purchase is sent at once, with a count of 1 and an empty
            // password.
            AuctionItemOperator.BuyItem(GetGuid(), 1, string.Empty);
        }
        CloseUIBtnOnClick();
    }
    //取消
    public void CloseUIBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundTable.Close);
        UIManager.CloseUI((int)EUIID.UI_NewAuction_BuyTip);
    }
    #endregion
}
