// TypeList
//1671001~1671999

using Garrevex;
using Games.Item;
using UnityEngine;
using System.Collections.Generic;

class XianShiQiangGouGift : ComponentBase
{
    /// <summary>
    /// m_BtnNoBuy has no click handler; UpdateLimitNum only swaps it with m_BtnBuy once the
    /// remaining count reaches zero.
    /// </summary>
    UIGrid m_ItemGrid = null;
    GameObject m_BigItem = null;
    UILabel m_BtnLabel = null;
    UILabel m_LimitLabel = null;
    UIButton m_BtnBuy = null;
    UIButton m_BtnNoBuy = null;

    /// <summary>
    /// Slot index read from the prefab. It selects this panel's entry in vTab.RMBList and
    /// vTab.LimitNumList, sets the offset of its purchase counter from
    /// EMD_XianShiQiangGouGiftBuy01, and filters incoming item events.
    /// </summary>
    int nIndex = 0;
    /// <summary>
    /// Row chosen by the mission-data value EMD_XianShiQiangGouRewardId and reloaded on every
    /// OnEnable. OnClickBuy and UpdateBtn read it without a null check, so it must be loaded before
    /// either runs.
    /// </summary>
    Tab_SYHXianShiQiangGou vTab = null;

    int m_BitNum = 0;
    /// <summary>
    /// Holder node passed to HideChildren and GetChild for the extra item grid. Awake creates it
    /// once, after OnEnable has already sent its request.
    /// </summary>
    GameObject itemRoot;

    /// <summary>
    /// The list indices follow the prefab's AttributeList layout, so reordering that list silently
    /// rebinds these fields.
    /// </summary>
    void InitAttr()
    {
        AttributeList list = this.gameObject.GetComponent<AttributeList>();
        m_ItemGrid = list.m_lstGameObj[0].GetComponent<UIGrid>();
        m_BigItem = list.m_lstGameObj[1];
        m_BtnLabel = list.m_lstLabel[0];
        m_LimitLabel = list.m_lstLabel[1];
        nIndex = list.m_lstIntValue[0];
        m_BtnBuy = list.m_lstUIButton[0];
        m_BtnNoBuy = list.m_lstUIButton[1];

        m_BtnBuy.onClick.Add(new EventDelegate(OnClickBuy));
    }

