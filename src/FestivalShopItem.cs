using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// One row of a festival exchange shop: the goods, the cost ("have/need", red when short) and a
/// buy or disabled button. Which shop it belongs to decides the activity id of the buy request
/// and the mission data range that counts the purchases (base id + ItemIndex - 1).
/// </summary>
public class FestivalShopItem : ComponentBase
{
    private const int ShopMoneyId = 150000009;

    private UILabel m_ItemName;
    private UILabel m_Cost;
    private UIItemCtrl m_CostItem;
    private UIItemCtrl m_ShowItem;
    private GameObject m_CanBtn;
    private GameObject m_NoBtn;
    private int m_BitNum;
    private bool m_bInited;

    private FestivalShopItemInfo m_Info;
    private ETriggerActivityype m_ActivityType;
    private EMissionDataId m_BuyCountBase;

    /// <summary>
    /// AttributeList: objects 0 cost icon, 1 goods icon, 2 buy button, 3 disabled button;
    /// labels 0 goods name, 1 cost.
    /// </summary>
    private void InitInspector()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(9003);
        AttributeList attrList = GetAttrList();
        List<GameObject> objList = attrList.m_lstGameObj;
        m_CostItem = CheckAndAddComp<UIItemCtrl>(objList[0]);
        m_ShowItem = CheckAndAddComp<UIItemCtrl>(objList[1]);
        m_CanBtn = objList[2];
        m_NoBtn = objList[3];
        m_ItemName = attrList.m_lstLabel[0];
        m_Cost = attrList.m_lstLabel[1];
        UIEventListener.Get(m_CanBtn).onClick = OnBuyClick;
    }

    public override void Awake()
    {
        InitInspector();
    }

    public void InitItem(FestivalShopItemInfo vInfo, ETriggerActivityype eType, EMissionDataId eBuyCountBase)
    {
        InitInspector();
        m_Info = vInfo;
        m_ActivityType = eType;
        m_BuyCountBase = eBuyCountBase;
        if (vInfo == null)
        {
            return;
        }
        Tab_CommonItem itemTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(vInfo.ItemId);
        if (itemTab == null)
        {
            return;
        }
        m_ItemName.text = itemTab.Name;

        Games.Item.CItem showItem = new Games.Item.CItem();
        showItem.ItemId = vInfo.ItemId;
        m_ShowItem.ChangeItem(showItem, m_BitNum);
        m_ShowItem.SetBtnOnClickNoneBtnAndNoneGetPath();

        Games.Item.CItem costItem = new Games.Item.CItem();
        if (vInfo.ConsumMoney >= 0)
        {
            costItem.ItemId = ShopMoneyId;
            m_CostItem.ChangeItem(costItem, m_BitNum);
            m_CostItem.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        else
        {
            costItem.ItemShowGetPath = true;
            costItem.ItemId = vInfo.ConsumItemId;
            m_CostItem.ChangeItem(costItem, m_BitNum);
            m_CostItem.m_ShowGetPath = true;
            m_CostItem.SetBtnOnClickNoneBtn();
        }
        OnEcharge();
    }

    /// <summary>
    /// Refreshes the buttons and the cost text from the bag, the money and the bought count.
    /// </summary>
    public void OnEcharge()
    {
        if (m_Info == null)
        {
            return;
        }
        InitInspector();
        long nHave = m_Info.ConsumMoney < 0
            ? GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_Info.ConsumItemId)
            : GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(m_Info.ConsumMoney);
        bool bCanBuy = GetLeftCount() > 0 && m_Info.ConsumNum <= nHave;
        m_CanBtn.SetActive(bCanBuy);
        m_NoBtn.SetActive(!bCanBuy);
        m_Cost.text = (m_Info.ConsumNum > nHave ? "[F93F4C]" : "[FBFFFF]") + nHave + "/" + m_Info.ConsumNum;
    }

    private int GetLeftCount()
    {
        int nBought = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)((int)m_BuyCountBase + m_Info.ItemIndex - 1));
        int nLeft = m_Info.CanBuyNum - nBought;
        return nLeft < 0 ? 0 : nLeft;
    }

    /// <summary>
    /// Activity id of the buy request for each shop.
    /// </summary>
    private int GetActivityId()
    {
        switch (m_ActivityType)
        {
            case ETriggerActivityype.Type_XinWuExchange:
                return 8;
            default:
                return -1;
        }
    }

    private void OnBuyClick(GameObject go)
    {
        if (m_Info == null || GetActivityId() < 0)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        if (GetLeftCount() <= 0)
        {
            return;
        }
        if (m_Info.ConsumMoney < 0)
        {
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_Info.ConsumItemId) < m_Info.ConsumNum)
            {
                Tab_CommonItem consumItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_Info.ConsumItemId);
                MessageTipManager.ShowTips(2713, consumItem != null ? consumItem.Name : "");
                return;
            }
        }
        else if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(m_Info.ConsumMoney) < m_Info.ConsumNum)
        {
            return;
        }
        // The goods go into the bag, so a free slot is needed before asking the server.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() <= 0)
        {
            MessageTipManager.ShowTips(13050);
            return;
        }
        CG_TimeLimitActivity_Ask vMsg = new CG_TimeLimitActivity_Ask();
        vMsg.TimeLimitActivityId = GetActivityId();
        vMsg.SelectIndex = m_Info.ShopId;
        vMsg.BuyNum = 1;
        NetworkSystem.Instance.SendMessage(vMsg);
    }
}
