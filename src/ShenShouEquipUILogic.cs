/*
 * Runs the strengthen page: one worn beast equipment piece is the target, and pieces in the bag
 * are marked as material for it. UpdateView runs ShowEquipList, then ShowMaterials, then
 * ShowTarget. The order matters because ShowEquipList may replace m_TargetGuid, and ShowTarget
 * finds the target among the rows that ShowEquipList just activated. m_SelectedMaterials holds the
 * marked guids. ShowTarget sums their decompose experience to preview the level and experience
 * bar. Choosing a target, or a strengthen reply, clears the marks and redraws. Both grids reuse
 * pooled ShenShouItemCtrl rows by index and hide the rows they do not need.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// 强化 page of the ShenShou window: the equipment worn by the beasts on the left, the piece chosen
/// with its level, the level the marked material would bring it to and its experience, and the
/// equipment bag as material (a click marks or unmarks a piece, the auto button marks every
/// material-only piece). The strengthen button sends CG_StrengthenShenShouItem_Ask;
/// Event_StrengthenShenShou and Event_AddorDeleteShenShouItem show the page again, and
/// Event_SelectShenShouUnit chooses a piece by its guid.
/// </summary>
public class ShenShouEquipUILogic : ComponentBase
{
    private GameObject m_EquipPrefab;
    private UIGrid m_EquipGrid;
    private ShenShouItemCtrl m_TargetItem;
    private GameObject m_MaterialPrefab;
    private UIGrid m_MaterialGrid;
    private UILabel m_LevelLabel;
    private UILabel m_ExpLabel;
    private UISlider m_ExpSlider;
    private GameObject m_MaxMark;

    /// <summary>
    /// Pooled rows for the worn pieces. A hidden row keeps its last Item, so readers must check
    /// activeSelf.
    /// </summary>
    private readonly List<ShenShouItemCtrl> m_EquipItems = new List<ShenShouItemCtrl>();
    private readonly List<ShenShouItemCtrl> m_MaterialItems = new List<ShenShouItemCtrl>();
    /// <summary>
    /// Guids of the marked bag pieces. A set, so marking a piece twice has no effect. It is pruned
    /// in ShowMaterials and emptied whenever the target changes.
    /// </summary>
    private readonly HashSet<long> m_SelectedMaterials = new HashSet<long>();
    // Guid of the piece chosen; -1 when none.
    private long m_TargetGuid = -1;

    private ShenShouData ShenShouData
    {
        get { return GameManager.gameManager.PlayerDataPool.ShenShouData; }
    }

    public override void Awake()
    {
        // Prefab order: objects 0-1 the worn piece template and its grid, 2 the chosen piece, 3-4
        // the material template and its grid, 5 the experience slider, 6 the max-level mark;
        // labels 0 and 1 the level (now and after) and the experience; buttons 0 and 1 strengthen
        // and auto-mark.
        AttributeList attr = GetAttrList();
        m_EquipPrefab = attr.m_lstGameObj[0];
        m_EquipGrid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
        m_TargetItem = CheckAndAddComp<ShenShouItemCtrl>(attr.m_lstGameObj[2]);
        m_MaterialPrefab = attr.m_lstGameObj[3];
        m_MaterialGrid = attr.m_lstGameObj[4].GetComponent<UIGrid>();
        m_ExpSlider = attr.m_lstGameObj[5].GetComponent<UISlider>();
        m_MaxMark = attr.m_lstGameObj[6];
        m_LevelLabel = attr.m_lstLabel[0];
        m_ExpLabel = attr.m_lstLabel[1];
        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnStrengthenBtnClick));
        attr.m_lstUIButton[1].onClick.Add(new EventDelegate(OnAutoSelectBtnClick));
        m_EquipPrefab.SetActive(false);
        m_MaterialPrefab.SetActive(false);
        // Called directly, so the events are registered and the page drawn as soon as the controls
        // are bound.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_StrengthenShenShou, OnStrengthen);
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddorDeleteShenShouItem, UpdateView);
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_SelectShenShouUnit, SelectTarget);
        // Redrawing on every enable catches changes made while the page was hidden.
        UpdateView();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_StrengthenShenShou, OnStrengthen);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddorDeleteShenShouItem, UpdateView);
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_SelectShenShouUnit, SelectTarget);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void UpdateView()
    {
        ShowEquipList();
        ShowMaterials();
        ShowTarget();
    }

    /// <summary>The pieces worn by the beasts, fighting beasts first.</summary>
    private void ShowEquipList()
    {
        // The sort works on a copy, so the data's own list keeps its order.
        List<WELTATROShenShouUnit> units = new List<WELTATROShenShouUnit>(ShenShouData.ShenShouEquipList);
        // Compares b to a so that true sorts before false, which puts fighting beasts first. For
        // example, A resting and B fighting gives B, A. List.Sort is not stable, so beasts with
        // the same flag may change places.
        units.Sort((a, b) => ShenShouData.IsSelect(b.Id).CompareTo(ShenShouData.IsSelect(a.Id)));
        int count = 0;
        bool targetFound = false;
        for (int i = 0; i < units.Count; i++)
        {
            for (int j = 0; j < units[i].Equipment.Count; j++)
            {
                WELTATROShenShouItem equip = units[i].Equipment[j];
                ShenShouItemCtrl item = GetItem(m_EquipItems, count, m_EquipGrid, m_EquipPrefab);
                item.SetItem(equip, units[i].Id);
                item.IsEquiped(true);
                item.SetBtnOnClickSelect(OnEquipClick);
                // Records whether the current target is still worn by any beast.
                targetFound |= equip.Guid == m_TargetGuid;
                count++;
            }
        }
        HideFrom(m_EquipItems, count);
        m_EquipGrid.Reposition();
        // When the target is no longer worn, for example after it was unequipped, the first listed
        // piece becomes the target, or -1 when no piece is worn.
        if (!targetFound)
        {
            m_TargetGuid = count > 0 ? m_EquipItems[0].Item.Guid : -1;
        }
        for (int i = 0; i < count; i++)
        {
            m_EquipItems[i].SetSelect(m_EquipItems[i].Item.Guid == m_TargetGuid);
        }
    }

    private void ShowMaterials()
    {
        int count = 0;
        List<WELTATROShenShouItem> bag = ShenShouData.ShenShouBagList;
        // Drops marks for pieces that no longer exist before the rows are drawn, so ShowTarget
        // never sums experience for a missing item.
        m_SelectedMaterials.RemoveWhere(guid => ShenShouData.GetShenShouItemByGuid(guid) == null);
        for (int i = 0; i < bag.Count; i++)
        {
            ShenShouItemCtrl item = GetItem(m_MaterialItems, count, m_MaterialGrid, m_MaterialPrefab);
            item.SetItem(bag[i]);
            item.IsEquiped(false);
            item.SetBtnOnClickSelect(OnMaterialClick);
            item.SetSelect(m_SelectedMaterials.Contains(bag[i].Guid));
            count++;
        }
        HideFrom(m_MaterialItems, count);
        m_MaterialGrid.Reposition();
    }

    private void ShowTarget()
    {
        WELTATROShenShouItem target = GetTarget();
        // With no target the piece view is hidden and both labels are emptied. The slider and max
        // mark keep their last state.
        m_TargetItem.gameObject.SetActive(target != null);
        if (target == null)
        {
            UIManager.SetLabel(m_LevelLabel, string.Empty);
            UIManager.SetLabel(m_ExpLabel, string.Empty);
            return;
        }
        m_TargetItem.SetItem(target);
        m_TargetItem.IsShowBtn(false);

        int gainExp = 0;
        // Adds the decompose experience of every marked piece. For example, marks worth 100 and
        // 200 give 300.
        foreach (long guid in m_SelectedMaterials)
        {
            gainExp += ShenShouData.GetDecomposeExp(ShenShouData.GetShenShouItemByGuid(guid));
        }
        int newLevel = ShenShouData.GetLevelGainExp(target, gainExp);
        // Shows "3 > 5" when the marks would raise level 3 to 5, and just "3" when they would not
        // raise it.
        UIManager.SetLabel(m_LevelLabel, newLevel > target.Level ? target.Level + " > " + newLevel : target.Level.ToString());

        bool canStrengthen = ShenShouData.CanStrengthenItem(target);
        UIChecker.SetActive(m_MaxMark, !canStrengthen);
        Tab_ShenShouEquipBase equipData = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(target.Id);
        Tab_ShenShouEquipLevelUp levelUp = equipData != null
            ? DataInstance<Tab_ShenShouEquipLevelUp>.Instance.GetDataById(equipData.Component * 1000 + target.Level)
            : null;
        // The MAX branch covers a target that cannot be strengthened, a missing table row, and a
        // row whose Exp is 0 or below. The last check also guards the division.
        if (canStrengthen && levelUp != null && levelUp.Exp > 0)
        {
            UIManager.SetLabel(m_ExpLabel, (target.Exp + gainExp) + "/" + levelUp.Exp);
            // For example, 120 held plus 300 marked against 500 shows "420/500" and a bar of 0.84.
            // A total of 700 still shows "700/500", but the bar is clamped to 1.
            m_ExpSlider.value = Mathf.Clamp01((float)(target.Exp + gainExp) / levelUp.Exp);
        }
        else
        {
            UIManager.SetLabel(m_ExpLabel, "MAX");
            m_ExpSlider.value = 1f;
        }
    }

    private WELTATROShenShouItem GetTarget()
    {
        for (int i = 0; i < m_EquipItems.Count; i++)
        {
            // Only active rows count, so a hidden pooled row holding an old item can never be
            // returned.
            if (m_EquipItems[i].gameObject.activeSelf && m_EquipItems[i].Item != null && m_EquipItems[i].Item.Guid == m_TargetGuid)
            {
                return m_EquipItems[i].Item;
            }
        }
        return null;
    }

    /// <summary>Event_SelectShenShouUnit: the piece with this guid is chosen.</summary>
    private void SelectTarget(long guid)
    {
        // Marks made for the previous target are discarded.
        m_TargetGuid = guid;
        m_SelectedMaterials.Clear();
        UpdateView();
    }

    /// <summary>
    /// Handles the strengthen reply the same way as a new selection. The guid from the event
    /// becomes the target and the used marks are cleared.
    /// </summary>
    private void OnStrengthen(long guid)
    {
        m_TargetGuid = guid;
        m_SelectedMaterials.Clear();
        UpdateView();
    }

    private void OnEquipClick(GameObject go)
    {
        for (int i = 0; i < m_EquipItems.Count; i++)
        {
            if (m_EquipItems[i].gameObject == go && m_EquipItems[i].Item != null)
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
                SelectTarget(m_EquipItems[i].Item.Guid);
                return;
            }
        }
    }

    private void OnMaterialClick(GameObject go)
    {
        for (int i = 0; i < m_MaterialItems.Count; i++)
        {
            ShenShouItemCtrl item = m_MaterialItems[i];
            if (item.gameObject != go || item.Item == null)
            {
                continue;
            }
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            // Toggles the mark. Only this row and the target preview are redrawn, not the lists.
            bool select = !m_SelectedMaterials.Contains(item.Item.Guid);
            if (select)
            {
                m_SelectedMaterials.Add(item.Item.Guid);
            }
            else
            {
                m_SelectedMaterials.Remove(item.Item.Guid);
            }
            item.SetSelect(select);
            ShowTarget();
            return;
        }
    }

    /// <summary>Marks every piece that is material only (no component).</summary>
    private void OnAutoSelectBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        List<WELTATROShenShouItem> bag = ShenShouData.ShenShouBagList;
        for (int i = 0; i < bag.Count; i++)
        {
            Tab_ShenShouEquipBase equipData = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(bag[i].Id);
            if (equipData != null && equipData.Component < 0)
            {
                m_SelectedMaterials.Add(bag[i].Guid);
            }
        }
        ShowMaterials();
        ShowTarget();
    }

    private void OnStrengthenBtnClick()
    {
        WELTATROShenShouItem target = GetTarget();
        // Nothing is sent without a target, at least one mark and CanStrengthenItem. The page
        // updates only when the reply event arrives.
        if (target == null || m_SelectedMaterials.Count == 0 || !ShenShouData.CanStrengthenItem(target))
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_StrengthenShenShouItem_Ask ask = new CG_StrengthenShenShouItem_Ask();
        ask.Guid = target.Guid;
        // The guids are copied in the set's enumeration order.
        ask.List.AddRange(m_SelectedMaterials);
        NetworkSystem.Instance.SendMessage(ask);
    }

    private ShenShouItemCtrl GetItem(List<ShenShouItemCtrl> items, int index, UIGrid grid, GameObject prefab)
    {
        // Callers ask for indexes in order from 0, so a missing index always equals Count, and one
        // new row fills it.
        if (index >= items.Count)
        {
            GameObject go = NGUITools.AddChild(grid.gameObject, prefab);
            items.Add(CheckAndAddComp<ShenShouItemCtrl>(go));
        }
        items[index].gameObject.SetActive(true);
        return items[index];
    }

    private static void HideFrom(List<ShenShouItemCtrl> items, int count)
    {
        // Hides the pooled rows from count onward; they are kept for later reuse.
        for (int i = count; i < items.Count; i++)
        {
            items[i].gameObject.SetActive(false);
        }
    }
}
