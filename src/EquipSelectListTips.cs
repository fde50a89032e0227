/*
 * Fills one empty compound slot from a list of equipment rows, then closes the window. Init and
 * InitShenZhuang each store one panel and slot pair and clear the other pair, so OnRowClick knows
 * which panel to update. Both then pass their list to ShowList. ShowList reuses the row objects
 * under the grid and maps each row object to its item. When the list is null or empty, it shows
 * the empty notice instead.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// 合成界面空格子的选择列表：列出背包里可以放入的装备，点选一件放入该格子并关闭。
/// 普通装备合成和神装合成共用这个界面。
/// </summary>
public class EquipSelectListTips : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private GameObject m_ItemRoot;
    private GameObject m_NoneTips;

    private EquipCompoundPanel m_EquipPanel;
    private EquipItemInfo m_EquipSlot;
    private RoleShenZhuangHeChengPanel m_ShenZhuangPanel;
    private ShenZhuangHeChengItemInfo m_ShenZhuangSlot;
    /// <summary>
    /// Maps each row object to the item it currently shows. ShowList clears it on every call, so
    /// rows left over from an earlier list resolve to nothing.
    /// </summary>
    private readonly Dictionary<GameObject, CItem> m_RowItems = new Dictionary<GameObject, CItem>();
    private bool m_bInited;

    /// <summary>
    /// 子节点：Grid 列表，Grid/Item 行模板（行上有物品图标），NoneTips 没有可放入装备，CloseBtn 关闭
    /// </summary>
    private void InitInspector()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        m_Grid = transform.Find("Grid").GetComponent<UIGrid>();
        m_ItemPrefab = transform.Find("Grid/Item").gameObject;
        // The template is hidden so it never shows as a row of its own.
        m_ItemPrefab.SetActive(false);
        m_NoneTips = transform.Find("NoneTips").gameObject;
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
        UIEventListener.Get(transform.Find("CloseBtn").gameObject).onClick = OnCloseClick;
    }

    public override void Awake()
    {
        InitInspector();
    }

    public void Init(EquipCompoundPanel panel, EquipItemInfo slot)
    {
        m_EquipPanel = panel;
        m_EquipSlot = slot;
        // The equipment pair stays set and this pair is cleared, so OnRowClick takes the equipment
        // branch.
        m_ShenZhuangPanel = null;
        m_ShenZhuangSlot = null;
        ShowList(SelectEquipListPanel.GetEquipList(panel, true));
    }

    public void InitShenZhuang(RoleShenZhuangHeChengPanel panel, ShenZhuangHeChengItemInfo slot)
    {
        m_EquipPanel = null;
        m_EquipSlot = null;
        m_ShenZhuangPanel = panel;
        m_ShenZhuangSlot = slot;
        ShowList(SelectShenZhuangEquipListPanel.GetShenZhuangEquipList(panel, true));
    }

    private void ShowList(List<CItem> lstEquip)
    {
        InitInspector();
        m_RowItems.Clear();
        NGUITools.HideChildren(m_Grid.gameObject, m_ItemRoot);
        // A null list counts as empty. For example, null gives nCount 0, so the notice shows and
        // no row is created.
        int nCount = lstEquip != null ? lstEquip.Count : 0;
        m_NoneTips.SetActive(nCount == 0);
        for (int i = 0; i < nCount; i++)
        {
            GameObject row = NGUITools.GetChild(m_Grid.gameObject, m_ItemRoot, m_ItemPrefab);
            row.SetActive(true);
            UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(row);
            itemCtrl.ChangeItem(lstEquip[i]);
            itemCtrl.SetBtnOnClickNoneBtn();
            UIEventListener.Get(row).onClick = OnRowClick;
            // An indexer write, so a reused row replaces its old entry instead of throwing.
            m_RowItems[row] = lstEquip[i];
        }
        m_Grid.Reposition();
    }

    private void OnRowClick(GameObject go)
    {
        CItem item;
        // A click on a row with no entry is ignored and leaves the window open.
        if (go == null || !m_RowItems.TryGetValue(go, out item))
        {
            return;
        }
        if (m_EquipSlot != null && m_EquipPanel != null)
        {
            // An item the panel already holds in a slot is not placed again. The window still
            // closes.
            if (!m_EquipPanel.IsThisEquipInSlot(item))
            {
                m_EquipSlot.SetSate(EquipItemInfo.EState.Item, item);
                m_EquipPanel.UpdateRate();
                m_EquipPanel.SyncAllBreathing();
            }
        }
        else if (m_ShenZhuangSlot != null && m_ShenZhuangPanel != null)
        {
            if (!m_ShenZhuangPanel.IsThisEquipInSlot(item))
            {
                m_ShenZhuangSlot.SetSate(ShenZhuangHeChengItemInfo.EState.Item, item);
                m_ShenZhuangPanel.UpdateRate();
                m_ShenZhuangPanel.SyncAllBreathing();
            }
        }
        // Reached after either branch, and also when no pair was stored.
        UIManager.CloseUI(UIInfo.EquipSelectListTips);
    }

    private void OnCloseClick(GameObject go)
    {
        UIManager.CloseUI(UIInfo.EquipSelectListTips);
    }
}
