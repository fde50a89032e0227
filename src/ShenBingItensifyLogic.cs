/*
 * Drives the enhancement view for one divine weapon. It wires its widgets from an ordered
 * attribute list and fills three cost-item slots with backpack counts. It then picks one slot as
 * the selected item and shows either the unlock or the level-up sub-panel, plus a combat power
 * figure. InitPanel is the entry point and must run before the selection, speed or combat methods,
 * because they read the weapon row it loads into nCurData. The selected slot, its index NQuaityID
 * and the two speeds are kept in step by the click handler and ChangeSelectItem, and the
 * sub-panels are handed this object. The initial selection is also published to
 * PlayerDataPool.ItemCtrl.
 */
using Games.Item;
using Garrevex;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// 神兵界面下的强化界面逻辑处理，其子界面为ShenBingUnLockPanel，ShenBingLevelUpPanel

public class ShenBingItensifyLogic : ComponentBase
{
    /// <summary>
    /// Index of the selected cost item, used both for m_ItemList and for the weapon's ItemIDList;
    /// it is -1 until InitCostItem sets it.
    /// </summary>
    public int NQuaityID { get=>nQuaityID; set => nQuaityID = value; }
    public float NSpeed { get => nSpeed; set => nSpeed = value; }

    public override void Awake()
    {
        // InitInspector must run first, because it assigns m_CombatRoot, which the CombatShow
        // lookup below reads.
        InitInspector();
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(4601);
        m_CombatShow = CheckAndAddComp<CombatShow>(m_CombatRoot.transform.GetChild(0).gameObject);
        m_Use = StrDictionary.GetClientDictionaryString(2002339);
        OnEnable();
    }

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

    public override void OnDestroy()
    {
        // Teardown reuses the disable path, so the effect and both sub-panels are hidden on
        // destroy too.
        OnDisable();
    }

