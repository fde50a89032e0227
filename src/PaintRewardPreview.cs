/*
 * Builds a preview of this season's painting rewards: a character model, a grid of reward items, a
 * grid of payment items and a total value. Awake creates two empty nodes, wires the widgets in
 * InitAttr and then calls Init, which needs those fields already set. Init picks the reward table
 * rows for the season and merges them into reward items with summed counts. It also builds payment
 * items ordered by SortRewardItem, fills one grid with each list and writes the total from the pay
 * table. The close and buy buttons both close UI 598 and fire a reset event; buy also opens UI
 * 597.
 */
using Games.Item;
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;

class PaintRewardPreview : ComponentBase
{
    public UIModel m_Model;
    /// <summary>
    /// Row id looked up in Tab_CharModel by Init to choose the model that m_Model shows.
    /// </summary>
    private const int m_ModelId = 73000;
    /// <summary>
    /// Empty nodes made in Awake under this object and passed, with each grid, to
    /// NGUITools.HideChildren and GetChild; itemRoot01 goes with the low grid, itemRoot02 with the
    /// high grid.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;
    private UIScrollView m_scrollViewLow;
    private UIGrid m_gridLow;
    private UIScrollView m_scrollViewHigh;
    private UIGrid m_gridHigh;
    private GameObject m_itemPrefLow;
    private GameObject m_itemPrefHigh;
    private UILabel m_totalValue;
    /// <summary>
    /// Value from Utils.GetBitNumOfItemShowTypeList, handed to every UIItemCtrl.ChangeItem call in
    /// Init.
    /// </summary>
    private int m_BitNum;
    private WELTATROZhanJiaPainting ZhanJiaPaintingData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ZhanJiaData.ZhanJiaPaintingData;
        }
    }
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }
        // InitAttr has to run before Init, which reads the model, grids, prefabs and label it
        // assigns; the two nodes above are also made first because Init passes them on.
        InitAttr();
        OnEnable();
        Init();
    }
    private void InitAttr()
    {
        // Widgets come from fixed slots of the attribute list: 0 model, 1 and 2 the low scroll
        // view and grid, 3 and 4 the high scroll view and grid, 5 and 6 the two window prefabs, 7
        // the total label; button 0 closes and button 1 buys.
        AttributeList mAttributeList = GetAttrList();
        List<GameObject> _objList = mAttributeList.m_lstGameObj;
        m_Model = this.CheckAndAddComp<UIModel>(_objList[0], true);
        m_scrollViewLow = _objList[1].GetComponent<UIScrollView>();
        m_gridLow = _objList[2].GetComponent<UIGrid>();
        m_scrollViewHigh = _objList[3].GetComponent<UIScrollView>();
        m_gridHigh = _objList[4].GetComponent<UIGrid>();
        m_itemPrefLow = _objList[5];
        m_itemPrefHigh = _objList[6];
        m_totalValue = _objList[7].GetComponent<UILabel>();
        mAttributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        mAttributeList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickBuy));
    }
    private void Init()
    {
        // Show Model
        Tab_CharModel mTab_Model = DataInstance<Tab_CharModel>.Instance.GetDataById(m_ModelId);
        // A missing model row only skips the model; the reward lists are still built.
        if (mTab_Model != null)
        {
            m_Model.ShowUIModel(mTab_Model.ResPath, mTab_Model.Id, -1, true);
        }

        // Get Reward Array
        List<int> ItemIdList = new List<int>();
        List<int> ItemNumList = new List<int>();
        List<int> paymentItemIdList = new List<int>();
        List<int> paymentItemNumList = new List<int>();
        List<Tab_ShenWangZhanJiaPaintingReward> mTab_List = new List<Tab_ShenWangZhanJiaPaintingReward>();
        mTab_List.Clear();
        List<Tab_ShenWangZhanJiaPaintingReward> mList = DataInstance<Tab_ShenWangZhanJiaPaintingReward>.Instance.ListData;
        // Odd season ids give 0 and keep rows with ID below 1000; even ids give 1000 and keep rows
        // above 1000, so a row with ID exactly 1000 is kept in neither case. For season 3, 3 % 2
        // is 1, so only rows below 1000 are used.
        int Incorece = GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId % 2 == 1 ? 0 : 1000;

        for (int i = 0; i < mList.Count; i++)
        {
            if (Incorece == 1000)
            {
                if (mList[i].ID > 1000)
                {
                    mTab_List.Add(mList[i]);
                }
            }
            else if (Incorece == 0)
            {
                if (mList[i].ID < 1000)
                {
                    mTab_List.Add(mList[i]);
                }
            }
        }
        // ItemIdList and ItemNumList stay parallel: a repeated ItemId adds its ItemNum to the
        // first entry for that id, so rows giving item 5 with counts 2 and 3 yield one entry for 5
        // with count 5. Payment ids are only collected here, each once, with a zero count
        // placeholder; -1 entries in PayItemIdList are skipped.
        for (int i = 0; i < mTab_List.Count; i++)
        {
            if (ItemIdList.Contains(mTab_List[i].ItemId))
            {
                for (int j = 0; j < ItemIdList.Count; j++)
                {
                    if (ItemIdList[j] == mTab_List[i].ItemId)
                    {
                        ItemNumList[j] += mTab_List[i].ItemNum;
                        break;
                    }
                }
            }
            else
            {
                ItemIdList.Add(mTab_List[i].ItemId);
                ItemNumList.Add(mTab_List[i].ItemNum);
            }
            for (int k = 0; k < mTab_List[i].PayItemIdList.Count; k++)
            {
                if (mTab_List[i].PayItemIdList[k] != -1)
                {
                    if (!paymentItemIdList.Contains(mTab_List[i].PayItemIdList[k]))
                    {
                        paymentItemIdList.Add(mTab_List[i].PayItemIdList[k]);
                        paymentItemNumList.Add(0);
                    } 
                }
            }
        }
        // Sorting only the id list keeps the lists aligned because every count is still zero; the
        // counts are summed in the next pass, after the order is final, so each sum lands beside
        // its id.
        paymentItemIdList.Sort(SortRewardItem);
        for (int i = 0; i < mTab_List.Count; i++)
        {
            for (int k = 0; k < mTab_List[i].PayItemIdList.Count; k++)
            {
                if (mTab_List[i].PayItemIdList[k] != -1)
                {
                    if (paymentItemIdList.Contains(mTab_List[i].PayItemIdList[k]))
                    {
                        for (int j = 0; j < paymentItemIdList.Count; j++)
                        {
                            if (paymentItemIdList[j] == mTab_List[i].PayItemIdList[k])
                            {
                                // PayItemNunList is read with the same index k as PayItemIdList,
                                // so the two lists of a row must line up.
                                paymentItemNumList[j] += mTab_List[i].PayItemNunList[k];
                                break;
                            }
                        }
                    }
                }
            }
        }
        // Create Low Rare Item
        if (m_gridLow != null)
            NGUITools.HideChildren(m_gridLow, itemRoot01);
        CItem itemLow = null;
        Tab_CommonItem tab_CommonItem = null;

        // Each merged reward gets one low window whose item control shows the summed count.
        for (int i = 0; i < ItemIdList.Count; i++)
        {
            GameObject itemWindow = NGUITools.GetChild(m_gridLow.gameObject, itemRoot01, m_itemPrefLow);
            GameObject itemObj = itemWindow.transform.Find("ItemRoot/SquareItemBig").gameObject;
            UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(itemObj, true);
            itemLow = new CItem();
            itemLow.ItemId = ItemIdList[i];
            itemLow.ItemCount = ItemNumList[i];
            itemCtrl.ChangeItem(itemLow, m_BitNum);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            tab_CommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(ItemIdList[i]);
            if (tab_CommonItem != null)
            {
                // The window name is 10 minus the item quality, so quality 4 gives "6" and a
                // higher quality gives a smaller number; without a common item row the name is
                // left unchanged.
                int setIndex = 10 - tab_CommonItem.Quality;
                itemWindow.name = setIndex.ToString();
            }
        }
        if (m_gridLow != null)
        {
            m_gridLow.Reposition();
            m_scrollViewLow.ResetPosition();
        }
        // Create High Rare Item
        if (m_gridHigh != null)
            NGUITools.HideChildren(m_gridHigh, itemRoot02);
        // Payment items go two per window, stepping i by 2: index i fills the left slot and i + 1
        // the right. With 5 payment ids windows are built for i = 0, 2 and 4, and the last one has
        // its right slot hidden.
        for (int i = 0; i < paymentItemIdList.Count; i += 2)
        {
            GameObject itemWindow = NGUITools.GetChild(m_gridHigh.gameObject, itemRoot02, m_itemPrefHigh);
            EItemClass itemClass = ItemTool.GetItemClass(paymentItemIdList[i]);
            GameObject itemLeftItemObj = itemWindow.transform.Find("ItemRoot/SquareItemBig1").gameObject;
            GameObject zhanjiaLeftItemObj = itemWindow.transform.Find("ItemRoot/ZhanJiaItem1").gameObject;
            // Each slot holds two objects; equip ids use the ZhanJiaItem control, other ids the
            // square item control, and the unused object is hidden.
            if (itemClass == EItemClass.EItem_ShenWangEquip)
            {
                // 装备
                ZhanJiaItemCtrl zhanjiaItemCtrlTemp = this.CheckAndAddComp<ZhanJiaItemCtrl>(zhanjiaLeftItemObj, true);
                WELTATROShenWangEquip zhanjiaItemInfoTemp = new WELTATROShenWangEquip();
                Tab_ShenWangZhanJiaEquip zhanjiaTabConfig = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(paymentItemIdList[i]);
                // A missing equip row returns from Init at once, so later windows are not filled,
                // the high grid is not repositioned and the total label is not set.
                if (zhanjiaTabConfig == null)
                {
                    return;
                }
                zhanjiaItemInfoTemp.TabId = paymentItemIdList[i];
                zhanjiaItemInfoTemp.Component = zhanjiaTabConfig.Component;
                zhanjiaItemCtrlTemp.IsShowBtn(false);        // 关闭按钮
                zhanjiaItemCtrlTemp.IsEquiped(false);
                zhanjiaItemCtrlTemp.IsShowCombat(false);     // 关闭战力
                zhanjiaItemCtrlTemp.SetItem(zhanjiaItemInfoTemp);
                zhanjiaItemCtrlTemp.SetNoneBtnOnClick();
                zhanjiaLeftItemObj.SetActive(true);
                itemLeftItemObj.SetActive(false);
            } else
            {
                // 其他道具
                UIItemCtrl itemCtrlTemp = this.CheckAndAddComp<UIItemCtrl>(itemLeftItemObj, true);
                // Only non-equip payment items show a count; the equip path passes just the table
                // id and Component.
                itemLow = new CItem();
                itemLow.ItemId = paymentItemIdList[i];
                itemLow.ItemCount = paymentItemNumList[i];
                itemCtrlTemp.ChangeItem(itemLow, m_BitNum);
                itemCtrlTemp.SetBtnOnClickNoneBtnAndNoneGetPath();
                itemLeftItemObj.SetActive(true);
                zhanjiaLeftItemObj.SetActive(false);
            }
            GameObject itemRightItemObj = itemWindow.transform.Find("ItemRoot/SquareItemBig2").gameObject;
            GameObject zhanjiaRightItemObj = itemWindow.transform.Find("ItemRoot/ZhanJiaItem2").gameObject;
            // The right slot is filled only when a second id exists for this pair; otherwise both
            // right objects are hidden.
            if (i + 1 < paymentItemIdList.Count)
            {
                EItemClass itemClass2 = ItemTool.GetItemClass(paymentItemIdList[i + 1]);
                if (itemClass2 == EItemClass.EItem_ShenWangEquip)
                {
                    // 装备
                    ZhanJiaItemCtrl zhanjiaItemCtrlTemp = this.CheckAndAddComp<ZhanJiaItemCtrl>(zhanjiaRightItemObj, true);
                    WELTATROShenWangEquip zhanjiaItemInfoTemp = new WELTATROShenWangEquip();
                    Tab_ShenWangZhanJiaEquip zhanjiaTabConfig = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(paymentItemIdList[i + 1]);
                    if (zhanjiaTabConfig == null)
                    {
                        return;
                    }
                    zhanjiaItemInfoTemp.TabId = paymentItemIdList[i + 1];
                    zhanjiaItemInfoTemp.Component = zhanjiaTabConfig.Component;
                    zhanjiaItemCtrlTemp.IsShowBtn(false);        // 关闭按钮
                    zhanjiaItemCtrlTemp.IsEquiped(false);
                    zhanjiaItemCtrlTemp.IsShowCombat(false);     // 关闭战力
                    zhanjiaItemCtrlTemp.SetItem(zhanjiaItemInfoTemp);
                    zhanjiaItemCtrlTemp.SetNoneBtnOnClick();
                    zhanjiaRightItemObj.SetActive(true);
                    itemRightItemObj.SetActive(false);
                } else
                {
                    // 其他道具
                    UIItemCtrl itemCtrlTemp = this.CheckAndAddComp<UIItemCtrl>(itemRightItemObj, true);
                    itemLow = new CItem();
                    itemLow.ItemId = paymentItemIdList[i + 1];
                    itemLow.ItemCount = paymentItemNumList[i + 1];
                    itemCtrlTemp.ChangeItem(itemLow, m_BitNum);
                    itemCtrlTemp.SetBtnOnClickNoneBtnAndNoneGetPath();
                    itemRightItemObj.SetActive(true);
                    zhanjiaRightItemObj.SetActive(false);
                }
            } else
            {
                itemRightItemObj.SetActive(false);
                zhanjiaRightItemObj.SetActive(false);
            }
        }
        if (m_gridHigh != null)
        {
            m_gridHigh.Reposition();
            m_scrollViewHigh.ResetPosition();
        }
        // Set Total Value
        Tab_ShenWangZhanJiaPaintingPay mTab = DataInstance<Tab_ShenWangZhanJiaPaintingPay>.Instance.GetDataById(9813);
        if (mTab == null)
        {
            return;
        }
        m_totalValue.text = mTab.Value.ToString();
    }

    /// <summary>
    /// Comparison for List.Sort that puts higher quality first, reading quality from the equip
    /// table for equip ids and from the common item table otherwise. Quality 5 against 3 returns
    /// -1, so the 5 goes first; equal qualities return 0. An id without a table row returns 1 as
    /// first argument or -1 as second, placing it after the other id.
    /// </summary>
    public int SortRewardItem(int id1, int id2)
    {
        int quality1 = 0;
        int quality2 = 0;
        EItemClass itemClass1 = ItemTool.GetItemClass(id1);
        if (itemClass1 == EItemClass.EItem_ShenWangEquip)
        {
            // 装备
            Tab_ShenWangZhanJiaEquip paintContainer = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(id1);
            if (paintContainer == null) {
                return 1;
            }
            quality1 = paintContainer.Quality;
        } else
        {
            // 道具
            Tab_CommonItem paintContainer2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(id1);
            if (paintContainer2 == null) 
            {
                return 1;
            }
            quality1 = paintContainer2.Quality;
        }
        EItemClass itemClass2 = ItemTool.GetItemClass(id2);
        if (itemClass2 == EItemClass.EItem_ShenWangEquip)
        {
            // 装备
            Tab_ShenWangZhanJiaEquip paintContainer = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(id2);
            if (paintContainer == null)
            {
                return -1;
            }
            quality2 = paintContainer.Quality;
        } else
        {
            // 道具
            Tab_CommonItem paintContainer2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(id2);
            if (paintContainer2 == null)
            {
                return -1;
            }
            quality2 = paintContainer2.Quality;
        }    
        if (quality1 != quality2)
        {
            if (quality1 > quality2)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        } else
        {
            return 0;
        }
    }

    /// <summary>
    /// Plays a sound, closes UI 598 and only then fires Event_ResetPaintPanelFakeObj.
    /// </summary>
    public void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1.0f);
        UIManager.CloseUI(598);
        CEventManager.Instance.FireEvent(EEventType.Event_ResetPaintPanelFakeObj);
    }
    /// <summary>
    /// Same steps as OnClickClose with a different sound, plus opening UI 597 between the close and
    /// the reset event.
    /// </summary>
    public void OnClickBuy()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        UIManager.CloseUI(598);
        UIManager.ShowUI(597);
        CEventManager.Instance.FireEvent(EEventType.Event_ResetPaintPanelFakeObj);
    }
}
