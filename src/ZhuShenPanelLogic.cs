/*
 * Runs the cost-item side of a god-weapon panel. InitPanel loads the weapon's Tab_GodWeaponBase
 * row, fills the three cost slots from backpack counts, picks the selected slot, and opens either
 * the unlock or the level-up sub-panel with itself as owner. The selected slot index, NQuaityID,
 * is shared with those sub-panels: they read it to choose which item to spend, and call
 * UpdateSelectCostItem or ChangeSelectItem to refresh or switch the selection. NSpeed is set from
 * that index, and the unlock panel's Update reads it to pace its experience bar. Awake must run
 * before InitPanel, because it binds every widget.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class ZhuShenPanelLogic : ComponentBase
{
    /// <summary>
    /// Id of the weapon shown. It stays -1 until InitPanel runs, and InitPanel updates it even when
    /// the weapon's data row is missing.
    /// </summary>
    private int nCurID = -1;
    /// <summary>
    /// Index of the selected slot, shared by nCurData.ItemIDList and m_ItemList. It is -1 until
    /// InitCostItem assigns it.
    /// </summary>
    private int nQuaityID = -1;
    /// <summary>
    /// Experience points per second for the bar animation: 200, 500 or 1000 depending on the
    /// selected slot (see UpdateSpeed).
    /// </summary>
    private float nSpeed = 200f;

    public int NQuaityID
    {
        get { return nQuaityID; }
        set { nQuaityID = value; }
    }

    public float NSpeed
    {
        get { return nSpeed; }
        set { nSpeed = value; }
    }

    // 消耗道具信息组件
    private List<ShengBingCostItem> m_ItemList;
    // 消耗文本
    private UILabel m_ItemCostDesc;

    // 选中提示
    public GameObject m_ItemDesc;

    // 选中特效面板
    private GameObject m_ItemEffectParent;
    // 描述文字
    private UILabel m_Desc;
    // 升级面板
    private ZhuShenLevelUpPanel m_LevelUpPanel;
    // 解锁面板
    private ZhuShenUnLockPanel m_UnLockPanel;

    // 当前数据
    private Tab_GodWeaponBase nCurData;
    // 道具显示类型
    private int m_BitNum;

    // 战斗力根节点
    private GameObject m_CombatRoot;
    // 战斗力脚本
    private CombatShow m_CombatShow;


    // 解锁描述
    private GameObject m_unlockDesc;
    // 等级面板按扭组
    private GameObject m_levelUpPanelbtns;
    // 等级面板进度条
    private GameObject m_levelUpPanelSlider;


    // 使用道具文本
    private string m_Use;

    /// <summary>
    /// InitPanel sets this so that the next PlayCostItemEffect only hides the selection effect
    /// instead of replaying it. The unlock panel clears it before sending a spend request, so the
    /// effect plays on the following refresh.
    /// </summary>
    public bool isInit;

    // 当前选中的消耗道具
    private ShengBingCostItem SelectItem;

    public override void Awake()
    {
        InitInspector();
        // Computed once, and passed to every ChangeItem call in this class.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(15501);

        // Must follow InitInspector, which assigns m_CombatRoot. The combat display is attached to
        // the first child of that root.
        m_CombatShow = this.CheckAndAddComp<CombatShow>(m_CombatRoot.transform.GetChild(0).gameObject, true);
        m_Use = StrDictionary.GetClientDictionaryString(2002339);
        OnEnable();
    }

    /// <summary>
    /// Hides the selection effect and both sub-panels, so a later InitPanel starts with everything
    /// closed.
    /// </summary>
    public override void OnDisable()
    {
        OnHide();

        m_UnLockPanel.SetRootObjActive(false);
        m_LevelUpPanel.SetRootObjActive(false);
    }

    public void OnHide()
    {
        m_ItemEffectParent.SetActive(false);
    }


    /// <summary>
    /// Runs the same teardown as OnDisable.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    // 初始化inspector上的控件
    private void InitInspector()
    {
        var attr = GetAttrList();

        // Widgets are bound by fixed positions in the inspector object list. Entries 0 and 1 are
        // the sub-panels, 2 to 4 are the three cost slots (so m_ItemList always has three
        // entries), and 5 to 13 are labels and roots. Reordering that list breaks these bindings.
        m_UnLockPanel = this.CheckAndAddComp<ZhuShenUnLockPanel>(attr.m_lstGameObj[0]);
        m_LevelUpPanel = this.CheckAndAddComp<ZhuShenLevelUpPanel>(attr.m_lstGameObj[1]);
        // 消耗道具
        m_ItemList = new List<ShengBingCostItem>();
        m_ItemList.Add(CheckAndAddComp<ShengBingCostItem>(attr.m_lstGameObj[2], true));
        m_ItemList.Add(CheckAndAddComp<ShengBingCostItem>(attr.m_lstGameObj[3], true));
        m_ItemList.Add(CheckAndAddComp<ShengBingCostItem>(attr.m_lstGameObj[4], true));
        m_ItemCostDesc = attr.m_lstGameObj[5].GetComponent<UILabel>();
        m_ItemDesc = attr.m_lstGameObj[6];
        m_Desc = attr.m_lstGameObj[7].GetComponent<UILabel>();
        m_CombatRoot = attr.m_lstGameObj[8];
        m_ItemEffectParent = attr.m_lstGameObj[9];
        // An instance of entry 10 is added under the effect parent. The parent is then kept hidden
        // until a selection effect plays.
        NGUITools.AddChild(m_ItemEffectParent, attr.m_lstGameObj[10]);
        m_ItemEffectParent.SetActive(false);
        m_unlockDesc = attr.m_lstGameObj[11];
        m_levelUpPanelbtns = attr.m_lstGameObj[12];
        m_levelUpPanelSlider = attr.m_lstGameObj[13];
    }

    // 打开面板时初始化面板
    public void InitPanel(int artifactID, bool isShowUnlockDesc, int panelState = 0)
    {
        // Exactly one group is visible: either the unlock description, or the level-up buttons,
        // slider and cost label.
        if (isShowUnlockDesc)
        {
            m_unlockDesc.SetActive(true);
            m_levelUpPanelbtns.SetActive(false);
            m_levelUpPanelSlider.SetActive(false);
            m_ItemCostDesc.gameObject.SetActive(false);
        }
        else
        {
            m_unlockDesc.SetActive(false);
            m_levelUpPanelbtns.SetActive(true);
            m_levelUpPanelSlider.SetActive(true);
            m_ItemCostDesc.gameObject.SetActive(true);
        }
        OnHide();
        // isInit is set before the data check, so the next effect call is suppressed even if the
        // row turns out to be missing.
        isInit = true;
        nCurID = artifactID;
        nCurData = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(artifactID);
        // 如果数据为null 则返回
        if (nCurData == null)
        {
            // With no row, the previous cost items and sub-panels stay as they were, while nCurID
            // already holds the new id.
            return;
        }
        UIManager.SetLabel(m_Desc, StrDictionary.GetClientDictionaryString(2002338, nCurData.Name));
        // Must run before UpdateUseItemLabel, because it assigns SelectItem, which the label
        // reads.
        InitCostItem();

        UpdateUseItemLabel();
        // Both sub-panels are closed first, so only the chosen one is active afterwards.
        m_UnLockPanel.SetRootObjActive(false);
        m_LevelUpPanel.SetRootObjActive(false);
        // panelState 0, the default, opens the unlock panel; any other value opens the level-up
        // panel.
        if (panelState == 0)
        {
            InitUnLockPanel(artifactID);
        }
        else
        {
            InitLevelUpPanel(artifactID);
        }
        UpdateCombat();
    }

    // 初始化升级界面
    private void InitLevelUpPanel(int artifactID)
    {
        m_LevelUpPanel.SetRootObjActive(true);
        // ProcessInit receives null before InitPanel passes the current id and this object as
        // owner; the unlock variant below follows the same order.
        m_LevelUpPanel.ProcessInit(null);
        m_LevelUpPanel.InitPanel(nCurID, this);
    }

    private void InitUnLockPanel(int artifactID)
    {
        m_UnLockPanel.SetRootObjActive(true);
        m_UnLockPanel.ProcessInit(null);
        m_UnLockPanel.InitPanel(nCurID, this);
    }

    // 更新消耗道具的显示状态
    private int UpdateCostItem()
    {
        int defaultItemCount = 0;
        for (int i = 0; i < m_ItemList.Count; ++i)
        {
            CItem item = new CItem();
            ShengBingCostItem shengBingItem = m_ItemList[i];
            int curItemId = nCurData.ItemIDList[i];
            int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curItemId);
            if (itemCount > 0)
            {
                defaultItemCount = i;
            }
            item.ItemId = curItemId;
            item.ItemCount = itemCount;
            shengBingItem.m_Item.ChangeItem(item, m_BitNum);
            string countColor = string.Empty;
            // The NGUI color prefix shows a zero count in red and any other count in near-white.
            if (itemCount == 0)
            {
                countColor = "[F93F4C]";
            }
            else
            {
                countColor = "[FBFFFF]";
            }
            countColor += itemCount.ToString();
            shengBingItem.m_Item.SetCountLabel(countColor);

            // Every slot is deselected here; InitCostItem selects one again afterwards.
            shengBingItem.SetSelect(false);
            // Clicks are routed to OnSelectItemOnClick, and ClearButtonClick removes the item's
            // own click handler.
            UIEventListener.Get(shengBingItem.m_Item.gameObject).onClick = OnSelectItemOnClick;
            shengBingItem.m_Item.ClearButtonClick();
        }
        return defaultItemCount;
    }

    /// <summary>
    /// The first call after InitPanel only hides the effect and clears isInit. Later calls switch
    /// the effect off and on, so it restarts at the selected slot.
    /// </summary>
    private void PlayCostItemEffect()
    {
        if (isInit)
        {
            m_ItemEffectParent.SetActive(false);
            isInit = false;
        }
        else
        {
            m_ItemEffectParent.SetActive(false);
            m_ItemEffectParent.SetActive(true);
        }
    }

    /// <summary>
    /// Refreshes only the selected slot's icon and count, using NQuaityID as the index, then
    /// optionally replays the effect. The unlock panel calls this after each experience update.
    /// </summary>
    public void UpdateSelectCostItem(bool bPlayEffect = true)
    {
        if (SelectItem != null)
        {
            int itemId = nCurData.ItemIDList[NQuaityID];
            int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
            CItem item = new CItem();
            item.ItemId = itemId;
            item.ItemCount = itemCount;
            SelectItem.m_Item.ChangeItem(item, m_BitNum);
            string countColor = string.Empty;
            if (itemCount == 0)
            {
                countColor = "[F93F4C]";
            }
            else
            {
                countColor = "[FBFFFF]";
            }
            countColor += itemCount.ToString();
            SelectItem.m_Item.SetCountLabel(countColor);
            if (bPlayEffect)
            {
                PlayCostItemEffect();
            }
        }
    }

    // 初始化消耗道具
    private void InitCostItem()
    {
        // The default selection comes from UpdateCostItem. A quality stored in the player data
        // pool (anything but -1) overrides it and is reset to -1, so the override applies only
        // once.
        NQuaityID = UpdateCostItem();
        var tempQuaityID = GameManager.gameManager.PlayerDataPool.CurGodEngineryItemQuality;
        if (tempQuaityID != -1)
        {
            NQuaityID = tempQuaityID;
            GameManager.gameManager.PlayerDataPool.CurGodEngineryItemQuality = -1;
        }
        // NQuaityID must be 0 to 2 here, or the list lookup throws.
        SelectItem = m_ItemList[NQuaityID];
        UpdateSpeed();

        // The effect follows the selection by copying the selected slot's local position.
        m_ItemEffectParent.transform.localPosition = SelectItem.transform.localPosition;

        GameManager.gameManager.PlayerDataPool.ItemCtrl = SelectItem.m_Item;

        SelectItem.SetSelect(true);
    }
    
    /// <summary>
    /// Switches the selection exactly as a click on slot nQuilty would. The unlock panel uses it
    /// when the selected item runs out.
    /// </summary>
    public void ChangeSelectItem(int nQuilty)
    {
        var item = m_ItemList[nQuilty];
        OnSelectItemOnClick(item.m_Item.gameObject);
    }

    // 点击消耗道具
    private void OnSelectItemOnClick(GameObject child)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // The click target is the item widget; its parent carries the ShengBingCostItem component.
        var parent = child.transform.parent.gameObject;
        if (parent == null)
        {
            return;
        }

        ShengBingCostItem item = ComponentFactory.Inst.GetComponent<ShengBingCostItem>(parent);
        // Clicking the already-selected slot calls BtnOnClickNoneBtn and leaves the selection
        // unchanged.
        if (item == SelectItem)
        {
            SelectItem.m_Item.BtnOnClickNoneBtn();
            return;
        }
        if (SelectItem != null)
        {
            SelectItem.SetSelect(false);
        }

        SelectItem = item;
        SelectItem.SetSelect(true);
        m_ItemEffectParent.transform.localPosition = SelectItem.transform.localPosition;
        // NQuaityID is found by matching the selected item's id in ItemIDList, and the first match
        // wins. If no id matches, NQuaityID keeps its old value.
        for (int i = 0; i < nCurData.ItemIDList.Count; i++)
        {
            int id = nCurData.ItemIDList[i];
            if (id == SelectItem.m_Item.Item.ItemId)
            {
                NQuaityID = i;
                break;
            }
        }
        UpdateSpeed();
        UpdateUseItemLabel();
    }

    /// <summary>
    /// Maps slot 0, 1, 2 to 200, 500, 1000 points per second; any other index leaves NSpeed
    /// unchanged.
    /// </summary>
    private void UpdateSpeed()
    {
        switch (NQuaityID)
        {
            case 0:
                NSpeed = 200;
                break;
            case 1:
                NSpeed = 500;
                break;
            case 2:
                NSpeed = 1000;
                break;
        }
    }

    private void UpdateUseItemLabel()
    {
        // The label is built as the use text, then the quality color tag, then the item name.
        string colorString = Utils.GetFellowNameColor(SelectItem.m_Item.Item.GetQuality());
        UIManager.SetLabel(m_ItemCostDesc, m_Use + colorString + SelectItem.m_Item.Item.GetCommonItemTab.Name);
    }

    // 更新战斗力
    public void UpdateCombat()
    {
        int curLvl = GameManager.gameManager.PlayerDataPool.GodEngineryLvl[nCurData.Order];
        // Level 0 is shown as level 1, so a locked weapon displays its level-1 combat power.
        curLvl = Mathf.Max(1, curLvl);
        float combat = 0f;
        // Level rows are keyed as weaponId*10000 + level; for example, weapon 3 at level 2 uses
        // row 30002.
        Tab_GodWeaponLevel tab_godWeaponLevel = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nCurID * 10000 + curLvl);
        if (tab_godWeaponLevel == null)
        {
            return;
        }
        // The loop stops at the shorter of the two lists. Attributes without a Tab_AttrPowerBase
        // row add nothing. For example, values 100 and 50 with ratios 2 and 0.5 give 225, which is
        // then truncated to long.
        for (int i = 0; i < tab_godWeaponLevel.AttrValueList.Count && i < tab_godWeaponLevel.AttrIDList.Count; i++)
        {
            int value = tab_godWeaponLevel.AttrValueList[i];
            int atrID = tab_godWeaponLevel.AttrIDList[i];
            Tab_AttrPowerBase tempAtr = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(atrID);
            if (tempAtr != null)
            {
                combat += value * tempAtr.Ratio;
            }
        }
        m_CombatShow.SetCombat((long) combat);
    }
}