    /// <summary>
    /// 初始化变量
    /// </summary>
    private void InitInspector()
    {
        AttributeList attributeList = GetAttrList();
        // Slots 0 to 13 of the attribute list are read by fixed position, so the prefab's list
        // order must match these indices.
        m_UnLockPanel = CheckAndAddComp<ShenBingUnLockPanel>(attributeList.m_lstGameObj[0], false);
        m_LevelUpPanel = CheckAndAddComp<ShenBingLevelUpPanel>(attributeList.m_lstGameObj[1], false);

        // 大中小消耗道具
        m_ItemList = new List<ShengBingCostItem>();
        m_ItemList.Add(CheckAndAddComp<ShengBingCostItem>(attributeList.m_lstGameObj[2]));
        m_ItemList.Add(CheckAndAddComp<ShengBingCostItem>(attributeList.m_lstGameObj[3]));
        m_ItemList.Add(CheckAndAddComp<ShengBingCostItem>(attributeList.m_lstGameObj[4]));

        m_ItemCostDesc = attributeList.m_lstGameObj[5].GetComponent<UILabel>();
        m_ItemDesc = attributeList.m_lstGameObj[6];
        m_Desc = attributeList.m_lstGameObj[7].GetComponent<UILabel>();
        m_CombatRoot = attributeList.m_lstGameObj[8];
        m_ItemEffectParent = attributeList.m_lstGameObj[9];

        // The object at slot 10 is instantiated as a child of the effect parent, and the parent is
        // then hidden so the effect shows only when PlayCostItemEffect reactivates it.
        NGUITools.AddChild(m_ItemEffectParent, attributeList.m_lstGameObj[10]);
        m_ItemEffectParent.SetActive(false);

        m_unlockDesc = attributeList.m_lstGameObj[11];
        m_levelUpPanelbtns = attributeList.m_lstGameObj[12];
        m_levelUpPanelSlider = attributeList.m_lstGameObj[13];
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    /// <param name="artifactID">神兵ID</param>
    /// <param name="isShowUnlockDesc">是否显示未解锁的描述</param>
    /// <param name="panelState">面板状态：0处于界面未解锁状态，1处于界面已解锁状态</param>
    public void InitPanel(int artifactID, bool isShowUnlockDesc, int panelState = 0)
    {
        // The unlock description and the level-up controls (buttons, slider, cost label) are shown
        // mutually exclusively.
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

        // Marks a fresh init so the next PlayCostItemEffect call only hides the effect instead of
        // replaying it.
        isInit = true;

        nCurID = artifactID;
        nCurData = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(artifactID);

        // With no table row for the ID the method stops here: widget visibility is already
        // switched, but cost items, sub-panels and combat are not refreshed.
        if( nCurData == null)
        {
            return;
        }

        UIManager.SetLabel(m_Desc,
            StrDictionary.GetClientDictionaryString(2002338, nCurData.Name));
        // InitCostItem must precede UpdateUseItemLabel, which reads the SelectItem it sets.
        InitCostItem();
        UpdateUseItemLabel();
        m_UnLockPanel.SetRootObjActive(false);
        m_LevelUpPanel.SetRootObjActive(false);

        // Any nonzero panelState opens the level-up panel.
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

    /// <summary>
    /// 初始化右侧已解锁界面
    /// </summary>
    /// <param name="artifactID">神兵ID</param>
    private void InitLevelUpPanel(int artifactID)
    {
        m_LevelUpPanel.SetRootObjActive(
            true);

        m_LevelUpPanel.ProcessInit(null);

        m_LevelUpPanel.InitPanel(
            nCurID,
            this);
    }

    /// <summary>
    /// 初始化右侧未解锁界面
    /// </summary>
    /// <param name="artifactID">神兵ID</param>
    private void InitUnLockPanel(int artifactID)
    {
        m_UnLockPanel.SetRootObjActive(
            true);

        m_UnLockPanel.ProcessInit(null);

        m_UnLockPanel.InitPanel(
            nCurID,
            this);
    }

    /// <summary>
    /// 更新大中小道具
    /// </summary>
    /// <returns></returns>
    private int UpdateCostItem()
    {
        // Defaults to 0, so the first slot is chosen when no cost item is owned.
        int nIndexWithItem = 0;

        // ItemIDList is read by slot index, so the weapon row needs at least as many item IDs as
        // there are slots.
        for (int i = 0; i < m_ItemList.Count; i++)
        {
            CItem item = new CItem();
            ShengBingCostItem shengBingCostItem = m_ItemList[i];
            int nItemID = nCurData.ItemIDList[i];
            int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemID);

            // Later slots overwrite earlier ones, so the result is the highest owned index: counts
            // {3,0,5} give 2, and {3,0,0} give 0.
            if (count > 0)
            {
                nIndexWithItem = i;
            }

            item.ItemId = nItemID;
            item.ItemCount = count;
            shengBingCostItem.m_Item.ChangeItem(item, m_BitNum);

            string countDesc = string.Empty;

            // A zero count gets one colour tag and any positive count another, placed in front of
            // the number.
            if (count == 0)
            {
                countDesc = "[F93F4C]";
            }
            else
            {
                countDesc = "[FBFFFF]";
            }

            countDesc += count.ToString();

            shengBingCostItem.m_Item.SetCountLabel(countDesc);
            shengBingCostItem.SetSelect(false);

            // The handler is assigned rather than added, so repeated refreshes do not stack click
            // callbacks.
            UIEventListener.Get(shengBingCostItem.m_Item.gameObject).onClick = OnSelectItemOnClick;
            shengBingCostItem.m_Item.ClearButtonClick();
        }

        return nIndexWithItem;
    }

    /// <summary>
    /// 播放选中丹药按钮的特效
    /// </summary>
    private void PlayCostItemEffect()
    {
        // Disabling then enabling the parent restarts the effect; right after InitPanel, the first
        // call only hides it and clears the flag.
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
    /// 更新选择中的丹药按钮
    /// </summary>
    public void UpdateSelectCostItem(bool bPlayEffect = true)
    {
        // Only the selected slot is refreshed, and NQuaityID locates its item ID; nothing happens
        // before a selection exists.
        if (SelectItem != null)
        {
            int nItemID = nCurData.ItemIDList[NQuaityID];
            int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemID);
            CItem item = new CItem();
            item.ItemId = nItemID;
            item.ItemCount = count;
            SelectItem.m_Item.ChangeItem(item, m_BitNum);

            string countDesc = string.Empty;

            if (count == 0)
            {
                countDesc = "[F93F4C]";
            }
            else
            {
                countDesc = "[FBFFFF]";
            }
            countDesc += count.ToString();
            SelectItem.m_Item.SetCountLabel(countDesc);

            if (bPlayEffect)
            {
                PlayCostItemEffect();
            }
        }
    }

    /// <summary>
    /// 初始化丹药按钮
    /// </summary>
    private void InitCostItem()
    {
        // The default selection is the highest owned slot reported by UpdateCostItem.
        NQuaityID = UpdateCostItem();
        int questQlv = GameManager.gameManager.PlayerDataPool.CurGodEngineryItemQuality;
        // A pending quality in PlayerDataPool overrides the default and is reset to -1, so it
        // applies to this one init only; it must be a valid slot index.
        if (questQlv != -1)
        {
            NQuaityID = questQlv;
            GameManager.gameManager.PlayerDataPool.CurGodEngineryItemQuality = -1;
        }

        SelectItem = m_ItemList[NQuaityID];
        m_ItemEffectParent.transform.localPosition = SelectItem.transform.localPosition;
        GameManager.gameManager.PlayerDataPool.ItemCtrl = SelectItem.m_Item;
        SelectItem.SetSelect(true);

        UpdateSpeed();
    }

    /// <summary>
    /// 刷新速度
    /// </summary>
    private void UpdateSpeed()
    {
        // Maps the quality index to charge speeds; for example, index 1 gives 500 and 4000, and
        // any index outside 0 to 2 keeps the previous values.
        switch (NQuaityID)
        {
            case 0:
                NSpeed = 200.0f;
                OneKeySpeed = 1000.0f;
                break;
            case 1:
                NSpeed = 500.0f;
                OneKeySpeed = 4000.0f;
                break;
            case 2:
                NSpeed = 1000.0f;
                OneKeySpeed = 9000.0f;
                break;
        }
    }

    /// <summary>
    /// 切换丹药
    /// </summary>
    /// <param name="nQuilty"></param>
    public void ChangeSelectItem(int nQuilty)
    {
        // Goes through the click handler with the slot's inner item object, so it also plays the
        // click sound and treats an already selected slot the same way.
        var item = m_ItemList[nQuilty];
        OnSelectItemOnClick(item.m_Item.gameObject);
    }

    /// <summary>
    /// 选择道具
    /// </summary>
    /// <param name="child"></param>
    private void OnSelectItemOnClick(GameObject child)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(
            22021, 1.0f);

        // The click arrives on the inner item object, while the ShengBingCostItem sits on its
        // parent.
        GameObject itemButtonObj = child.transform.parent.gameObject;

        if (itemButtonObj == null)
        {
            return;
        }

        ShengBingCostItem shengBingCostItem = ComponentFactory.Inst.GetComponent<ShengBingCostItem>(itemButtonObj);

        // 如果点击的是当前选中的道具
        if (shengBingCostItem == SelectItem)
        {
            SelectItem.m_Item.BtnOnClickNoneBtn();
            return;
        }

        // 取消之前的选中
        if (SelectItem != null)
        {
            SelectItem.SetSelect(false);
        }

        SelectItem = shengBingCostItem;
        SelectItem.SetSelect(true);
        m_ItemEffectParent.transform.localPosition = SelectItem.transform.localPosition;

        // 刷新NQuaityID
        for (int i = 0; i < nCurData.ItemIDList.Count; i++)
        {
            if (nCurData.ItemIDList[i] == SelectItem.m_Item.Item.ItemId)
            {
                NQuaityID = i;
                break;
            }
        }

        UpdateSpeed();

        UpdateUseItemLabel();
    }

