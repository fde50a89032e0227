/*
 * Builds a two-level menu from Tab_ItemCompoundType rows, shows the chosen target item next to the
 * source item it is made from with owned and required counts, and sends single or bulk compound
 * requests. Init stores the rows and rebuilds the menu. A click on a main entry expands its sub
 * list, and a click on a sub entry goes through SetSelctedItem, which fills the target and source
 * slots and reveals the all button. The compound buttons check conditions, may ask for
 * confirmation, then send CG_NewCompound_Ask and start an effect. A successful GC_NewCompound_Ret
 * refreshes the selection, replays effects and rebuilds the menu, keeping the current main entry
 * while it stays visible. Throughout, a target id minus one is the id of its source item.
 */
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class NormalCompoundPanel : ComponentBase
{
    public DiamondCompoundPanel ParentPanel { get; set; }
    private UIItemCtrl m_tgtItemCtrl;
    private GameObject m_tgtContainer;
    private GameObject m_targetMask;
    private GameObject m_effectContainer;
    private GameObject m_effectContainer2;
    private GameObject m_oneBtn;
    private GameObject m_allBtn;

    private UIScrollView m_newScrollView;
    private UIGrid m_mainGrid;
    private UIGrid m_subGrid;
    private GameObject m_prfbDiamondTypeItem;
    private GameObject m_prfbLevelItem;

    private UIItemCtrl m_leftItemCtrl;
    private UIItemCtrl m_rightItemCtrl_1;
    private UIItemCtrl m_rightItemCtrl_2;
    private GameObject m_leftLock;
    private GameObject m_rightLock;

    private GameObject itemRoot01;
    private UILabel targetItemName;
    private ItemExplainTipsUILogic m_itemExplainTips;

    /// <summary>
    /// Vertical offset from the selected main entry to where the sub grid is placed; -76 puts the
    /// sub list 76 units below that entry.
    /// </summary>
    private int m_targetDiamondId;

    private const int MAX_COMPOUND_DIAMOND_COUNT = 3;

    private string COMPOUND_EFFECT_NAME1 = "WSUIeffect/WS_UI_hecheng_02";
    private string COMPOUND_EFFECT_NAME2 = "WSUIeffect/WS_UI_hecheng_01";
    private string COMPOUND_EFFECT_NAME3 = "WSUIeffect/WS_UI_hecheng_03";

    private Tab_CommonItem m_srcCommonItem;
    private Tab_CommonItem m_tgtCommonItem;
    private Tab_ItemCompoundBase m_tgtItemCompoundBase;
    private CItemContainer m_backPack;

    private bool m_isOnOneCompound;

    private bool m_isFromBag;

    private int m_yOffset = -76;

    /// <summary>
    /// Starting value only; Awake replaces it with the bit mask computed for item show type 1602,
    /// and every item control in this class is drawn with that mask.
    /// </summary>
    private ScrollviewItemFit m_autoSelectItem;
    /// <summary>
    /// Scroll view position captured in Awake, so that InitScrollView can spring the list back to
    /// the top on every Init.
    /// </summary>
    private Vector3 m_orgScrollViewPos;

    private int baoShiItemBitNum = 1048575;
    private InlayData m_inlayData;

    private bool m_isFilled;
    /// <summary>
    /// Currently expanded main entry and selected sub entry; InitScrollView clears both, while
    /// UpdateCompoundTypeList and SetSelectedSourceDiamond reuse them to restore the view after a
    /// compound.
    /// </summary>
    private DiamondTypeItem m_curMainTableItem;
    private DiamondLevelItem m_curSubTableItem;

    /// <summary>
    /// Position of the one button in the prefab. Awake moves the button under the target container
    /// until the first sub entry is selected, and SetSelctedItem then moves it back here.
    /// </summary>
    private Vector3 m_oneCompoundOrgPos;
    private List<Tab_ItemCompoundType> m_itemCompoundTypeList;

    /// <summary>
    /// Handle of the coroutine that re-enables the Cz effect after a successful compound; it is
    /// stopped wherever the effects are cleared.
    /// </summary>
    private Coroutine PlayEffectEndCor;

    /// <summary>
    /// SetAttributes must run first because every control field used below is assigned there. The
    /// right slots start empty, and the all button stays hidden until a sub entry is chosen.
    /// </summary>
    public override void Awake()
    {
        this.SetAttributes();
        this.baoShiItemBitNum = Utils.GetBitNumOfItemShowTypeList(1602);
        this.m_rightItemCtrl_1.ChangeItem(null, this.baoShiItemBitNum);
        this.m_rightItemCtrl_1.SetBtnOnClickNoneBtnAndNoneGetPath();

        this.m_rightItemCtrl_2.ChangeItem(null, this.baoShiItemBitNum);
        this.m_rightItemCtrl_2.SetBtnOnClickNoneBtnAndNoneGetPath();
        this.m_inlayData = GameManager.gameManager.PlayerDataPool.InlayData;

        m_autoSelectItem = null;
        this.m_isOnOneCompound = false;

        m_oneCompoundOrgPos = m_oneBtn.transform.localPosition;
        m_oneBtn.transform.localPosition = new Vector3(m_tgtContainer.transform.localPosition.x,
            m_oneBtn.transform.localPosition.y);
        m_allBtn.SetActive(false);
        this.m_isFilled = false;
        this.m_backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        this.m_targetMask.SetActive(false);
        m_orgScrollViewPos = m_newScrollView.transform.localPosition;
        // Registers the compound result and item update listeners.
        this.OnEnable();
    }

    /// <summary>
    /// 设置节点属性
    /// </summary>
    private void SetAttributes()
    {
        // The attribute list is a fixed slot layout: each index maps to one child object, so
        // reordering objects in the prefab changes which field gets which node.
        AttributeList attrList = this.GetAttrList();
        this.m_tgtItemCtrl = this.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0]);
        this.m_tgtContainer = attrList.m_lstGameObj[2];
        this.m_targetMask = attrList.m_lstGameObj[3];
        this.m_effectContainer = attrList.m_lstGameObj[4];
        this.m_oneBtn = attrList.m_lstGameObj[5];
        this.m_allBtn = attrList.m_lstGameObj[6];

        this.m_newScrollView = attrList.m_lstGameObj[7].GetComponent<UIScrollView>();
        this.m_mainGrid = attrList.m_lstGameObj[8].GetComponent<UIGrid>();
        this.m_subGrid = attrList.m_lstGameObj[9].GetComponent<UIGrid>();
        this.m_prfbDiamondTypeItem = attrList.m_lstGameObj[10];
        this.m_prfbLevelItem = attrList.m_lstGameObj[11];

        this.m_leftItemCtrl = this.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[12]);
        this.m_leftLock = attrList.m_lstGameObj[13];
        this.m_rightLock = attrList.m_lstGameObj[14];
        this.m_rightItemCtrl_1 = this.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[15]);
        this.m_rightItemCtrl_2 = this.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[16]);
        this.targetItemName = attrList.m_lstGameObj[17].GetComponent<UILabel>();
        this.m_itemExplainTips = this.CheckAndAddComp<ItemExplainTipsUILogic>(attrList.m_lstGameObj[18]);

        this.m_effectContainer2 = attrList.m_lstGameObj[19];
        // The buttons are wired once here, not in OnEnable, so the handlers are not added again
        // when the panel is re-enabled.
        this.m_oneBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(this.OneCompoundBtnOnClick));
        this.m_allBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(this.AllCompoundBtnOnClick));
        // Ensures the two prefab templates carry their item components before they are cloned into
        // the grids.
        this.CheckAndAddComp<DiamondTypeItem>(this.m_prfbDiamondTypeItem);
        this.CheckAndAddComp<DiamondLevelItem>(this.m_prfbLevelItem);
        // itemRoot01 is an empty node under this object that FillSubGrid and ClearExceedItems pass
        // to NGUITools.HideChildren and NGUITools.GetChild when reusing sub entries.
        if (this.itemRoot01 == null)
        {
            this.itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
    }

    public void Init(List<Tab_ItemCompoundType> data)
    {
        // 确保关上的时候回到收尾的效果播完，否则下次打开就会发现效果还没有演完。
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME1);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME2);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME3);
        // The coroutine is stopped too, so a pending re-enable of the Cz effect cannot fire after
        // the panel is reopened.
        if (PlayEffectEndCor != null)
        {
            StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
        }

        // A null list returns after the effects are cleared, leaving the previously built menu and
        // stored rows unchanged.
        if (data == null)
        {
            return;
        }

        m_itemCompoundTypeList = data;
        this.InitScrollView();
        this.CheckSelectItem();
    }

    private void CheckSelectItem()
    {
        // CurrentItemId is a one-shot request to preselect an item; it is reset to -1 before use
        // so that later Init calls do not jump to it again.
        if (m_inlayData.CurrentItemId != -1)
        {
            DiamondTypeItem typeItem;
            int itemId = m_inlayData.CurrentItemId;
            m_inlayData.CurrentItemId = -1;
            Tab_ItemCompoundBase fromBag = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(itemId);

            // 修复层架构的根据物品实例id无法正确的检索到目标合成项，预期效果为默认定位当前大等级第一个结算的物品。
            if (fromBag == null)
            {
                // Only ids ending in 1 get a second lookup at id + 1. If that also fails, the
                // first main entry is selected one frame later and the method returns.
                if (itemId % 10 == 1)
                {
                    fromBag = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(itemId + 1);
                    if (fromBag == null)
                    {
                        this.AddAndProcessCoroutine(this.DelayToSelect(this.m_mainGrid.transform.GetChild(0).gameObject));
                        return;
                    }
                }
            }

            // If the id ends in something other than 1 and has no entry, the first main menu item
            // is selected as well.
            if (fromBag == null)
            {
                this.AddAndProcessCoroutine(this.DelayToSelect(this.m_mainGrid.transform.GetChild(0).gameObject));
                return;
            }
            // Finds the main entry whose compound type matches the looked-up row, switches the
            // parent's second tab by that entry's index, and schedules a delayed selection. The
            // child index is itemId % 10 minus 2, floored at 0: for an id ending in 5 it is 3, and
            // for an id ending in 1 or 2 it is 0. If no entry matches, nothing is selected.
            int mainTableChildCount = this.m_mainGrid.transform.childCount;
            for (int i = 0; i < mainTableChildCount; i++)
            {
                typeItem = this.CheckAndAddComp<DiamondTypeItem>(this.m_mainGrid.transform.GetChild(i).gameObject);
                if (fromBag.Type == typeItem.m_itemCompoundType.ID) 
                {
                    ParentPanel.SwitchSecondType(2, ParentPanel.CurSelectSecondType + i);
                    this.AddAndProcessCoroutine(this.DelayToSelect(this.m_mainGrid.transform.GetChild(System.Math.Max((itemId % 10) - 2, 0)).gameObject));
                    return;
                }
            }
        }
    }

    /// <summary>
    /// A yield of a plain value makes Unity resume the coroutine on the next frame, so the grids
    /// built in the same frame exist before the main entry and then the first sub entry are clicked
    /// directly, without the click sound.
    /// </summary>
    private IEnumerator DelayToSelect(GameObject vGo)
    {
        yield return 3;
        this.MainTableItemOnClick(vGo);
        this.SubTableItemOnClick(this.m_subGrid.transform.GetChild(0).gameObject);
    }

    /// <summary>
    /// 根据配置获取合成类型表的生效子表数
    /// </summary>
    /// <param name="vType"></param>
    /// <returns></returns>
    private int GetSubItemCount(Tab_ItemCompoundType vType)
    {
        // Counts entries of CompoundIDList that are not -1, exist in Tab_ItemCompoundBase and are
        // visible at the player's level (LevelVisible of -1 means always visible).
        // UpdateCompoundTypeList treats a count of 0 or 1 as a single-layer menu.
        int count = 0;

        for (int i = 0; i < vType.CompoundIDList.Count; ++i)
        {
            if (vType.CompoundIDList[i] != -1)
            {
                Tab_ItemCompoundBase temp = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(vType.CompoundIDList[i]);
                if (temp != null)
                {
                    if (temp.LevelVisible == -1 || GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level >= temp.LevelVisible)
                    {
                        ++count;
                    }
                }
            }
        }

        return count;
    }

    private void InitScrollView()
    {
        // Clearing the current selections first makes UpdateCompoundTypeList skip its restore
        // branch, so a fresh Init always opens on the first main entry.
        m_curMainTableItem = null;
        m_curSubTableItem = null;

        SpringPanel.Begin(m_newScrollView.gameObject, this.m_orgScrollViewPos, 1000);
        UpdateCompoundTypeList();
        MainTableItemOnClick(m_mainGrid.GetChild(0).gameObject);
    }

    private void UpdateCompoundTypeList()
    {
        // 使用表 Tab_ItemCompoundType （03.合成表）的数据来初始化左侧的一级菜单
        var li = this.m_mainGrid.GetChildList();
        GameObject entryNode;
        int showItemCount = 0;
        int subItemCount = 0;
        for (int i = 0, len = this.m_itemCompoundTypeList.Count; i < len; i++)
        {
            Tab_ItemCompoundType tciCompoundType = this.m_itemCompoundTypeList[i];
            // A type is shown only when GetDiamondList returns at least one id, so types whose
            // entries are all -1 are skipped; the same check runs again after each compound, as
            // GetDiamondList reads backpack counts.
            var list = GetDiamondList(tciCompoundType);

            //左侧大菜单可见规则：至少有1个可见的子菜单
            if (list == null || list.Count < 1)
            {
                continue;
            }

            if (li.Count > showItemCount) //复用已有
            {
                entryNode = li[showItemCount].gameObject;
            }
            else //创建新节点
            {
                entryNode = NGUITools.AddChild(this.m_mainGrid.gameObject, m_prfbDiamondTypeItem);
            }

            entryNode.SetActive(true);

            DiamondTypeItem diamondTypeItem = this.CheckAndAddComp<DiamondTypeItem>(entryNode);
            // Index records the visible position, not the row index, because
            // ShiftMainDiamondTypeItemPosit uses it to find which grid children lie below this
            // entry.
            diamondTypeItem.Index = showItemCount;
            subItemCount = GetSubItemCount(tciCompoundType);
            diamondTypeItem.m_itemCompoundType = tciCompoundType;
            diamondTypeItem.SetState(tciCompoundType.Name, subItemCount <= 1); //subItemCount <= 1 则大类为单层菜单
            diamondTypeItem.Selected = false; //取消选定
            // Entries are wired to MainTabSound, so a player click plays sound 22003 while code
            // paths that call MainTableItemOnClick directly stay silent.
            UIEventListener.Get(entryNode).onClick = MainTabSound;

            showItemCount++;
        }

        // Children left over from an earlier, longer list are hidden rather than destroyed so they
        // can be reused later.
        for (int i = showItemCount; i < li.Count; i++)
        {
            li[i].gameObject.SetActive(false);
        }

        this.m_mainGrid.Reposition(); //只布局不刷新滚动窗口的尺寸和原点，其它与reset相同（）
        // This branch runs only when a main entry was already selected, which happens when a
        // compound result rebuilds the list. The sub list is refilled without auto-selecting its
        // first entry, so the current sub selection stays.
        if (m_curMainTableItem != null)  //重入后恢复上次的位置及状态
        {
            if (m_curMainTableItem.gameObject.activeSelf) //仍可见，恢复上次选择，否则取第一个菜单项
            {
                m_curMainTableItem.Selected = true;
                this.FillSubGrid(GetDiamondList(m_curMainTableItem.m_itemCompoundType), false);
                return;
            }
            MainTableItemOnClick(this.m_mainGrid.GetChild(0).gameObject);
        }
    }

    private void MainTableItemOnClick(GameObject vGo)
    {
        if (vGo == null)
        {
            return;
        }

        // A second click on the expanded entry of a multi-item type collapses it: the sub grid is
        // hidden and the main grid is laid out again without any shifting.
        if (m_curMainTableItem != null && m_curMainTableItem.Selected && m_curMainTableItem.gameObject == vGo && !m_curMainTableItem.IsSingle)
        {
            m_curMainTableItem.Selected = false;
            this.m_subGrid.gameObject.SetActive(false);

            this.m_mainGrid.Reposition();

            return;
        }

        if (m_curMainTableItem != null)
        {
            m_curMainTableItem.Selected = false;
        }
        m_curMainTableItem = this.CheckAndAddComp<DiamondTypeItem>(vGo);
        m_curMainTableItem.Selected = true;

        this.m_subGrid.gameObject.SetActive(true);
        this.m_mainGrid.Reposition();
        // The sub grid is moved under the newly selected entry after the main grid is laid out, so
        // it uses the entry's final position.
        this.m_subGrid.transform.localPosition = m_curMainTableItem.transform.localPosition + new Vector3(0, m_yOffset);

        var li = GetDiamondList(m_curMainTableItem.m_itemCompoundType);
        // 按照读取的表格内容生成左侧的二级菜单列表
        this.FillSubGrid(li, true);
    }
    private void MainTabSound(GameObject go){

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        MainTableItemOnClick(go);
    }

    private List<int> GetDiamondList(Tab_ItemCompoundType item)
    {
        // Returns an empty list for a null type. The first four slots of CompoundIDList are listed
        // whenever they are not -1; later slots are listed only when the backpack holds at least
        // RequireNumList[0] of the source item, whose id is the slot id minus one. For example, a
        // slot id of 1005 that needs 3 is listed only while item 1004 has a count of 3 or more.
        var li = new List<int>();
        if (item == null)
        {
            return li;
        }
        int id;
        int count = item.CompoundIDList.Count;
        for (int i = 0, length = count; i < length; i++)
        {
            id = item.CompoundIDList[i];
            if (id != -1)
            {
                // 可以添加 表中前4个合成物品，和后3个特定合成物品包含底材的可继续合成物品
                if (i < 4)
                {
                    li.Add(id);
                }
                else
                {
                    Tab_CommonItem backpackItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(id-1);
                    int number = m_backPack.GetItemCountByDataId(backpackItem.Id);
                    Tab_ItemCompoundBase itemCompoundBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(id);
                    if (number >= itemCompoundBase.RequireNumList[0])
                    {
                        li.Add(id);
                    }
                }
            }
        }
        return li;
    }

    private void FillSubGrid(List<int> lstDiamond, bool bIsMainBtnOnClick)
    {
        // Hides all current sub entries; NGUITools.GetChild then hands them back one by one, so
        // only as many entries as ids become active again.
        NGUITools.HideChildren(this.m_subGrid, this.itemRoot01);
        this.m_subGrid.gameObject.SetActive(true);

        Tab_ItemCompoundBase itemCompoundBase;
        int id;
        Tab_CommonItem tabItem;
        GameObject go;
        DiamondLevelItem diamondLevelItem;
        for (int i = 0, length = lstDiamond.Count; i < length; i++)
        {
            id = lstDiamond[i];
            itemCompoundBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(id);

            go = NGUITools.GetChild(this.m_subGrid.gameObject, this.itemRoot01, m_prfbLevelItem);
            go.SetActive(true);
            diamondLevelItem = this.CheckAndAddComp<DiamondLevelItem>(go);

            diamondLevelItem.DiamondId = itemCompoundBase.ID;
            // SubTableSound plays the click sound and then forwards to SubTableItemOnClick.
            UIEventListener.Get(go).onClick = SubTableSound;

            tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemCompoundBase.ID);
            diamondLevelItem.m_comItem = tabItem;
            diamondLevelItem.m_itemCompoundBase = itemCompoundBase;
            diamondLevelItem.Selected = false;

            if (m_srcCommonItem != null)
            {
                if (diamondLevelItem.DiamondId == m_tgtCommonItem.Id)
                {
                    SetSelctedItem(go);
                }
            }

            diamondLevelItem.SetName(tabItem.Name);
        }

        this.m_subGrid.Reposition();

        // Only a fill triggered by a main entry click selects the first sub entry; a refill after
        // a compound keeps the current selection.
        if (bIsMainBtnOnClick && this.m_subGrid.transform.childCount > 0)
        {
            this.SubTableItemOnClick(this.m_subGrid.transform.GetChild(0).gameObject);
        }

        // The shift runs after the sub grid is filled, because the distance depends on how many
        // sub entries it holds.
        if (m_curMainTableItem.Selected)
        {
            this.ShiftMainDiamondTypeItemPosit(m_curMainTableItem);
        }
    }

    private void ClearExceedItems()
    {
        NGUITools.HideChildren(this.m_subGrid, this.itemRoot01);
    }

    private void ShiftMainDiamondTypeItemPosit(DiamondTypeItem vDiamondTypeItem)
    {
        // Both grids are laid out again first, which resets the main entries to their base
        // positions before the shift so shifts do not add up across calls.
        m_subGrid.Reposition();
        m_mainGrid.Reposition();
        
        if (vDiamondTypeItem.IsSingle)
        {
            this.m_subGrid.gameObject.SetActive(false);
            return;
        }
        // Every main entry after the expanded one moves down by the sub grid's child count times
        // its cell height, plus 6. With 4 children and a cell height of 60 that is 246 units.
        for (int i = m_curMainTableItem.Index + 1; i < this.m_mainGrid.transform.childCount; i++)
        {
            this.m_mainGrid.transform.GetChild(i).localPosition += new Vector3(0, -1 * this.m_subGrid.transform.childCount *m_subGrid.cellHeight - 6f);
        }

    }

    private void SubTableItemOnClick(GameObject vGo)
    {
        // A click on the sub entry that is already selected does nothing, so the effects are not
        // reset.
        if (m_curSubTableItem != null && m_curSubTableItem.Selected && m_curSubTableItem.gameObject == vGo)
        {
            return;
        }

        if (m_curSubTableItem != null && m_curSubTableItem.Selected)
        {
            m_curSubTableItem.Selected = false;
        }

        this.SetSelctedItem(vGo);
        // 确保每次打开的时候，都否则下次打开就会发现效果还没有演完
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME1);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME2);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME3);
        if (PlayEffectEndCor != null)
        {
            StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_SetDiamondCzEffectActive,true);
    }
    private void SubTableSound(GameObject go)
    {
        LogModule.DebugLog("click");
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        SubTableItemOnClick(go);
    }

    private void SetSelctedItem(GameObject vGo)
    {
        // Becomes the current sub entry. Its source item is DiamondId - 1, and the owned count is
        // read from the backpack.
        m_curSubTableItem = this.CheckAndAddComp<DiamondLevelItem>(vGo);
        m_curSubTableItem.Selected = true;

        Tab_CommonItem ci = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_curSubTableItem.DiamondId - 1);
        int count = m_backPack.GetItemCountByDataId(ci.Id);
        // SetTargetDiamond must run before SetSourceDiamond because it sets m_tgtItemCompoundBase,
        // whose RequireNumList[0] gives the needed count for the source slot.
        SetTargetDiamond(m_curSubTableItem.m_comItem);
        SetSourceDiamond(ci, m_tgtItemCompoundBase, count);
        // On the first selection the all button appears and the one button returns from its
        // centred spot to its prefab position.
        if (!this.m_allBtn.activeSelf)
        {
            this.m_allBtn.SetActive(true);
            this.m_oneBtn.transform.localPosition = this.m_oneCompoundOrgPos;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_SetDiamondCompoundPanelDiamondId, m_curSubTableItem.DiamondId);
    }

    private void SetSourceDiamond(Tab_CommonItem ci, Tab_ItemCompoundBase vItemCompoundBase, int hasCount)
    {
        m_srcCommonItem = ci;

        CItem cItem = new CItem();
        cItem.ItemId = ci.Id;
        // The source slot shows the needed count and a label drawn in two colours from owned
        // versus needed, for example 2 owned of 3 needed.
        this.m_leftItemCtrl.SetNeedCount(vItemCompoundBase.RequireNumList[0], true, false);
        this.m_leftItemCtrl.ChangeItem(cItem, this.baoShiItemBitNum);
        this.m_leftItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        this.m_leftItemCtrl.SetShowGetWay(false);
        UIManager.SetItemNumLabelByTowColor(this.m_leftItemCtrl.m_ItemCount, hasCount, vItemCompoundBase.RequireNumList[0]);
        this.m_leftLock.SetActive(false);
    }

    private void SetTargetDiamond(Tab_CommonItem ci)
    {
        m_tgtCommonItem = ci;
        // A null item hides the target container and returns before m_tgtItemCompoundBase is
        // looked up again.
        m_tgtContainer.SetActive(m_tgtCommonItem != null);
        if (m_tgtCommonItem == null)
        {
            return;
        }
        // The compound row is looked up with the same id as the target item, so target item ids
        // and compound ids share one key.
        m_tgtItemCompoundBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(m_tgtCommonItem.Id);

        CItem cItem = new CItem();
        cItem.ItemId = ci.Id;
        this.m_tgtItemCtrl.ChangeItem(cItem, this.baoShiItemBitNum);
        this.m_tgtItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        this.m_tgtItemCtrl.SetShowGetWay(false);

        targetItemName.text = Utils.GetFellowNameColor(m_tgtCommonItem.Quality) + m_tgtCommonItem.Name;
        this.m_itemExplainTips.Init(m_tgtCommonItem);
    }

    public void CloseBtnOnClick()
    {
        UIManager.CloseUI(66, true, false, null);
    }

    /// <summary>
    /// These three counts read the backpack by m_srcCommonItem.Id, so they are called only after
    /// CheckCondiction has confirmed a source is set.
    /// </summary>
    private int GetCuiLianDiaCount()
    {
        return m_backPack.GetCuiLianDiaByDataId(m_srcCommonItem.Id);
    }

    private int GetBindDiamondCount()
    {
        return m_backPack.GetBindItemCountByDataId(m_srcCommonItem.Id);
    }

    private int GetUnBindDiamondCount()
    {
        return m_backPack.GetUnBindItemCountByDataId(m_srcCommonItem.Id);
    }

    private bool CheckCondiction(bool bIsAllCompound)
    {
        // Checks run in a fixed order and each failure shows its own tip: no source selected, no
        // free backpack space, no target row, then fewer source items owned than
        // RequireNumList[0].
        if (this.m_srcCommonItem == null)
        {
            MessageTipManager.ShowTips(1537, new object[0]);
            return false;
        }

        if (m_backPack.GetCanContainerSize() <= 0)
        {
            MessageTipManager.ShowTips(1512, new object[0]);
            return false;
        }
        if (m_tgtCommonItem == null || m_tgtItemCompoundBase == null)
        {
            MessageTipManager.ShowTips(1522, new object[0]);
            return false;
        }

        if (m_backPack.GetItemCountByDataId(m_srcCommonItem.Id) < m_tgtItemCompoundBase.RequireNumList[0])
        {
            MessageTipManager.ShowTips(1511, new object[0]);
            return false;
        }

        return true;
    }

    public void OneCompoundBtnOnClick()
    {
        this.m_isOnOneCompound = true;
        if (!CheckCondiction(false))
        {
            return;
        }

        int bindDoamondCount = GetBindDiamondCount();
        int unBindDiamondCount = GetUnBindDiamondCount();

        // Owning any items counted by GetCuiLianDiaByDataId takes precedence and always opens the
        // 30090031 prompt. Otherwise a confirmation opens when the bound count alone covers the
        // requirement, the request is sent directly when only the unbound count does, and in the
        // remaining mixed cases a confirmation opens.
        if (this.GetCuiLianDiaCount() > 0)
        {
            this.AskHaveCuiLian();
            return;
        }
        else if (bindDoamondCount >= m_tgtItemCompoundBase.RequireNumList[0])
        {
            this.AskConfirmOneCompound();
        }
        else if (unBindDiamondCount >= m_tgtItemCompoundBase.RequireNumList[0])
        {
            this.ContinueOneCompound();
        }
        else
        {
            this.AskConfirmOneCompound();
        }
    }

    private void AskConfirmAllCompound()
    {
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1547, new object[0]), string.Empty, new MessageBoxLogic.OnOKClick(this.ContinueAllCompound), new MessageBoxLogic.OnCancelClick(this.CancleOneCompound), NGUIText.Alignment.Center, -1, -1, null, null, null, false);
    }

    /// <summary>
    /// Sends the bulk request for the current target row, starts effect 2 in the second container,
    /// and plays sound 22032. The result arrives later through Event_UpdateNormalCompoundInfo.
    /// </summary>
    private void ContinueAllCompound()
    {
        CG_NewCompound_Ask cGCompoundAsk = new CG_NewCompound_Ask();
        cGCompoundAsk.ItemId = m_tgtItemCompoundBase.ID;
        cGCompoundAsk.IsAllCompound = true;
        cGCompoundAsk.IsEquipCompound = false;
        NetworkSystem.Instance.SendMessage(cGCompoundAsk);
        EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer2, 0, COMPOUND_EFFECT_NAME2, 1600, null, false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22032, 1f);
    }

    private void CancleAllCompound()
    {

    }

    private void AskConfirmOneCompound()
    {
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1547, new object[0]), string.Empty, new MessageBoxLogic.OnOKClick(this.ContinueOneCompound), new MessageBoxLogic.OnCancelClick(this.CancleOneCompound), NGUIText.Alignment.Center, -1, -1, null, null, null, false);
    }

    private void AskHaveCuiLian()
    {
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(30090031, new object[0]), string.Empty, new MessageBoxLogic.OnOKClick(this.ContinueOneCompound), new MessageBoxLogic.OnCancelClick(this.CancleOneCompound), NGUIText.Alignment.Center, -1, -1, null, null, null, false);
    }

    private void AskHaveCuiLian2()
    {
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(30090031, new object[0]), string.Empty, new MessageBoxLogic.OnOKClick(this.ContinueAllCompound), new MessageBoxLogic.OnCancelClick(this.CancleOneCompound), NGUIText.Alignment.Center, -1, -1, null, null, null, false);
    }

    /// <summary>
    /// Same as the bulk send but with IsAllCompound false, so one item is requested.
    /// </summary>
    private void ContinueOneCompound()
    {
        CG_NewCompound_Ask cGCompoundAsk = new CG_NewCompound_Ask();
        cGCompoundAsk.ItemId = m_tgtItemCompoundBase.ID;
        cGCompoundAsk.IsAllCompound = false;
        cGCompoundAsk.IsEquipCompound = false;
        NetworkSystem.Instance.SendMessage(cGCompoundAsk);
        EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer2, 0, COMPOUND_EFFECT_NAME2, 1600, null, false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22032, 1f);
    }

    private void CancleOneCompound()
    {

    }

    public void AllCompoundBtnOnClick()
    {
        m_isOnOneCompound = false;
        if (!CheckCondiction(true))
        {
            return;
        }
        int bindDiamondCount = GetBindDiamondCount();
        int unBindDiamondCount = GetUnBindDiamondCount();
        int cuiLianCount = GetCuiLianDiaCount();

        // Quotient and remainder of each pool by the required count. With 3 needed, 1 bound and 6
        // unbound, they are 0, 1, 2 and 0; since the remainders sum to 1, which is below 3, the
        // request is sent without asking. With 2 bound and 7 unbound the remainders sum to 3, so
        // the confirmation opens.
        int bindDiamondCount2 = bindDiamondCount/m_tgtItemCompoundBase.RequireNumList[0];
        int bindDiamondCount3 = bindDiamondCount%m_tgtItemCompoundBase.RequireNumList[0];
        int unBindDiamondCount2 = unBindDiamondCount/m_tgtItemCompoundBase.RequireNumList[0];
        int unBindDiamondCount3 = unBindDiamondCount % m_tgtItemCompoundBase.RequireNumList[0];

        if (cuiLianCount > 0)
        {
            AskHaveCuiLian2();
            return;
        }

        if (bindDiamondCount2 <= 0 && unBindDiamondCount2 > 0 && (bindDiamondCount3 + unBindDiamondCount3) < m_tgtItemCompoundBase.RequireNumList[0])
        {
            this.ContinueAllCompound();
            return;
        }

        this.AskConfirmAllCompound();
    }

    private void SetSelectedSourceDiamond()
    {
        if (this.m_curSubTableItem == null)
        {
            return;
        }

        SetSelctedItem(this.m_curSubTableItem.gameObject);
    }

    /// <summary>
    /// Failed results change nothing here. On success the source and target slots are refilled with
    /// fresh backpack counts, effect 1 plays, and the Cz effect is switched off while effect 3
    /// plays.
    /// </summary>
    private void UpdateNormalCompoundInfo(GC_NewCompound_Ret vMsg)
    {
        if (vMsg.Result)
        {
            SetSelectedSourceDiamond();
            EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME1, m_effectContainer, 0, COMPOUND_EFFECT_NAME1, 2700, null, false);

            CEventManager.Instance.FireEvent(EEventType.Event_SetDiamondCzEffectActive, false);
            EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME3);
            if (PlayEffectEndCor != null)
            {
                StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
            }
            EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME3, m_effectContainer, 0, COMPOUND_EFFECT_NAME3, 1666, null, false);
            // The coroutine turns the Cz effect back on 1.666 seconds later. It is stopped first,
            // so repeated compounds do not leave an earlier wait running.
            PlayEffectEndCor = StartCoroutineManager.inst.StartCoroutine(WaitForNormalCZEffect());
            // The list is rebuilt last, after the effects start, because backpack counts may have
            // changed which types and later slots are visible.
            this.UpdateCompoundTypeList();  // 播放新的控件后，各种对控件的刷新操作，都在这里进行，包括列表的刷新。
        }
    }

    public IEnumerator WaitForNormalCZEffect()
    {
        yield return new WaitForSeconds(1.666f);
        // 合成特效播放结束后，播放特效的进入控件
        CEventManager.Instance.FireEvent(EEventType.Event_SetDiamondCzEffectActive, true);
    }

    /// <summary>
    /// Refreshes both slots for the current sub entry on item updates, without changing the
    /// selection or firing the id event.
    /// </summary>
    private void UpdateItem()
    {
        if (m_curSubTableItem == null)
        {
            return;
        }

        Tab_CommonItem ci = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_curSubTableItem.DiamondId - 1);
        int count = m_backPack.GetItemCountByDataId(ci.Id);
        SetTargetDiamond(m_curSubTableItem.m_comItem);
        SetSourceDiamond(ci, m_tgtItemCompoundBase, count);
    }

    /// <summary>
    /// Listeners are bound to the enabled state, so compound results and item updates arriving
    /// while the panel is hidden are ignored.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<GC_NewCompound_Ret>(EEventType.Event_UpdateNormalCompoundInfo, this.UpdateNormalCompoundInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, this.UpdateItem);
    }

    /// <summary>
    /// Disabling also removes all three effects and stops the pending coroutine, so no effect keeps
    /// playing off screen.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_NewCompound_Ret>(EEventType.Event_UpdateNormalCompoundInfo, this.UpdateNormalCompoundInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, this.UpdateItem);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME1);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME2);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME3);
        if (PlayEffectEndCor != null)
        {
            StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
        }
    }

    /// <summary>
    /// Destruction reuses the disable cleanup so listeners and effects are released even if
    /// OnDisable did not run first.
    /// </summary>
    public override void OnDestroy()
    {
        this.OnDisable();
    }
}
