/*
 * Runs a reward-pick panel with three category tabs, whose choices are sent to the server as a
 * lottery request. Awake takes its widgets from the attribute list by position, hooks up the
 * buttons and creates three per-category ItemState records with both slot IDs at -1. It then runs
 * Init through OnEnable, which builds the pool for the ITEM category. A tab click sets m_curState
 * and rebuilds the pool from table rows of that Type, showing at most six. The public SetRollItem
 * fills or clears one of two display slots and refreshes the title counter and confirm button;
 * confirm sends the IDs in m_SelectItemList and closes the panel.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class DrawSelectItemLogic : ComponentBase
{
    /// <summary>
    /// Each attribute-list index must match the order in which the prefab lists its objects, so
    /// reordering those entries moves every reference below. Awake ends by calling OnEnable itself,
    /// so the pool is built during setup.
    /// </summary>
    public override void Awake()
    {
        // itemRoot01 is passed to both HideChildren and GetChild as the shared holder for pooled
        // pool entries, so it must exist before the first InitFirstItemPool.
        if (this.itemRoot01 == null)
        {
            this.itemRoot01 = UIManager.CreateEmptyNode(base.gameObject);
        }
        // The bit number from show-type list 7601 is passed to every ChangeItem call in this
        // class.
        this.m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);
        AttributeList attrList = this.GetAttrList();
        this.m_SpecialTabBtn = attrList.m_lstGameObj[0];
        this.m_FirstTabBtn = attrList.m_lstGameObj[1];
        this.m_FirstItemRoot = attrList.m_lstGameObj[3].GetComponent<UIGrid>();
        this.m_FirstRoot = attrList.m_lstGameObj[5];
        this.m_itemRoot = attrList.m_lstGameObj[6].GetComponent<Transform>();
        this.m_SelectItemPref = attrList.m_lstGameObj[7];
        this.m_ConfirmBtn = attrList.m_lstGameObj[8];
        this.m_ThirdBtn = attrList.m_lstGameObj[9];
        this.m_TitleLabel = attrList.m_lstLabel[0];
        UIEventListener.Get(attrList.m_lstUIButton[0].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnClickClose);
        UIEventListener.Get(attrList.m_lstUIButton[1].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnItemTabClick);
        UIEventListener.Get(attrList.m_lstUIButton[2].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnFirstTabClick);
        UIEventListener.Get(attrList.m_lstUIButton[3].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnThirdTabClick);
        UIEventListener.Get(this.m_ConfirmBtn).onClick = new UIEventListener.VoidDelegate(this.OnClickConfirm);
        this.m_SelectItemList = new List<Tab_SYHJuBaoFuDaiItem>();
        // The elements are written in place without construction, so ItemState is a struct. There
        // is one entry per category, indexed by the row Type, and -1 marks an empty slot.
        this.ItemStateArry = new ItemState[3];
        for (int j = 0; j < this.ItemStateArry.Length; j++)
        {
            this.ItemStateArry[j].CurState = RewardState.NONE;
            this.ItemStateArry[j].ItemID1 = -1;
            this.ItemStateArry[j].ItemID2 = -1;
        }
        this.OnEnable();
    }

    public override void OnEnable()
    {
        this.Init();
    }

    public override void OnDisable()
    {
    }

    public override void OnDestroy()
    {
        this.OnDisable();
    }

    /// <summary>
    /// The pool is built first, then the state is set to ITEM and the highlight, confirm button and
    /// title counter are refreshed for it.
    /// </summary>
    private void Init()
    {
        this.InitFirstItemPool();
        this.m_curState = RewardState.ITEM;
        this.SetPanel(RewardState.ITEM);
        this.UpdateBtnState();
        this.UpdateTitleLabel();
    }

    private void UpdateItems()
    {
    }

    /// <summary>
    /// index is a child position under m_itemRoot, taken from GetRootIndex, and that child must
    /// contain "SquareItemBig" and "EmptyItem" nodes. With SetEmpty true, the placeholder is shown
    /// and the item icon is hidden, but the item data is still pushed into the icon control.
    /// </summary>
    private void UpdateSelectItems(Tab_SYHJuBaoFuDaiItem vItemTab, int index, bool SetEmpty = false)
    {
        if (vItemTab == null)
        {
            return;
        }
        Games.Item.CItem citem = new Games.Item.CItem();
        citem.ItemId = vItemTab.ID;
        // The row's ItemRate is shown as the item count.
        citem.ItemCount = vItemTab.ItemRate;
        Transform child = this.m_itemRoot.GetChild(index);
        GameObject squareItem = (child != null) ? child.transform.Find("SquareItemBig").gameObject : null;
        GameObject emptyItem = (child != null) ? child.transform.Find("EmptyItem").gameObject : null;
        if (squareItem)
        {
            emptyItem.gameObject.SetActive(SetEmpty);
            if (!squareItem.activeSelf)
            {
                squareItem.gameObject.SetActive(true);
            }
            squareItem.gameObject.SetActive(!SetEmpty);
            UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(squareItem, true, null);
            uiitemCtrl.ChangeItem(citem, this.m_BitNum);
            uiitemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
    }

    /// <summary>
    /// Hides the previous entries and then gathers every table row whose Type equals the current
    /// category. When more than six match, six indexes between 0 and Count-1 are drawn at random.
    /// For example, with ten matching rows, RandomArray(0, 9, 6) picks which six are shown; with
    /// six or fewer, all of them are shown in table order.
    /// </summary>
    private void InitFirstItemPool()
    {
        NGUITools.HideChildren(this.m_FirstItemRoot.gameObject, this.itemRoot01, 0);
        List<Tab_SYHJuBaoFuDaiItem> listData = DataInstance<Tab_SYHJuBaoFuDaiItem>.Instance.ListData;
        int slotIndex = -1;
        bool isLimit = false;
        this.m_ItemState = default(ItemState);
        // Both lists are reused across tab switches, so they are emptied here before they are
        // refilled.
        this.randomList.Clear();
        this.showList.Clear();
        for (int i = 0; i < listData.Count; i++)
        {
            if (listData[i].Type == (int)this.m_curState)
            {
                this.randomList.Add(listData[i]);
            }
        }
        if (this.randomList.Count > 6)
        {
            int[] pickedIndexes = RandomHelper.Instance.RandomArray(0, this.randomList.Count - 1, 6);
            for (int j = 0; j < pickedIndexes.Length; j++)
            {
                this.showList.Add(this.randomList[pickedIndexes[j]]);
            }
        }
        else
        {
            this.showList.AddRange(this.randomList);
        }
        for (int k = 0; k < this.showList.Count; k++)
        {
            if (this.showList[k].Type == (int)this.m_curState)
            {
                GameObject child = NGUITools.GetChild(this.m_FirstItemRoot.gameObject, this.itemRoot01, this.m_SelectItemPref);
                FuDaiDrawSelectItem fuDaiDrawSelectItem = base.CheckAndAddComp<FuDaiDrawSelectItem>(child, true, null);
                Games.Item.CItem citem = new Games.Item.CItem();
                citem.ItemId = this.showList[k].ID;
                citem.ItemCount = this.showList[k].ItemRate;
                this.m_ItemState.CurState = this.m_curState;
                // The row Type indexes the three-entry ItemStateArry, so it must be 0, 1 or 2. The
                // slot index is 1 or 2 when the row's ID is already in that slot and 0 otherwise.
                // For example, a Type 1 row whose ID equals ItemStateArry[1].ItemID2 gets slot 2.
                ItemState itemState = this.ItemStateArry[this.showList[k].Type];
                if (this.showList[k].ID == itemState.ItemID1)
                {
                    slotIndex = 1;
                }
                else if (this.showList[k].ID == itemState.ItemID2)
                {
                    slotIndex = 2;
                }
                else
                {
                    slotIndex = 0;
                }
                fuDaiDrawSelectItem.Init(this, citem, slotIndex, (int)this.m_curState, -1, isLimit, this.showList[k]);
            }
        }
        // Reposition runs once, after all entries are placed, so the grid lays them out together.
        this.m_FirstItemRoot.Reposition();
        this.UpdateBtnState();
    }

    /// <summary>
    /// Matches by reference and returns the first position, or -1 when the row isn't selected.
    /// </summary>
    private int GetItemIndex(Tab_SYHJuBaoFuDaiItem vTab)
    {
        int result = -1;
        for (int i = 0; i < this.m_SelectItemList.Count; i++)
        {
            if (this.m_SelectItemList[i] == vTab)
            {
                result = i;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Writes a 0/2 counter first, then overwrites it for each ItemStateArry entry whose CurState
    /// matches the current tab. Two filled slots show a green 2, and fewer show a red count. For
    /// example, ItemID1 = 5 and ItemID2 = -1 gives "(1/2)" with a red 1. The bracketed hex codes
    /// are NGUI colour tags, closed by [-].
    /// </summary>
    private void UpdateTitleLabel()
    {
        int pickCount = 0;
        this.m_TitleLabel.text = StrDictionary.GetClientDictionaryString(60000006, Array.Empty<object>()) + "[34BA45](" + "[-][F93F4C]" + pickCount.ToString() + "[-][34BA45]/2)[-]";
        for (int i = 0; i < this.ItemStateArry.Length; i++)
        {
            if (this.ItemStateArry[i].CurState == this.m_curState)
            {
                string colorTag;
                if (this.ItemStateArry[i].ItemID1 != -1 && this.ItemStateArry[i].ItemID2 != -1)
                {
                    pickCount = 2;
                    colorTag = "[34BA45]";
                }
                else if (this.ItemStateArry[i].ItemID1 != -1 || this.ItemStateArry[i].ItemID2 != -1)
                {
                    pickCount = 1;
                    colorTag = "[F93F4C]";
                }
                else
                {
                    pickCount = 0;
                    colorTag = "[F93F4C]";
                }
                this.m_TitleLabel.text = StrDictionary.GetClientDictionaryString(60000006, Array.Empty<object>()) + " [34BA45]([-]" + colorTag + pickCount.ToString() + "[-][34BA45]/2)[-]";
            }
        }
    }

    /// <summary>
    /// Index 1 or 2 picks which of the category's two slots to fill or clear. Any other index
    /// leaves rootIndex at -1, and GetChild(-1) would fail.
    /// </summary>
    public void SetRollItem(int index, Tab_SYHJuBaoFuDaiItem tab, bool SetEmpty = false)
    {
        if (tab == null)
        {
            return;
        }
        // Slot 1 maps to child category*2 and slot 2 to category*2+1. For example, a Type 2 row in
        // slot 2 maps to child 5.
        int rootIndex = -1;
        switch (index)
        {
        case 1:
            if (!SetEmpty)
            {
                // The slot IDs are written to m_ItemState. ItemStateArry, which the pool and the
                // title counter read, is not touched here.
                this.m_ItemState.ItemID1 = tab.ID;
            }
            else
            {
                this.m_ItemState.ItemID1 = -1;
            }
            rootIndex = this.GetRootIndex(tab.Type, 0);
            break;
        case 2:
            if (!SetEmpty)
            {
                this.m_ItemState.ItemID2 = tab.ID;
            }
            else
            {
                this.m_ItemState.ItemID2 = -1;
            }
            rootIndex = this.GetRootIndex(tab.Type, 1);
            break;
        }
        int id = tab.ID;
        this.UpdateSelectItems(tab, rootIndex, SetEmpty);
        this.UpdateTitleLabel();
        this.UpdateBtnState();
    }

    /// <summary>
    /// Each category owns two adjacent children under m_itemRoot, so categories 0–2 cover children
    /// 0–5.
    /// </summary>
    private int GetRootIndex(int category, int slot)
    {
        return category * 2 + slot;
    }

    private void UpdateBtnState()
    {
        // Confirm becomes clickable only when at least six rows are in m_SelectItemList, and its
        // sprite switches to match.
        bool flag = this.m_SelectItemList.Count >= 6;
        this.m_ConfirmBtn.GetComponent<UIButton>().isEnabled = flag;
        this.m_ConfirmBtn.GetComponent<UISprite>().spriteName = (flag ? "1_public_Tab_1" : "1_public_Tab_2");
    }

    private void OnClickClose(GameObject Go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        UIManager.CloseUI(832, true, false, null, Array.Empty<object>());
    }

    public void OnItemTabClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        this.m_curState = RewardState.ITEM;
        this.BtnOnClick();
    }

    public void OnFirstTabClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        this.m_curState = RewardState.FASHION;
        this.BtnOnClick();
    }

    /// <summary>
    /// SetPanel runs first so the highlight and title follow the new m_curState, then the pool is
    /// rebuilt for that category.
    /// </summary>
    private void BtnOnClick()
    {
        this.SetPanel(this.m_curState);
        this.InitFirstItemPool();
    }

    public void OnThirdTabClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        this.m_curState = RewardState.UNREAL;
        this.BtnOnClick();
    }

    private void SetPanel(RewardState type)
    {
        // All three highlights are cleared before one is re-enabled, so a state outside the three
        // cases, such as NONE, leaves no tab highlighted.
        this.m_FirstRoot.SetActive(true);
        this.SetTabActive(this.m_SpecialTabBtn.transform, false);
        this.SetTabActive(this.m_FirstTabBtn.transform, false);
        this.SetTabActive(this.m_ThirdBtn.transform, false);
        switch (type)
        {
        case RewardState.ITEM:
            this.SetTabActive(this.m_SpecialTabBtn.transform, true);
            break;
        case RewardState.FASHION:
            this.SetTabActive(this.m_FirstTabBtn.transform, true);
            break;
        case RewardState.UNREAL:
            this.SetTabActive(this.m_ThirdBtn.transform, true);
            break;
        }
        this.UpdateTitleLabel();
    }

    /// <summary>
    /// The highlight is a child named "ActivityBtn". A tab without one is skipped.
    /// </summary>
    private void SetTabActive(Transform t, bool bActive)
    {
        Transform activityBtn = t.Find("ActivityBtn");
        if (activityBtn == null)
        {
            return;
        }
        activityBtn.gameObject.SetActive(bActive);
    }

    /// <summary>
    /// Returns the selected row IDs in selection order, for the lottery request.
    /// </summary>
    private List<int> GetSelectItemList()
    {
        List<int> list = new List<int>();
        for (int i = 0; i < this.m_SelectItemList.Count; i++)
        {
            list.Add(this.m_SelectItemList[i].ID);
        }
        return list;
    }

    /// <summary>
    /// Sends the request with Action 1 and closes the panel at once, without waiting for a reply.
    /// </summary>
    private void OnClickConfirm(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        CG_JuBaoFuDaiLottery_Ask cg_JuBaoFuDaiLottery_Ask = new CG_JuBaoFuDaiLottery_Ask();
        cg_JuBaoFuDaiLottery_Ask.Action = 1;
        cg_JuBaoFuDaiLottery_Ask.SelectedItems = this.GetSelectItemList();
        NetWorkHelper.Instance.SendMessage(cg_JuBaoFuDaiLottery_Ask);
        UIManager.CloseUI(832, true, false, null, Array.Empty<object>());
    }

    private GameObject m_SpecialTabBtn;

    private GameObject m_SpecialNewIcon;

    private GameObject m_FirstTabBtn;

    private GameObject m_FirstNewIcon;

    private GameObject m_FirstRoot;

    private UIGrid m_FirstItemRoot;

    private Transform m_itemRoot;

    private GameObject m_SelectItemPref;

    private UILabel m_TitleLabel;

    private GameObject m_ConfirmBtn;

    private GameObject m_ThirdBtn;

    /// <summary>
    /// The category whose pool and title counter are shown. Its enum value doubles as the row Type.
    /// </summary>
    private RewardState m_curState;

    public List<Tab_SYHJuBaoFuDaiItem> m_SelectItemList;

    public ItemState[] ItemStateArry;

    private int m_BitNum;

    private GameObject itemRoot01;

    /// <summary>
    /// The slot IDs written by SetRollItem. InitFirstItemPool resets it to default, which leaves
    /// both IDs at zero.
    /// </summary>
    public ItemState m_ItemState;

    private List<Tab_SYHJuBaoFuDaiItem> randomList = new List<Tab_SYHJuBaoFuDaiItem>();

    private List<Tab_SYHJuBaoFuDaiItem> showList = new List<Tab_SYHJuBaoFuDaiItem>();
}
