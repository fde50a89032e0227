/*
 * Shows a confirmation panel for three operations on a hero's equipment: activating an equip,
 * raising its star level, or adding an unlock slot to a hero. An Event_ShowShenWangEquipOptTips
 * event carries the operation type and an id into Init. Init picks the star view or the slot view,
 * and each view fills the parallel consume-id and consume-count lists from a table row.
 * UpdateCostItemList then draws one icon per cost entry. The Ok button checks the backpack against
 * those same lists before sending the operation. An Event_ShenWangEquipActive event switches the
 * panel from activation to level-up and redraws it.
 */
using Garrevex;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShenWangEquipOptTips : ComponentBase
{
    private UIGrid m_Grid_ItemList;

    /// <summary>
    /// Holds the hero id. Init sets it directly for the slot view. The star view derives it from
    /// the equip id.
    /// </summary>
    private int HeroId { get; set; }

    /// <summary>
    /// Selects the labels, the table key and the message sent by the Ok button. Init sets it, and
    /// UpdateAfterEquipUnlock overwrites it.
    /// </summary>
    private DreamLandOpt m_ShenWangEquipOptType;
    private UICommonTitle m_Title;
    private ShenWangDianData m_ShenWangDianData;
    /// <summary>
    /// Display bit mask read once for show type 17000 and passed to every ChangeItem call on the
    /// cost icons.
    /// </summary>
    private int m_BitNum;
    /// <summary>
    /// Parallel to m_ConsumeCountList: the entry at index i is an item id, and its required count
    /// sits at the same index in the other list. A negative id marks an unused entry.
    /// </summary>
    private List<int> m_ConsumeIdList;
    private List<int> m_ConsumeCountList;
    /// <summary>
    /// Its meaning depends on the mode. In the star view it is the star level used in the star
    /// table key (0 for activation). In the slot view it is the hero's current base slot count.
    /// </summary>
    private int m_Level;
    private int m_EquipId;
    private GameObject m_Panel_UICommonTitle4;
    private GameObject m_Panel_ItemList;
    private UILabel m_Lb_Desc;
    private UILabel m_Lb_ConcelText;
    private UILabel m_Lb_OkText;
    private UIButton m_Btn_Cancel;
    private UIButton m_Btn_Ok;

    #region Super

    /// <summary>
    /// The order matters. InitAttributes fills the panel and button fields that InitData and
    /// BindEvents read. OnEnable is called here to register the event handlers.
    /// </summary>
    public override void Awake()
    {
        InitAttributes();
        InitData();
        BindEvents();
        OnEnable();
        Start();
    }

    private void InitData()
    {
        m_Grid_ItemList = m_Panel_ItemList.GetComponent<UIGrid>();
        m_Title = CheckAndAddComp<UICommonTitle>(m_Panel_UICommonTitle4);
        // The same id 639 is later passed to UIManager.CloseUI when the panel closes.
        m_Title.Init(639, true, false, MONEYTYPE.MONEYTYPE_BindMoney,
            MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);

        m_ShenWangDianData = GameManager.Instance.PlayerDataPool.ShenWangDianData;
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(17000);
        m_ConsumeIdList = new List<int>();
        m_ConsumeCountList = new List<int>();
    }

    private void Start()
    {
    }

    /// <summary>
    /// The id means different things by mode. For AddUnlockCount it is a hero id. For every other
    /// operation it is an equip id and goes to the star view.
    /// </summary>
    private void Init(DreamLandOpt optType, int id)
    {
        m_ShenWangEquipOptType = optType;
        if (optType == DreamLandOpt.AddUnlockCount)
        {
            InitUnlockSlotView(id);
        }
        else
        {
            InitUpStarView(id);
        }
    }

    public void InitUpStarView(int equipId)
    {
        m_EquipId = equipId;
        // Integer division drops the last digit of the equip id, so equip 1203 belongs to hero
        // 120.
        HeroId = equipId / 10;
        UpdateUpStarView();
    }

    public void UpdateUpStarView()
    {
        // equipData is only read in the level-up branch, to take its current Level.
        var equipData = m_ShenWangDianData.GetShenWangEquipData(HeroId, m_EquipId);
        if (m_ShenWangEquipOptType == DreamLandOpt.EquipActive)
        {
            m_Title.SetTitle(StrDictionary.GetClientDictionaryString(30300016));
			UIManager.SetLabel(m_Lb_Desc, StrDictionary.GetClientDictionaryString(30300015));
			UIManager.SetLabel(m_Lb_OkText, StrDictionary.GetClientDictionaryString(30300017));
			UIManager.SetLabel(m_Lb_ConcelText, StrDictionary.GetClientDictionaryString(30300018));
            m_Level = 0;
        }
        else
        {
			m_Title.SetTitle(StrDictionary.GetClientDictionaryString(30300020));
			UIManager.SetLabel(m_Lb_Desc, StrDictionary.GetClientDictionaryString(30300019));
            m_Level = equipData.Level;
			UIManager.SetLabel(m_Lb_OkText, StrDictionary.GetClientDictionaryString(30300021));
			UIManager.SetLabel(m_Lb_ConcelText, StrDictionary.GetClientDictionaryString(30300022));
        }

        // The star row key is the equip id times 100 plus the level. Equip 1203 at level 2 gives
        // key 120302, and activation uses level 0, giving 120300.
        var starTab = DataInstance<Tab_HuanJingEquipStar>.Instance.GetDataById(m_EquipId * 100 + m_Level);
        // A negative first cost id closes the panel instead of showing costs. The consume lists
        // then keep whatever they held before.
        if (starTab.CostItemIdList[0] < 0)
        {
            Btn_Cancel_OnClick();
            return;
        }

        // Both lists are cleared together so their indices stay paired.
        m_ConsumeIdList.Clear();
        m_ConsumeCountList.Clear();
        m_ConsumeIdList.AddRange(starTab.CostItemIdList);
        m_ConsumeCountList.AddRange(starTab.CostItemCountList);
        UpdateCostItemList();
    }

    private void InitUnlockSlotView(int heroId)
    {
        HeroId = heroId;
        m_Title.SetTitle(StrDictionary.GetClientDictionaryString(30300028));
        m_Level = m_ShenWangDianData.GetGroupHeroBaseSlotCount(HeroId);
        // Reads the row keyed one above the current slot count. Hero 120 with 3 base slots gives
        // 120*100 + 3 + 1 = 12004. When no such row exists, the method returns before setting the
        // description or button labels.
        var slotTab = DataInstance<Tab_HuanJingEquipSlot>.Instance.GetDataById(HeroId * 100 + m_Level + 1);
        if (slotTab == null)
        {
            return;
        }

        m_ConsumeIdList.Clear();
        m_ConsumeCountList.Clear();
        m_ConsumeIdList.Add(slotTab.CostItemId);
        m_ConsumeCountList.Add(slotTab.CostItemCount);
        UpdateCostItemList();
        // If the item row is missing, the name stays empty but the description is still built with
        // the cost count.
        var itemName = "";
        var itemTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(slotTab.CostItemId);
        if (itemTab != null)
        {
            itemName = itemTab.Name;
        }

        UIManager.SetLabel(m_Lb_Desc,
            StrDictionary.GetClientDictionaryString(30300027, itemName, slotTab.CostItemCount));
        UIManager.SetLabel(m_Lb_ConcelText, StrDictionary.GetClientDictionaryString(30300018));
        UIManager.SetLabel(m_Lb_OkText, StrDictionary.GetClientDictionaryString(30300025));
    }

    private void UpdateCostItemList()
    {
        // Counts the icons actually shown. Negative ids are skipped without using a child slot.
        int iconNum = 0;
        for (int i = 0; i < m_ConsumeIdList.Count; i++)
        {
            int itemId = m_ConsumeIdList[i];

            if (itemId >= 0)
            {
                UIItemCtrl iconCtrl;
                // Existing children of the item panel are reused by position. Only when there are
                // too few is a pooled big square item added. With ids [3001, -1, 3002], children 0
                // and 1 are used and iconNum ends at 2.
                if (iconNum < m_Panel_ItemList.transform.childCount)
                {
                    GameObject iconSmallSquare = m_Panel_ItemList.transform.GetChild(iconNum).gameObject;
                    iconCtrl = CheckAndAddComp<UIItemCtrl>(iconSmallSquare);
                }
                else
                {
                    GameObject squareBigItem = CommonItemManager.Instacne.GetCommonItemByCommonItemType(CommonItemType
                        .Square_Big);
                    iconCtrl =
                        Singleton<GameObjPool>.Instance.AddChild<UIItemCtrl>("SquareItemBig",
                            m_Panel_ItemList,
                            true,
                            squareBigItem);
                }

                UIChecker.SetActive(iconCtrl.gameObject, true);

                var item = new Games.Item.CItem();
                item.ItemId = itemId;
                // The item carries the player's backpack count. SetNeedCount gives the required
                // count from the same index i, so the icon can show what is owned against what is
                // needed.
                item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
                iconCtrl.SetNeedCount(m_ConsumeCountList[i], true);
                iconCtrl.ChangeItem(item, m_BitNum);
                iconCtrl.SetBtnOnClickNoneBtn();
                iconNum++;
            }
        }

        // The number of icons in use is handed over so children beyond it, left from a longer
        // earlier list, can be dealt with.
        ShenWangDianManager.HideNoUseItem(m_Panel_ItemList.transform, iconNum);
        AddAndProcessCoroutine(DelayCall());
    }

    /// <summary>
    /// Waits until the end of the frame before repositioning, so the grid lays out the children
    /// activated or added during this frame.
    /// </summary>
    IEnumerator DelayCall()
    {
        yield return new WaitForEndOfFrame();
        m_Grid_ItemList.Reposition();
    }

    /// <summary>
    /// Returns false at the first non-negative id whose backpack count is below its paired required
    /// count. Negative ids are ignored, and an empty list returns true.
    /// </summary>
    private bool CheckConsumeItem()
    {
        for (int i = 0;
             i < m_ConsumeIdList.Count;
             i++)
        {
            var itemId = m_ConsumeIdList[i];
            if (itemId >= 0 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId) <
                m_ConsumeCountList[i])
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// After activation, the same equip is shown again in level-up mode, so the next cost comes
    /// from its stored level.
    /// </summary>
    private void UpdateAfterEquipUnlock()
    {
        m_ShenWangEquipOptType = DreamLandOpt.EquipLevelUp;
        UpdateUpStarView();
    }

    /// <summary>
    /// Only refreshes when the event's equip id matches the one shown, and ignores starNum.
    /// </summary>
    private void UpdateAfterUpStar(int equipId, int starNum)
    {
        if (equipId != m_EquipId)
        {
            return;
        }

        UpdateUpStarView();
    }

    #endregion

    #region 系统自带

    /// <summary>
    /// OnDisable unregisters both event handlers, so the event manager stops calling back into this
    /// component once it is destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        PartMemberDispose();
        OnDisable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<DreamLandOpt, int>(EEventType.Event_ShowShenWangEquipOptTips, Init);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenWangEquipActive, UpdateAfterEquipUnlock);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<DreamLandOpt, int>(EEventType.Event_ShowShenWangEquipOptTips, Init);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenWangEquipActive, UpdateAfterEquipUnlock);
    }

    #endregion

    #region BtnClick

    private void Btn_Cancel_OnClick()
    {
        UIManager.CloseUI(639);
    }

    private void Btn_Ok_OnClick()
    {
        if (m_ShenWangEquipOptType == DreamLandOpt.AddUnlockCount)
        {
            // Rebuilds the key from HeroId and the slot count stored when the view was opened,
            // which matches the row whose costs are on screen.
            var slotTab = DataInstance<Tab_HuanJingEquipSlot>.Instance.GetDataById(HeroId * 100 + m_Level + 1);
            if (slotTab == null)
            {
                MessageTipManager.ShowTips(1663014);
                return;
            }

            if (!CheckConsumeItem())
            {
                MessageTipManager.ShowTips(4533);
                return;
            }

            ShenWangDianData.SendMsg(DreamLandOpt.AddUnlockCount, HeroId);

            // The slot path closes the panel right after sending. The star path below leaves it
            // open.
            Btn_Cancel_OnClick();
        }
        else
        {
            // The same key as UpdateUpStarView. A missing row shows a tip and sends nothing.
            var starTab = DataInstance<Tab_HuanJingEquipStar>.Instance.GetDataById(m_EquipId * 100 + m_Level);
            if (starTab == null)
            {
                MessageTipManager.ShowTips(30300014);
                return;
            }

            if (!CheckConsumeItem())
            {
                MessageTipManager.ShowTips(4533);
                return;
            }

            // Sends the current operation type, so the same button performs either activation or
            // level-up.
            ShenWangDianData.SendMsg(m_ShenWangEquipOptType, HeroId, m_EquipId);
        }
    }

    #endregion

    #region 初始化

    /// <summary>
    /// The list indices must match how the prefab's AttributeList is filled. Objects 0 and 1 are
    /// the title and item panels. Labels 0 to 2 are the description, cancel and ok texts. Buttons 0
    /// and 1 are cancel and ok.
    /// </summary>
    private void InitAttributes()
    {
        AttributeList attrList = transform.GetComponent<AttributeList>();
        m_Panel_UICommonTitle4 = attrList.m_lstGameObj[0];
        m_Panel_ItemList = attrList.m_lstGameObj[1];
        m_Lb_Desc = attrList.m_lstLabel[0];
        m_Lb_ConcelText = attrList.m_lstLabel[1];
        m_Lb_OkText = attrList.m_lstLabel[2];
        m_Btn_Cancel = attrList.m_lstUIButton[0];
        m_Btn_Ok = attrList.m_lstUIButton[1];
    }

    private void BindEvents()
    {
        m_Btn_Cancel.onClick.Add(new EventDelegate(Btn_Cancel_OnClick));
        m_Btn_Ok.onClick.Add(new EventDelegate(Btn_Ok_OnClick));
    }

    private void PartMemberDispose()
    {
        m_Panel_UICommonTitle4 = null;
        m_Panel_ItemList = null;
        m_Lb_Desc = null;
        m_Lb_ConcelText = null;
        m_Lb_OkText = null;
        m_Btn_Cancel = null;
        m_Btn_Ok = null;
    }

    #endregion
}