    /// <summary>
    /// 更新item文字
    /// </summary>
    private void UpdateUseItemLabel()
    {
        // The label is the fixed use-prefix, then the quality colour from GetFellowNameColor, then
        // the item name.
        string nameColor = Utils.GetFellowNameColor(SelectItem.m_Item.Item.GetQuality());
        UIManager.SetLabel(m_ItemCostDesc, m_Use + nameColor + SelectItem.m_Item.Item.GetCommonItemTab.Name);
    }

    /// <summary>
    /// 更新战斗力显示
    /// </summary>
    public void UpdateCombat()
    {
        // The level is looked up by the weapon's Order and raised to at least 1, so a stored level
        // of 0 still shows level 1 stats.
        int nCurLevel = GameManager.gameManager.PlayerDataPool.GodEngineryLvl[nCurData.Order];
        nCurLevel = Mathf.Max(1, nCurLevel);

        float totalPower = 0f;

        // Level rows are keyed by ID times 10000 plus level; for example, weapon 3 at level 5 uses
        // row 30005.
        var level_Templet = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nCurID * 10000 + nCurLevel);

        if( level_Templet == null)
        {
            return;
        }

        // Sums value times ratio over pairs up to the shorter list, skipping attribute IDs with no
        // power row; values {100,50} with ratios {2.5,0.4} give 270.
        for (int i = 0; i < level_Templet.AttrValueList.Count && i < level_Templet.AttrIDList.Count; i++)
        {
            int nAttrValue = level_Templet.AttrValueList[i];
            int nPowerType = level_Templet.AttrIDList[i];

            if (DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(nPowerType) != null)
            {
                totalPower += nAttrValue * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(nPowerType).Ratio;
            }
        }

