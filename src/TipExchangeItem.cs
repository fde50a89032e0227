/*
 * Shows an exchange pop-up for one item, filled when the init event arrives with an entry id, item
 * id, maximum count and unit price. The quantity starts at 1 each time. The add and subtract
 * buttons and the number board event change it, and each change refreshes the total price and its
 * affordability colour. The buy button sends the entry id and chosen count to the server and
 * closes the UI. Event handlers are registered in OnEnable and removed in OnDisable, which
 * OnDestroy also calls.
 */
using UnityEngine;
using Games.Item;
using Garrevex;


public class TipExchangeItem : ComponentBase
{
    private UISprite m_BgIcon;

    private UIItemCtrl m_ItemCtrl;

    private UILabel m_ItemName;
    
    private UILabel m_ItemLimit;

    private UISprite m_QualityBg;
    
    private UILabel m_ItemSummary;

    private GameObject m_CostObj;
    private UILabel m_CostCount;
    private UILabel m_CostPrice;
    private GameObject m_BuyBtn;

    private GameObject m_NumBoard;

    /// <summary>
    /// m_nId is what the buy request sends to identify the entry. m_nCount is the chosen quantity,
    /// capped by m_nCountMax from the init event.
    /// </summary>
    private int m_nId;
    private int m_nItemId;
    private int m_nCount;
    private int m_nPrice;
    private int m_nCountMax;

    /// <summary>
    /// Captured once in SetAttributes, so UpdateSize always offsets from the prefab layout rather
    /// than from an earlier resize.
    /// </summary>
    private Vector3 m_CostBasePos;
    private Vector3 m_BuyBtnBasePos;
    private int m_BgBaseHeight;

    private void SetAttributes()
    {
        AttributeList tAttrList = GetAttrList();

        m_BgIcon = tAttrList.m_lstGameObj[0].GetComponent<UISprite>();
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(tAttrList.m_lstGameObj[1]);
        m_ItemName = tAttrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_ItemLimit = tAttrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_QualityBg = tAttrList.m_lstGameObj[4].GetComponent<UISprite>();
        m_ItemSummary = tAttrList.m_lstGameObj[5].GetComponent<UILabel>();

        m_CostObj = tAttrList.m_lstGameObj[6];
        m_CostCount = tAttrList.m_lstGameObj[7].GetComponent<UILabel>();
        m_CostPrice = tAttrList.m_lstGameObj[8].GetComponent<UILabel>();
        m_BuyBtn = tAttrList.m_lstGameObj[9];
        m_NumBoard = tAttrList.m_lstGameObj[10];

        m_CostBasePos = m_CostObj.transform.localPosition;
        m_BuyBtnBasePos = m_BuyBtn.transform.localPosition;
        m_BgBaseHeight = m_BgIcon.height;
    }

