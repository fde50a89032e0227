/*
 * Runs the beast page. The beast rows are built once in Awake from Tab_ShenShouBase, each row
 * named with its table ID, and the code reads the id back from that name. UpdateView refreshes the
 * row markers and the fighting count, then ShowUnit fills the chosen beast's slots and ShowBag
 * lists bag equipment. Slot index i stands for component i + 1. m_FilterComponent limits the bag
 * to one component and is set by clicking an empty slot. The buttons only send requests; the
 * server's replies raise events that call UpdateView.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// 神兽 page of the ShenShou window: the beasts of the table on the left (the fighting ones marked,
/// a red point where something can be done), the chosen beast's equipment slots (one for each
/// quality of its EquipQualityList, filled from its unit) with its power, and the equipment bag on
/// the right (ShenShouItemCtrl; an empty slot clicked shows only its component). The fight button
/// sends CG_SelectShenShou_Ask, the unequip-all button CG_QuickUnEquipShenShouItem_Ask, the add
/// button CG_AddShenShouSelectCount_Ask; the replies' events show the page again.
/// </summary>
public class ShenShouUnitUILogic : ComponentBase
{
    private GameObject m_UnitPrefab;
    private UIGrid m_UnitGrid;
    private GameObject m_SlotRoot;
    private GameObject m_BagPrefab;
    private UIGrid m_BagGrid;
    private UILabel m_NameLabel;
    private UILabel m_CombatLabel;
    private UILabel m_SelectCountLabel;
    private GameObject m_FightingMark;

    /// <summary>
    /// Beast rows, created once and never rebuilt, so table rows added later would not appear.
    /// </summary>
    private readonly List<GameObject> m_Units = new List<GameObject>();
    /// <summary>
    /// The slot root's children in child order. The slot at index i holds component i + 1.
    /// </summary>
    private readonly List<ShenShouItemCtrl> m_Slots = new List<ShenShouItemCtrl>();
    /// <summary>
    /// Pooled bag rows, reused by index, with the extras hidden.
    /// </summary>
    private readonly List<ShenShouItemCtrl> m_BagItems = new List<ShenShouItemCtrl>();

    /// <summary>
    /// Set to the first table row by InitUnitList, or left at -1 for an empty table, in which case
    /// ShowUnit leaves the beast view as it was.
    /// </summary>
    private int m_CurUnitId = -1;
    // Component the bag shows only (an empty slot was clicked); -1 shows every item.
    private int m_FilterComponent = -1;

    private ShenShouData ShenShouData
    {
        get { return GameManager.gameManager.PlayerDataPool.ShenShouData; }
    }

    public override void Awake()
    {
        // Prefab order: objects 0-1 the beast row template and its grid, 2 the slot root (a child
        // for each component, in order), 3-4 the bag item template and its grid, 5 the mark of a
        // fighting beast; labels 0-2 the beast's name, its power and the fighting count; buttons
        // 0-2 fight (or rest), unequip all and add a fighting place.
        AttributeList attr = GetAttrList();
        m_UnitPrefab = attr.m_lstGameObj[0];
        m_UnitGrid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
        m_SlotRoot = attr.m_lstGameObj[2];
        m_BagPrefab = attr.m_lstGameObj[3];
        m_BagGrid = attr.m_lstGameObj[4].GetComponent<UIGrid>();
        m_NameLabel = attr.m_lstLabel[0];
        m_CombatLabel = attr.m_lstLabel[1];
        m_SelectCountLabel = attr.m_lstLabel[2];
        m_FightingMark = attr.m_lstGameObj[5];
        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnFightBtnClick));
        attr.m_lstUIButton[1].onClick.Add(new EventDelegate(OnQuickUnEquipBtnClick));
        attr.m_lstUIButton[2].onClick.Add(new EventDelegate(OnAddSelectCountBtnClick));
        m_UnitPrefab.SetActive(false);
        m_BagPrefab.SetActive(false);
        for (int i = 0; i < m_SlotRoot.transform.childCount; i++)
        {
            m_Slots.Add(CheckAndAddComp<ShenShouItemCtrl>(m_SlotRoot.transform.GetChild(i).gameObject));
        }

        // The rows and m_CurUnitId must exist before OnEnable runs the first UpdateView.
        InitUnitList();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddorDeleteShenShouItem, UpdateView);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SelectShenShou, UpdateView);
        CEventManager.Instance.RegisterEvent(EEventType.Event_QuickUnEquipShenShou, UpdateView);
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddShenShouSelectCount, UpdateView);
        UpdateView();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddorDeleteShenShouItem, UpdateView);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SelectShenShou, UpdateView);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_QuickUnEquipShenShou, UpdateView);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddShenShouSelectCount, UpdateView);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void InitUnitList()
    {
        List<Tab_ShenShouBase> rows = DataInstance<Tab_ShenShouBase>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            GameObject go = NGUITools.AddChild(m_UnitGrid.gameObject, m_UnitPrefab);
            go.SetActive(true);
            // The table ID is stored as the row name, which is where UpdateView and OnUnitClick
            // read it back.
            go.name = rows[i].ID.ToString();
            SetChildLabel(go, "Name", rows[i].Name);
            // The Icon child is optional; a row without one keeps its template look.
            Transform icon = go.transform.Find("Icon");
            if (icon != null)
            {
                UIManager.SetSprite(icon.GetComponent<UISprite>(), rows[i].Icon);
            }
            UIEventListener.Get(go).onClick = OnUnitClick;
            m_Units.Add(go);
        }
        m_UnitGrid.Reposition();
        if (rows.Count > 0)
        {
            m_CurUnitId = rows[0].ID;
        }
    }

    private void UpdateView()
    {
        for (int i = 0; i < m_Units.Count; i++)
        {
            // Only rows named in InitUnitList are in this list, so each name parses.
            int id = int.Parse(m_Units[i].name);
            SetChildActive(m_Units[i], "Select", id == m_CurUnitId);
            SetChildActive(m_Units[i], "Fight", ShenShouData.IsSelect(id));
            SetChildActive(m_Units[i], "RedPoint", ShenShouData.CanShowShenShouUnitRedPoint(id));
        }
        // Fighting beasts over available places, for example "2/3".
        UIManager.SetLabel(m_SelectCountLabel, ShenShouData.ShenShouSelectList.Count + "/" + ShenShouData.ShenShouSelectCount);
        ShowUnit();
        ShowBag();
    }

    private void ShowUnit()
    {
        Tab_ShenShouBase data = DataInstance<Tab_ShenShouBase>.Instance.GetDataById(m_CurUnitId);
        if (data == null)
        {
            // An id with no table row leaves the previous name, power and slots on screen.
            return;
        }
        UIManager.SetLabel(m_NameLabel, data.Name);
        UIManager.SetLabel(m_CombatLabel, ShenShouData.GetCombatValue(m_CurUnitId).ToString());
        UIChecker.SetActive(m_FightingMark, ShenShouData.IsSelect(m_CurUnitId));

        WELTATROShenShouUnit unit = ShenShouData.GetShenShouUnitById(m_CurUnitId);
        for (int i = 0; i < m_Slots.Count; i++)
        {
            int component = i + 1;
            // Slots past the quality list's length are hidden. For example, four qualities and six
            // slot children show slots 0 to 3.
            bool used = i < data.EquipQualityList.Count;
            m_Slots[i].gameObject.SetActive(used);
            if (!used)
            {
                continue;
            }
            WELTATROShenShouItem equip = null;
            // Takes the first worn piece whose table component matches this slot. A beast with no
            // unit leaves every slot empty.
            for (int j = 0; unit != null && j < unit.Equipment.Count; j++)
            {
                Tab_ShenShouEquipBase equipData = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(unit.Equipment[j].Id);
                if (equipData != null && equipData.Component == component)
                {
                    equip = unit.Equipment[j];
                    break;
                }
            }
            // A null equip makes the slot empty, and the slot's click then reports its component
            // to OnEmptySlotClick.
            m_Slots[i].SetItem(equip, m_CurUnitId, component, OnEmptySlotClick);
            m_Slots[i].IsEquiped(equip != null);
            m_Slots[i].SetUnEquipDoubleClick();
        }
    }

    private void ShowBag()
    {
        int count = 0;
        List<WELTATROShenShouItem> bag = ShenShouData.ShenShouBagList;
        for (int i = 0; i < bag.Count; i++)
        {
            Tab_ShenShouEquipBase equip = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(bag[i].Id);
            // Pieces without a table row are never listed. With a filter of 2, only component 2
            // pieces are shown.
            if (equip == null || (m_FilterComponent >= 0 && equip.Component != m_FilterComponent))
            {
                continue;
            }
            ShenShouItemCtrl item;
            if (count < m_BagItems.Count)
            {
                item = m_BagItems[count];
            }
            else
            {
                GameObject go = NGUITools.AddChild(m_BagGrid.gameObject, m_BagPrefab);
                item = CheckAndAddComp<ShenShouItemCtrl>(go);
                m_BagItems.Add(item);
            }
            item.gameObject.SetActive(true);
            // Each bag row is given the current beast id along with the item.
            item.SetItem(bag[i], m_CurUnitId);
            item.IsEquiped(false);
            item.SetEquipDoubleClick();
            count++;
        }
        for (int i = count; i < m_BagItems.Count; i++)
        {
            m_BagItems[i].gameObject.SetActive(false);
        }
        m_BagGrid.Reposition();
    }

    private void OnUnitClick(GameObject go)
    {
        int id;
        // A click on the beast already chosen does nothing.
        if (!int.TryParse(go.name, out id) || id == m_CurUnitId)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Any open popup is closed before the beast changes.
        ShenShouItemCtrl.ClosePopUI();
        m_CurUnitId = id;
        // The filter belonged to the previous beast's slots, so it is reset.
        m_FilterComponent = -1;
        UpdateView();
    }

    /// <summary>An empty slot: the bag shows only the equipment of its component.</summary>
    private void OnEmptySlotClick(int component)
    {
        // Clicking the filtered component again clears the filter. For example, -1 becomes 3, 3
        // becomes -1, and 3 becomes 2 when slot 2 is clicked.
        m_FilterComponent = m_FilterComponent == component ? -1 : component;
        for (int i = 0; i < m_Slots.Count; i++)
        {
            m_Slots[i].SetSelectComponent(m_FilterComponent);
        }
        // Only the bag depends on the filter, so the slots and rows are not redrawn.
        ShowBag();
    }

    private void OnFightBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_SelectShenShou_Ask ask = new CG_SelectShenShou_Ask();
        ask.Id = m_CurUnitId;
        // A beast that is already fighting is asked to rest, so the same button toggles.
        ask.IsUnSelect = ShenShouData.IsSelect(m_CurUnitId);
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void OnQuickUnEquipBtnClick()
    {
        WELTATROShenShouUnit unit = ShenShouData.GetShenShouUnitById(m_CurUnitId);
        // Nothing is sent for a beast that has no unit or wears nothing.
        if (unit == null || unit.Equipment.Count == 0)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_QuickUnEquipShenShouItem_Ask ask = new CG_QuickUnEquipShenShouItem_Ask();
        ask.Id = m_CurUnitId;
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void OnAddSelectCountBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Sent without any client check; the reply event redraws the count.
        NetworkSystem.Instance.SendMessage(new CG_AddShenShouSelectCount_Ask());
    }

    private static void SetChildActive(GameObject parent, string childName, bool active)
    {
        // A missing child is skipped, so row templates may leave out any marker.
        Transform child = parent.transform.Find(childName);
        if (child != null)
        {
            child.gameObject.SetActive(active);
        }
    }

    private static void SetChildLabel(GameObject parent, string childName, string text)
    {
        Transform child = parent.transform.Find(childName);
        if (child != null)
        {
            UIManager.SetLabel(child.GetComponent<UILabel>(), text);
        }
    }
}