    public override void Awake()
    {
        // InitAttr must run first because OnEnable writes m_BtnLabel. The event handlers are
        // registered before the request goes out, so the item reply has a listener.
        InitAttr();
        HandlerOnEnable();
        OnEnable();

        // 特殊 一个礼包右边需要格子的数量
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EBitNumOfItemShowType.EBit_XianShiQiangGouItem);
        if (itemRoot == null)
        {
            itemRoot = UIManager.CreateEmptyNode(gameObject);
        }
    }

    /// <summary>
    /// Prices the purchase from the Tab_RMB row at vTab.RMBList[nIndex]. The amount sent is
    /// Price/100, and nDefRecId is "1" when ShopId is positive, otherwise Price/10. For example,
    /// Price 600 with ShopId 0 sends amount 6 and nDefRecId "60".
    /// </summary>
    void OnClickBuy()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        PlayerData pd = GameManager.gameManager.PlayerDataPool;
        LoginData ld = GameManager.gameManager.LoginInfo;
        Tab_RMB data = DataInstance<Tab_RMB>.Instance.GetDataById(vTab.RMBList[nIndex]);
        int nDefRecId = data.ShopId > 0 ? 1 : data.Price / 10;
        Utils.Pay(data.Name, data.ID, 1, data.Price / 100, data.Name, pd.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), pd.MainPlayerBaseAttr.Level,
           pd.MainPlayerBaseAttr.RoleName, ld.AccData.m_nServerId.ToString(), ld.AccData.m_strServerName, pd.VipLvl.ToString(), data.PlatformProductId, data.ShopId, nDefRecId.ToString(), false);
    }

    /// <summary>
    /// These handlers are removed only in OnDestroy, so the panel keeps receiving both events while
    /// it is disabled.
    /// </summary>
    void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, List<int>, List<int>>(EEventType.Event_XianShiQiangGouItem, UpdateItem);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateRechargeFirstBuyFlag, UpdateBtn);
    }
    public override void OnEnable()
    {
        // The request carries nIndex; UpdateItem ignores item events whose index differs, so each
        // gift panel only takes its own reply.
        CG_XianShiQiangGou_Ask pMsg = new CG_XianShiQiangGou_Ask();
        pMsg.Index = nIndex;
        NetworkSystem.Instance.SendMessage(pMsg);
        vTab = DataInstance<Tab_SYHXianShiQiangGou>.Instance.GetDataById(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_XianShiQiangGouRewardId));
        if (vTab == null)
        {
            return;
        }
        m_BtnLabel.text = string.Format("{0}元", DataInstance<Tab_RMB>.Instance.GetDataById(vTab.RMBList[nIndex]).Price);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        CEventManager.Instance.UnRegisterEvent<int, List<int>, List<int>>(EEventType.Event_XianShiQiangGouItem, UpdateItem);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateRechargeFirstBuyFlag, UpdateBtn);
    }

    /// <summary>
    /// Entry 0 fills the large item and entries 1 to 3 fill the grid, so a six-item list shows one
    /// large item and three small ones. Both lists must be non-empty and at least as long as the
    /// loop reaches.
    /// </summary>
    public void UpdateItem(int index, List<int> vItemId, List<int> vItemNum)
    {
        if (index != nIndex)
        {
            return;
        }

        CItem item = new CItem();
        item.ItemId = vItemId[0];
        item.ItemCount = vItemNum[0];
        UIItemCtrl ic = CheckAndAddComp<UIItemCtrl>(m_BigItem, true, null);
        ic.ChangeItem(item, m_BitNum);
        ic.SetBtnOnClickNoneBtnAndNoneGetPath();
        ic.gameObject.SetActive(true);

        // Existing grid children are hidden first so a shorter list does not leave stale entries
        // visible; GetChild then supplies one node per extra item, with m_BigItem as its source.
        NGUITools.HideChildren(m_ItemGrid, itemRoot, 0);
        for (int i = 1; i < System.Math.Min(vItemId.Count, 4); ++i)
        {
            item = new CItem();
            item.ItemId = vItemId[i];
            item.ItemCount = vItemNum[i];

            var childNode = NGUITools.GetChild(m_ItemGrid.gameObject, itemRoot, m_BigItem);
            ic = CheckAndAddComp<UIItemCtrl>(childNode, true, null);
            ic.ChangeItem(item, m_BitNum);
            ic.SetBtnOnClickNoneBtnAndNoneGetPath();
            ic.gameObject.SetActive(true);
            // Grid items are drawn at 0.9 scale, smaller than the large item.
            childNode.transform.localScale = new Vector3(0.9f, 0.9f, 1);
        }
        m_ItemGrid.Reposition();
    }

    /// <summary>
    /// Finds the position of the bought item id in vTab.ItemIdList and adds one to the matching
    /// counter EMD_XianShiQiangGouGiftBuy01 + i. A match at i = 1 bumps the second counter. Only
    /// the first match counts; an unknown id changes nothing.
    /// </summary>
    void UpdateBtn(int nItemId)
    {
        for (int i = 0; i < vTab.ItemIdList.Count; ++i)
        {
            if (nItemId != vTab.ItemIdList[i])
            {
                continue;
            }

            GameManager.gameManager.MissionManager.Missions.SetMissionDataById((EMissionDataId)((int)EMissionDataId.EMD_XianShiQiangGouGiftBuy01 + i)
                , GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)((int)EMissionDataId.EMD_XianShiQiangGouGiftBuy01 + i)) + 1);
            return;
        }
    }

    /// <summary>
    /// The window calls this every Update. Remaining = LimitNumList[nIndex] minus this slot's
    /// counter; a limit of 3 with 1 bought leaves 2 and shows the buy button.
    /// </summary>
    public void UpdateLimitNum()
    {
        if (vTab == null)
        {
            return;
        }
        int nNum = vTab.LimitNumList[nIndex] - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)((int)EMissionDataId.EMD_XianShiQiangGouGiftBuy01 + nIndex));
        // Zero or negative remainders are clamped to 0 for display, and the non-buy button
        // replaces the buy button.
        if (nNum <= 0)
        {
            nNum = 0;
            m_BtnBuy.gameObject.SetActive(false);
            m_BtnNoBuy.gameObject.SetActive(true);
            m_LimitLabel.text = StrDictionary.GetClientDictionaryString(2003164) + nNum.ToString();
        }
        else
        {
            m_BtnBuy.gameObject.SetActive(true);
            m_BtnNoBuy.gameObject.SetActive(false);
            m_LimitLabel.text = StrDictionary.GetClientDictionaryString(2003165) + nNum.ToString();
        }
    }
}