        // The cast truncates the float total toward zero.
        m_CombatShow.SetCombat((long)totalPower);
    }

    // 当前神兵列表中显示的 ID
    private int nCurID = -1;

    // 当前使用的丹药品质
    private int nQuaityID = -1;

    // 当前蓄力速度
    private float nSpeed = 200.0f;
    /// <summary>
    /// One-key charge speed, always set together with NSpeed in UpdateSpeed.
    /// </summary>
    public float OneKeySpeed = 1000.0f;


    // 显示道具的列表
    private List<ShengBingCostItem> m_ItemList;

    // 道具额外说明
    private UILabel m_ItemCostDesc;

    public GameObject m_ItemDesc;

    // 道具选中特效的parent
    private GameObject m_ItemEffectParent;

    // 说明描述
    private UILabel m_Desc;

    // 右侧升级面板
    private ShenBingLevelUpPanel m_LevelUpPanel;

    // 右侧解锁面板
    private ShenBingUnLockPanel m_UnLockPanel;

    // 当前神兵的数据
    private Tab_GodWeaponBase nCurData;

    // 道具显示的方式
    private int m_BitNum;

    // 战斗力显示的 Root
    private GameObject m_CombatRoot;

    // 战斗力显示的脚本
    private CombatShow m_CombatShow;

    // 界面未解锁显示的描述
    private GameObject m_unlockDesc;

    // 界面已解锁显示的按钮
    private GameObject m_levelUpPanelbtns;

    // 界面已解锁显示的滑块
    private GameObject m_levelUpPanelSlider;

    // 使用字符串
    private string m_Use;

    /// <summary>
    /// Set by InitPanel and cleared by the first PlayCostItemEffect call after it.
    /// </summary>
    public bool isInit = false;

    /// <summary>
    /// The currently selected cost slot; it is null until InitCostItem runs, and its item also
    /// supplies the cost label text.
    /// </summary>
    private ShengBingCostItem SelectItem;
}