    /// <summary>
    /// Registers the event handlers right after binding, so an init event raised while the UI opens
    /// is handled.
    /// </summary>
    public override void Awake()
    {
        SetAttributes();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, int, int, int>(EEventType.Event_InitFIFAExchange, InitFIFAExchange);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ChoseNumBoard, ChoseNumBoard);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, int, int, int>(EEventType.Event_InitFIFAExchange, InitFIFAExchange);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ChoseNumBoard, ChoseNumBoard);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }
    
    /// <summary>
    /// A temporary CItem carrying only the item id is used to look up the common item record for
    /// display. The summary text must be set before UpdateSize, which reads the label height it
    /// produces.
    /// </summary>
    private void InitFIFAExchange(int nId, int nItemId, int nCountMax, int nPrice)
    {
        m_nId = nId;
        m_nItemId = nItemId;
        m_nCountMax = nCountMax;
        m_nPrice = nPrice;
        m_nCount = 1;

        Games.Item.CItem CItem = new Games.Item.CItem();
        CItem.ItemId = nItemId;
        m_ItemCtrl.ChangeItem(CItem);

        m_ItemName.text = CItem.GetCommonItemTab.Name;

        GetPopItemUserLimit(CItem.GetCommonItemTab, m_ItemLimit);
        UIManager.SetLabel(m_ItemSummary, GetPopItemSummaryContent(CItem.GetCommonItemTab));

        UpdateCost();
        UpdateSize();
    }

    /// <summary>
    /// Each 23-unit summary line after the first pushes the cost and button down by 23 and grows
    /// the background. For example, height 69 gives 3 lines and an extra 46. The shifts start from
    /// the layout captured at setup, so repeated init gives the same result.
    /// </summary>
    void UpdateSize()
    {
        int nAdd = m_ItemSummary.height / 23;
        m_CostObj.transform.localPosition = m_CostBasePos + new Vector3(0, -(nAdd - 1) * 23, 0);
        m_BuyBtn.transform.localPosition = m_BuyBtnBasePos + new Vector3(0, -(nAdd - 1) * 23, 0);

        m_BgIcon.height = m_BgBaseHeight + (nAdd - 1) * 23;
        // The background's y position is half its new height, so a height of 400 places it at 200.
        m_BgIcon.transform.localPosition = new Vector3(0, m_BgIcon.height / 2, 0);
    }

    /// <summary>
    /// The total is price times count, so 30 times 3 shows 90. It uses one colour when the player's
    /// coin balance of that type covers the total and another when it does not.
    /// </summary>
    void UpdateCost()
    {
        m_CostCount.text = m_nCount.ToString();
        m_CostPrice.text = (m_nPrice * m_nCount).ToString();

        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(E_MoneyType.E_MoneyType_WorldCupCoin) >= m_nPrice * m_nCount)
        {
            m_CostPrice.color = Utils.GetColorByString("E3D589");
        }
        else
        {
            m_CostPrice.color = Utils.GetColorByString("ff0a0a");
        }
    }

    /// <summary>
    /// 使用需求:等级，转生
    /// </summary>
    private void GetPopItemUserLimit(Tab_CommonItem select_item, UILabel vLabel)
    {
        string value = StrDictionary.GetClientDictionaryString(2003113);
        if (select_item.MinLevelRequire > 1)
        {
            value = Utils.GetLvlString(select_item.MinLevelRequire, true) + Utils.Ji;
            if (GameManager.gameManager.PlayerDataPool.AttrData.Level < select_item.MinLevelRequire)
            {
                vLabel.color = Color.red;
            }
            else
            {
                vLabel.color = Color.white;
            }
        }
        else if (select_item.MinAdvRequire > 1)
        {
            var data = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(select_item.MinAdvRequire);
            if (data != null)
            {
                value = data.Name;
            }
            if (GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID < select_item.MinAdvRequire)
            {
                vLabel.color = Color.red;
            }
            else
            {
                vLabel.color = Color.white;
            }
        }

        vLabel.text = value;
    }

    private string GetPopItemSummaryContent(Tab_CommonItem select_item)
    {
        return select_item.Tips.Replace("[43596b]", "[C4C4C4]").Replace("#r", "\n").Replace("\\n", "\n");
    }

    /// <summary>
    /// Values at or above the maximum become the maximum, so with a maximum of 5 a choice of 9
    /// gives 5.
    /// </summary>
    private void ChoseNumBoard(int nNum)
    {
        m_nCount = nNum;
        if(m_nCount >= m_nCountMax)
        {
            m_nCount = m_nCountMax;
        }

        UpdateCost();
    }

    public void ShowNumBoard()
    {
        m_NumBoard.SetActive(true);
    }

    /// <summary>
    /// The equality test relies on the count never going past the maximum; at the maximum it shows
    /// a tip instead of adding.
    /// </summary>
    public void AddBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_nCount == m_nCountMax)
        {
            MessageTipManager.ShowTips(ClientTipConst.ClientTip_2003114);
            return;
        }

        m_nCount++;
        UpdateCost();
    }

    /// <summary>
    /// At 1 the count stays put and a tip is shown, so the quantity never drops below one through
    /// this button.
    /// </summary>
    public void SubBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_nCount == 1)
        {
            MessageTipManager.ShowTips(ClientTipConst.ClientTip_2003115);
            return;
        }
        
        m_nCount--;
        UpdateCost();
    }

    public void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.CloseUI(365);
    }

    /// <summary>
    /// The request carries the entry id and the current count, and the UI closes without waiting
    /// for the server's reply.
    /// </summary>
    public void BuyBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        CG_BuyWorldCupShopItem req = new CG_BuyWorldCupShopItem();
        req.Id = m_nId;
        req.Count = m_nCount;
        NetworkSystem.Instance.SendMessage(req);
        UIManager.CloseUI(365);
    }
}
