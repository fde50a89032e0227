/*
 * Shows one shop entry with its discount and title sprites, original and current price, remaining
 * purchase limit, currency icons and reward grid, and sends a buy request when the button is
 * clicked. Awake caches the widgets from the attribute list and wires the buy button. InitItem
 * looks up the item's table row and fills every widget, while UpdateItem only redraws the limit
 * label. A click passes CanBuyItem's limit, table, currency and mission-flag checks before a
 * CG_BuyMarryShop message carrying the row id is sent; until InitItem has stored data, every click
 * is refused.
 */
using Games.GlobeDefine;
using Games.Item;
using System;
using System.Text;
using UnityEngine;

public class MarryShopItem : ComponentBase
{
    private UISprite m_DiscountSp;
    private UISprite m_TitleSp;
    private UILabel m_OriginLabel;
    private UILabel m_CurLabel;
    private UILabel m_LimitLabel;
    private UIGrid m_Gird;
    private UISprite m_YuanBaoSp1;
    private UISprite m_YuanBaoSp2;
    private int m_BitNum;

    private Garrevex.MarryShopItemData m_ItemData;
    private GameObject m_BuyBtn;
    private GameObject m_NotBuyBtn;

    public override void Awake()
    {
        // Computed once per instance and passed to every UIItemCtrl.ChangeItem call in the reward
        // grid.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(11504);
        InitAttr();
    }

