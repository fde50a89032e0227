/*
 * Lets the player pick a backpack item to hand in for a mission. One of two events supplies the
 * mission and a filter: an exact item id, or an equipment class and subclass. The matching items
 * are laid out in a grid of reused child rows, and the first one becomes the shared selection in
 * PlayerDataPool.ItemCtrl. The submit button sends that selection's guid with the mission id and
 * closes the window. IsAuctionTip stays true between enable and disable.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

public class ItemMissionLogic : ComponentBase
{
    public override void Awake()
    {
        this.m_BitNum = Utils.GetBitNumOfItemShowTypeList(6901);
        // Children are found by fixed paths. Renaming "Scroll View/Table", "SubmitButton" or
        // "Close" in the prefab makes Find return null and breaks Awake.
        this.itemContainer = base.transform.Find("Scroll View/Table").gameObject;
        this.itemContainerTr = this.itemContainer.transform;
        this.submitButton = base.transform.Find("SubmitButton").gameObject;
        this.closeButton = base.transform.Find("Close").gameObject;
        this.item = this.GetAttrList().m_lstGameObj[0];
        if (this.itemRoot01 == null)
        {
            // This empty node is created once and passed to NGUITools.GetChild and HideChildren
            // when rows are built or hidden.
            this.itemRoot01 = UIManager.CreateEmptyNode(base.gameObject);
        }
        UIEventListener.Get(this.submitButton).onClick = new UIEventListener.VoidDelegate(this.OnSubmitClick);
        UIEventListener.Get(this.closeButton.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseClick);
        // Awake runs OnEnable and Start itself, so the events are registered and the blur is
        // hidden before either init event can arrive.
        this.OnEnable();
        this.Start();
    }

    private void Start()
    {
        GameManager.gameManager.PlayerDataPool.IsAuctionTip = true;
        CameraEffectManager.instance.HideBoxBlur();
    }

    public override void OnEnable()
    {
        UIManager.CloseAllTipUI();
        UIManager.Instance().CloseAllPopUI();
        GameManager.gameManager.PlayerDataPool.IsAuctionTip = true;
        CEventManager.Instance.RegisterEvent<MissionUnit, int, int>(EEventType.Event_InitItemMissionByClass, new Action<MissionUnit, int, int>(this.InitItemMissionByClass));
        CEventManager.Instance.RegisterEvent<MissionUnit, int>(EEventType.Event_InitItemMissionById, new Action<MissionUnit, int>(this.InitItemMissionById));
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<MissionUnit, int, int>(EEventType.Event_InitItemMissionByClass, new Action<MissionUnit, int, int>(this.InitItemMissionByClass));
        CEventManager.Instance.UnRegisterEvent<MissionUnit, int>(EEventType.Event_InitItemMissionById, new Action<MissionUnit, int>(this.InitItemMissionById));
        GameManager.gameManager.PlayerDataPool.IsAuctionTip = false;
    }

    public override void OnDestroy()
    {
        this.OnDisable();
    }

    public void InitItemMissionById(MissionUnit unit, int nItemId)
    {
        this.m_MissionUnit = unit;
        // Only backpack items with exactly the requested item id are collected, in backpack order.
        List<CItem> list = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        List<CItem> list2 = new List<CItem>();
        for (int i = 0; i < list.Count; i++)
        {
            CItem citem = list[i];
            if (citem != null && citem.ItemId == nItemId)
            {
                list2.Add(citem);
            }
        }
        this.InitItemsByCount(this.itemContainer, this.item, list2.Count, "item", null);
        // The shared selection is cleared first, so the first row shown below becomes selected. If
        // nothing matches, it stays null and OnSubmitClick does nothing.
        GameManager.gameManager.PlayerDataPool.ItemCtrl = null;
        for (int j = 0; j < list2.Count; j++)
        {
            CItem citem2 = list2[j];
            if (citem2 != null)
            {
                GameObject gameObject = this.itemContainerTr.GetChild(j).gameObject;
                gameObject.SetActive(true);
                UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(gameObject, true, null);
                uiitemCtrl.ChangeItem(citem2, this.m_BitNum);
                if (GameManager.gameManager.PlayerDataPool.ItemCtrl == null)
                {
                    GameManager.gameManager.PlayerDataPool.ItemCtrl = uiitemCtrl;
                    GameManager.gameManager.PlayerDataPool.ItemCtrl.SetSelect(true);
                }
            }
        }
    }

    public void InitItemMissionByClass(MissionUnit unit, int nClassId, int nSubClassId)
    {
        this.m_MissionUnit = unit;
        List<CItem> list = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        List<CItem> list2 = new List<CItem>();
        for (int i = 0; i < list.Count; i++)
        {
            CItem citem = list[i];
            // Only unequipped equipment is considered. When an item has an equip-attribute row,
            // components 8, 9, 10 and 2 are excluded. Items without such a row pass this filter.
            if (citem != null && citem.IsEquipMent() && !citem.IsPlayerEquiped())
            {
                Tab_EquipAttr dataById = DataInstance<Tab_EquipAttr>.Instance.GetDataById(citem.ItemId);
                if (dataById == null || (dataById.Component != 8 && dataById.Component != 9 && dataById.Component != 10 && dataById.Component != 2))
                {
                    // The subclass is split into a tens part, which must be at least nClassId, and
                    // a ones digit, which must equal nSubClassId. For example, subclass 35 passes
                    // for class 3 and subclass 5, but subclass 25 does not.
                    if (citem.GetSubClass() / 10 >= nClassId && citem.GetSubClass() % 10 == nSubClassId)
                    {
                        list2.Add(citem);
                    }
                }
            }
        }
        this.InitItemsByCount(this.itemContainer, this.item, list2.Count, "item", null);
        GameManager.gameManager.PlayerDataPool.ItemCtrl = null;
        for (int j = 0; j < list2.Count; j++)
        {
            CItem citem2 = list2[j];
            if (citem2 != null)
            {
                // Row j always belongs to the j-th match. An item with no common-item row leaves
                // its grid child unset.
                Tab_CommonItem dataById2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(citem2.ItemId);
                if (dataById2 != null)
                {
                    GameObject gameObject = this.itemContainerTr.GetChild(j).gameObject;
                    gameObject.SetActive(true);
                    UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(gameObject, true, null);
                    uiitemCtrl.ChangeItem(citem2, this.m_BitNum);
                    // Only the class-based list uses this click mode for its rows.
                    uiitemCtrl.SetOnlySetSelectTrueOnClick();
                    if (GameManager.gameManager.PlayerDataPool.ItemCtrl == null)
                    {
                        GameManager.gameManager.PlayerDataPool.ItemCtrl = uiitemCtrl;
                        GameManager.gameManager.PlayerDataPool.ItemCtrl.SetSelect(true);
                    }
                }
            }
        }
    }

    private void InitItemsByCount(GameObject container, GameObject child, int count, string name, UIEventListener.VoidDelegate clickDelegate = null)
    {
        // The loop ends only because each GetChild call adds one child to container. Each new row
        // is named from the count after adding, so the third row becomes "item_2".
        while (container.transform.childCount < count)
        {
            GameObject child2 = NGUITools.GetChild(container, this.itemRoot01, child);
            StringBuilder stringBuilder = MyStrBuilder.Get();
            stringBuilder.Append(name);
            stringBuilder.Append("_");
            stringBuilder.Append(container.transform.childCount - 1);
            string text = stringBuilder.ToString();
            MyStrBuilder.Recycle(stringBuilder);
            child2.gameObject.name = text;
            UIEventListener.Get(child2).onClick = clickDelegate;
        }
        NGUITools.HideChildren(container, this.itemRoot01, count);
        // The container must carry a UIGrid, or GetComponent returns null and Reposition throws.
        container.GetComponent<UIGrid>().Reposition();
    }

    private void OnSubmitClick(GameObject go)
    {
        // Nothing is sent unless an init event has set the mission and a row is selected.
        if (this.m_MissionUnit != null && GameManager.gameManager.PlayerDataPool.ItemCtrl != null)
        {
            long itemGuid = GameManager.gameManager.PlayerDataPool.ItemCtrl.Item.ItemGuid;
            // Only the guid of the one selected item is submitted.
            GameManager.gameManager.MissionManager.Mission_Submit(this.m_MissionUnit.MissionId, null, itemGuid, false, 1);
            UIManager.CloseUI(85, true, false, null, new object[0]);
            // UI 208 is closed only if it is currently open.
            if (UIManager.GetUIByUIInfo(208))
            {
                UIManager.CloseUI(208, true, false, null, new object[0]);
            }
        }
    }

    private void OnCloseClick(GameObject o)
    {
        UIManager.CloseUI(85, true, false, null, new object[0]);
    }

    private GameObject itemContainer;

    private Transform itemContainerTr;

    private GameObject submitButton;

    private GameObject closeButton;

    private GameObject item;

    /// <summary>
    /// Created lazily in Awake and reused for every row rebuild.
    /// </summary>
    private GameObject itemRoot01;

    /// <summary>
    /// Set by whichever init event ran last, and read on submit.
    /// </summary>
    private MissionUnit m_MissionUnit;

    private int m_BitNum;
}
