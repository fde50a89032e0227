using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// Button column of the item tips: one TipsBtnItem a possible action for the shown item, built by
/// the kind of item (common item, equipment, rune, JuHun, war armour, JieYuan, te zhi) or, for an item
/// shown from a warehouse, by the warehouse actions the caller lists. Each Init clears the column
/// first.
/// AttributeList: objects 0 grid, 1 button prefab (a TipsBtnItem).
/// </summary>
public class TipsBtnListUILogic : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_BtnPrefab;
    private GameObject m_ItemRoot;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_BtnPrefab = attrList.m_lstGameObj[1];
        m_BtnPrefab.SetActive(false);
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
    }

    private void Clear()
    {
        ProcessInit();
        NGUITools.HideChildren(m_Grid, m_ItemRoot, 0);
    }

    private TipsBtnItem AddBtn()
    {
        GameObject go = NGUITools.GetChild(m_Grid, m_ItemRoot, m_BtnPrefab);
        go.name = "TipsBtnItem";
        return CheckAndAddComp<TipsBtnItem>(go);
    }

    private void AddItemBtn(CItem item, EItemLeftBtnType type)
    {
        TipsBtnItem btn = AddBtn();
        btn.SelectItem = item;
        btn.InitItemBtnList(type);
    }

    private void AddEquipBtn(CItem item, EItemLeftBtnType type)
    {
        TipsBtnItem btn = AddBtn();
        btn.SelectItem = item;
        btn.InitEquipBtnList(type);
    }

    // With warehouse actions the item gets only those.
    private bool InitWarehouse(CItem item, bool bWarehouse, List<WarehouseBtnType> warehouseList)
    {
        if (!bWarehouse || warehouseList == null)
        {
            return false;
        }
        for (int i = 0; i < warehouseList.Count; i++)
        {
            TipsBtnItem btn = AddBtn();
            btn.SelectItem = item;
            btn.InitWarehouseBtn(warehouseList[i]);
        }
        return true;
    }

    /// <summary>
    /// A common item: its use button (the item's button logic row), then batch use, auction, sale,
    /// split for a stack above 1 and discard, each when the item allows it.
    /// </summary>
    public void InitItem(CItem item, bool bWarehouse = false, List<WarehouseBtnType> warehouseList = null)
    {
        Clear();
        if (item != null && !InitWarehouse(item, bWarehouse, warehouseList))
        {
            Tab_CommonItem tab = item.GetCommonItemTab;
            Tab_ItemButtonLogic logic = DataInstance<Tab_ItemButtonLogic>.Instance.GetDataById(tab.ItemButtonID);
            if (logic != null && logic.Id != (int)eCommonLogicTipType.Null)
            {
                TipsBtnItem btn = AddBtn();
                btn.SelectItem = item;
                btn.Init(logic, item);
            }
            if (tab.IsCanBatchUse)
            {
                AddItemBtn(item, EItemLeftBtnType.Type_BatchUsed);
            }
            if (item.IsCanAuction())
            {
                AddItemBtn(item, EItemLeftBtnType.Type_Auction);
            }
            if (tab.SellPrice > 0)
            {
                AddItemBtn(item, EItemLeftBtnType.Type_Sell);
            }
            if (item.ItemCount > 1)
            {
                AddItemBtn(item, EItemLeftBtnType.Type_Split);
            }
            if (tab.CanThrow)
            {
                AddItemBtn(item, EItemLeftBtnType.Type_Abandon);
            }
        }
        m_Grid.Reposition();
    }

    /// <summary>
    /// Equipment: strengthen, inlay and show (a link to the piece in the chat window's input);
    /// worn equipment also refine; a piece in the bag also the
    /// put-on button first, and auction, sale, decompose (CommonItem's DecomposeId) and discard
    /// when the item allows them.
    /// </summary>
    public void InitEquip(CItem item, bool bWarehouse = false, List<WarehouseBtnType> warehouseList = null)
    {
        Clear();
        if (item != null && !InitWarehouse(item, bWarehouse, warehouseList))
        {
            bool bWorn = GameManager.gameManager.PlayerDataPool.EquipPack.GetItemByGuid(item.ItemGuid) != null;
            if (!bWorn)
            {
                AddBtn().InitFirstEquipBtn(item);
            }
            AddEquipBtn(item, EItemLeftBtnType.Type_QianHua);
            AddEquipBtn(item, EItemLeftBtnType.Type_XiangQian);
            AddEquipBtn(item, EItemLeftBtnType.Type_EquipDisplay);
            if (bWorn)
            {
                AddEquipBtn(item, EItemLeftBtnType.Type_XiLian);
            }
            if (!bWorn && item.IsCanAuction())
            {
                AddEquipBtn(item, EItemLeftBtnType.Type_Auction);
            }
            if (!bWorn && item.GetCommonItemTab.SellPrice > 0)
            {
                AddEquipBtn(item, EItemLeftBtnType.Type_Sell);
            }
            if (!bWorn && item.CanDecompose())
            {
                AddEquipBtn(item, EItemLeftBtnType.Type_EquipSplit);
            }
            if (!bWorn && item.GetCommonItemTab.CanThrow)
            {
                AddEquipBtn(item, EItemLeftBtnType.Type_Abandon);
            }
        }
        m_Grid.Reposition();
    }

    /// <summary>A rune in the bag: put it on, level it up, raise its rank.</summary>
    public void InitRuneItem(CItem item)
    {
        Clear();
        if (item != null)
        {
            AddItemBtn(item, EItemLeftBtnType.Type_EquipRune);
            AddItemBtn(item, EItemLeftBtnType.Type_ShowRuneLevelUpPanel);
            AddItemBtn(item, EItemLeftBtnType.Type_ShowRuneJieUpPanel);
        }
        m_Grid.Reposition();
    }

    /// <summary>A JuHun in the bag: put it on, level it up, decompose it.</summary>
    public void InitJuHunItem(CItem item)
    {
        Clear();
        if (item != null)
        {
            AddItemBtn(item, EItemLeftBtnType.Type_JuHunEquip);
            AddItemBtn(item, EItemLeftBtnType.Type_JuHunLevelUp);
            AddItemBtn(item, EItemLeftBtnType.Type_JuHunDecompose);
        }
        m_Grid.Reposition();
    }

    /// <summary>
    /// A war armour piece of a season: put it on, train it, sell it, decompose it (the handlers
    /// check the season's bag themselves).
    /// </summary>
    public void InitZhanJiaBtn(int seasonId, WELTATROShenWangEquip zhanJia)
    {
        Clear();
        if (zhanJia != null && seasonId >= 0)
        {
            EItemLeftBtnType[] types =
            {
                EItemLeftBtnType.Type_ZhanJiaEquip, EItemLeftBtnType.Type_ZhanJiaTrain,
                EItemLeftBtnType.Type_ZhanJiaSell, EItemLeftBtnType.Type_ZhanJiaDecompose,
            };
            for (int i = 0; i < types.Length; i++)
            {
                TipsBtnItem btn = AddBtn();
                btn.SelectZhanJiaItem = zhanJia;
                btn.InitItemBtnList(types[i]);
            }
        }
        m_Grid.Reposition();
    }

    /// <summary>A JieYuan piece: take it off when bIsEquip, else put it on; strengthen; decompose.</summary>
    public void InitJieYuanBtn(WELTATROJieYuanItemUnit jieYuan, bool bIsEquip)
    {
        Clear();
        if (jieYuan != null)
        {
            EItemLeftBtnType[] types =
            {
                bIsEquip ? EItemLeftBtnType.Type_JieYuanUnEquip : EItemLeftBtnType.Type_JieYuanEquip,
                EItemLeftBtnType.Type_JieYuanQH, EItemLeftBtnType.Type_JieYuanFenJie,
            };
            for (int i = 0; i < types.Length; i++)
            {
                TipsBtnItem btn = AddBtn();
                btn.m_SelectJieYuanItem = jieYuan;
                btn.InitItemBtnList(types[i]);
            }
        }
        m_Grid.Reposition();
    }

    /// <summary>A te zhi (trait): take it off when bIsEquip, else put it on.</summary>
    public void InitTeZhiBtn(WELTATROTeZhiItem teZhi, bool bIsEquip)
    {
        Clear();
        if (teZhi != null)
        {
            TipsBtnItem btn = AddBtn();
            btn.SelectTeZhiItem = teZhi;
            btn.InitItemBtnList(bIsEquip ? EItemLeftBtnType.Type_TeZhiUnEquip : EItemLeftBtnType.Type_TeZhiEquip);
        }
        m_Grid.Reposition();
    }
}