    private void InitAttr()
    {
        AttributeList l_AttributeList = GetAttrList();
        // These indices must match the order of the prefab's attribute lists; label slots 0 and 1
        // are not read here.
        m_OriginLabel = l_AttributeList.m_lstLabel[2];
        m_CurLabel = l_AttributeList.m_lstLabel[3];
        m_LimitLabel = l_AttributeList.m_lstLabel[4];
        m_YuanBaoSp1 = l_AttributeList.m_lstSprite[0];
        m_YuanBaoSp2 = l_AttributeList.m_lstSprite[1];
        m_TitleSp = l_AttributeList.m_lstSprite[2];
        m_DiscountSp = l_AttributeList.m_lstSprite[3];
        m_Gird = l_AttributeList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_BuyBtn = l_AttributeList.m_lstGameObj[1];
        m_NotBuyBtn = l_AttributeList.m_lstGameObj[2];
        // Only the first UIButton gets a handler; m_BuyBtn and m_NotBuyBtn are only shown or
        // hidden.
        l_AttributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(BuyItemOnClick));
    }

    public void InitItem(Garrevex.MarryShopItemData vItemData)
    {
        // Stored before the table checks, so even when this method returns early the buy handler
        // still has the data and re-runs the same checks itself.
        m_ItemData = vItemData;

        Garrevex.Tab_MarryShopItem l_TabMarry = Garrevex.DataInstance<Garrevex.Tab_MarryShopItem>.Instance.GetDataById(vItemData.TabId);
        if (l_TabMarry == null)
        {
            return;
        }

        // Rows whose activity type differs from the server-configured one are left undrawn, so the
        // widgets keep whatever they showed before.
        if (l_TabMarry.ActivityType != GameManager.gameManager.ServerCfg.MarryPerfectActivityType)
        {
            return;
        }

        int l_ItemId = l_TabMarry.ID;
        // For activity type 2 the title sprite uses only the last two digits of the row id, e.g.
        // ID 20305 gives 5 and sprite marryact_shopname_5; other types use the full id.
        if (l_TabMarry.ActivityType == 2)
        {
            l_ItemId = l_TabMarry.ID % 100;
        }

        //折扣
        StringBuilder l_SB = MyStrBuilder.Get();
        // The raw Discount value from the row is appended to the prefix, so the sprite shown
        // follows the table value directly.
        l_SB.Append("marryact_zhe_");
        l_SB.Append(l_TabMarry.Discount);
        string l_SpName = l_SB.ToString();
        MyStrBuilder.Recycle(l_SB);
        m_DiscountSp.spriteName = l_SpName;

        //标题
        l_SB = MyStrBuilder.Get();
        l_SB.Append("marryact_shopname_");
        l_SB.Append(l_ItemId);
        l_SpName = l_SB.ToString();
        MyStrBuilder.Recycle(l_SB);
        m_TitleSp.spriteName = l_SpName;

        m_OriginLabel.text = l_TabMarry.Price.ToString();
        m_CurLabel.text = l_TabMarry.CcurPrice.ToString();

        // Buying is possible while the purchased Count is below the limit SunCount; the two
        // buttons are toggled as opposites, and SetActive is called only when a state actually
        // changes.
        bool l_bBuy = vItemData.Count < vItemData.SunCount;
        if (m_BuyBtn.activeSelf != l_bBuy)
        {
            m_BuyBtn.SetActive(l_bBuy);
        }

        if (m_NotBuyBtn.activeSelf != !l_bBuy)
        {
            m_NotBuyBtn.SetActive(!l_bBuy);
        }

        l_SB = MyStrBuilder.Get();
        // The label reads remaining/total behind an NGUI colour tag chosen by whether the limit is
        // reached; e.g. Count 1 of SunCount 3 shows 2/3 in one colour, and Count 3 shows 0/3 in
        // the other.
        l_SB.Append(!l_bBuy ? "[F93F4C]" : "[34BA45]");
        l_SB.Append(vItemData.SunCount - vItemData.Count);
        l_SB.Append("/");
        l_SB.Append(vItemData.SunCount);
        l_SpName = l_SB.ToString();
        MyStrBuilder.Recycle(l_SB);
        m_LimitLabel.text = l_SpName;

        // MoneyType 2 selects one icon for both price sprites; any other value selects the second.
        string l_MoneySp = l_TabMarry.MoneyType == 2 ? "gold_new_001" : "gold_new_003";
        m_YuanBaoSp1.spriteName = l_MoneySp;
        m_YuanBaoSp2.spriteName = l_MoneySp;

        Garrevex.Tab_SYHBonusByStage l_ItemBySta = Garrevex.DataInstance<Garrevex.Tab_SYHBonusByStage>.Instance.GetDataById(l_TabMarry.BonusId);
        if (l_ItemBySta != null)
        {
            Transform l_Tran = m_Gird.transform;
            // The loop is driven by the number of grid children, so ItemIDList and ItemNumList
            // must hold at least that many entries; each child's first child is the one given a
            // UIItemCtrl.
            for (int i = 0; i < l_Tran.childCount; i++)
            {
                GameObject l_Go = l_Tran.GetChild(i).GetChild(0).gameObject;
                UIItemCtrl l_ItemCtrl = CheckAndAddComp<UIItemCtrl>(l_Go);
                CItem l_Item = new CItem();
                l_Item.ItemId = l_ItemBySta.ItemIDList[i];
                l_Item.ItemCount = l_ItemBySta.ItemNumList[i];
                l_ItemCtrl.ChangeItem(l_Item, m_BitNum);
                l_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
    }

    /// <summary>
    /// Only the limit label is refreshed; the buttons keep the state set by the last InitItem. The
    /// test Count &gt;= SunCount is the negation of InitItem's, so both pick the same tag.
    /// </summary>
    public void UpdateItem(Garrevex.MarryShopItemData vItemData)
    {
        m_ItemData = vItemData;
        StringBuilder l_SB = MyStrBuilder.Get();
        l_SB.Append(vItemData.Count >= vItemData.SunCount ? "[F93F4C]" : "[34BA45]");
        l_SB.Append(vItemData.SunCount - vItemData.Count);
        l_SB.Append("/");
        l_SB.Append(vItemData.SunCount);
        string l_Str = l_SB.ToString();
        MyStrBuilder.Recycle(l_SB);
        m_LimitLabel.text = l_Str;
    }

    /// <summary>
    /// Maps 1 through 9 to client dictionary strings; any other number, including 0 and negatives,
    /// yields an empty string.
    /// </summary>
    private string ConvertNumToWord(int num)
    {
        string l_Vague = "";
        switch (num)
        {
            case 1:
                l_Vague = StrDictionary.GetClientDictionaryString(1663001);
                break;
            case 2:
                l_Vague = StrDictionary.GetClientDictionaryString(1663002);
                break;
            case 3:
                l_Vague = StrDictionary.GetClientDictionaryString(1663003);
                break;
            case 4:
                l_Vague = StrDictionary.GetClientDictionaryString(1663004);
                break;
            case 5:
                l_Vague = StrDictionary.GetClientDictionaryString(1663005);
                break;
            case 6:
                l_Vague = StrDictionary.GetClientDictionaryString(1663006);
                break;
            case 7:
                l_Vague = StrDictionary.GetClientDictionaryString(1663007);
                break;
            case 8:
                l_Vague = StrDictionary.GetClientDictionaryString(1663008);
                break;
            case 9:
                l_Vague = StrDictionary.GetClientDictionaryString(1663009);
                break;
            default: break;
        }

        return l_Vague;
    }

    private void BuyItemOnClick()
    {
        if (!CanBuyItem())
        {
            return;
        }

        // Only the row id is sent; the local Count is not changed here, so the shown limit changes
        // only when UpdateItem or InitItem runs again.
        Garrevex.CG_BuyMarryShop l_Msg = new Garrevex.CG_BuyMarryShop();
        l_Msg.TabId = m_ItemData.TabId;
        Garrevex.NetworkSystem.Instance.SendMessage(l_Msg);
    }

    private bool CanBuyItem()
    {
        // The sound plays before any check, so refused clicks are still heard.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);

        if (m_ItemData == null)
        {
            return false;
        }

        // A sold-out item shows a tip and stops before the table lookup.
        if (m_ItemData.Count >= m_ItemData.SunCount)
        {
            MessageTipManager.ShowTips(2030457);
            return false;
        }

        Garrevex.Tab_MarryShopItem l_TabMarry = Garrevex.DataInstance<Garrevex.Tab_MarryShopItem>.Instance.GetDataById(m_ItemData.TabId);
        if (l_TabMarry == null)
        {
            return false;
        }

        if (l_TabMarry.ActivityType != GameManager.gameManager.ServerCfg.MarryPerfectActivityType)
        {
            return false;
        }

        // MoneyType 2 must be paid from YUANBAO alone; any other type accepts the sum of both
        // balances. E.g. CcurPrice 100 with 30 YUANBAO and 80 BIND_GOLD passes when MoneyType is
        // not 2 (110) but fails when it is (30).
        Garrevex.MONEYTYPE l_Tye = l_TabMarry.MoneyType == 2 ? Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO : Garrevex.MONEYTYPE.MONEYTYPE_BIND_GOLD;

        long l_Money = 0;
        if (l_Tye == Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO)
        {
            l_Money = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)l_Tye);
        }
        else
        {
            l_Money = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO) + GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)Garrevex.MONEYTYPE.MONEYTYPE_BIND_GOLD);
        }

        if (l_TabMarry.CcurPrice > l_Money)
        {
            MessageTipManager.ShowTips(3202);
            return false;
        }

        // Checked last, so the limit and money tips take precedence; when the flag is set, a UI is
        // opened instead of buying.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(Garrevex.EMissionFlagId.EMF_Level2PwdStage))
        {
            UIManager.ShowUI(491);
            return false;
        }

        return true;
    }
}
