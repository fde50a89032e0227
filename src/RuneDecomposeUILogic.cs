using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// 符文分解 view beside the rune set view: the runes of the rune bag (RuneBagItem), a click marks
/// or unmarks one, the total rune essence the marked runes give, and the decompose button that
/// sends them (CG_DecomposeRune_Ask). GC_DecomposeRune_Ret removes them from the bag and fires
/// Event_UpdateRuneExpAndSpar, which fills the list again, as a rune put on (Event_RuneEquip) does.
/// </summary>
public class RuneDecomposeUILogic : ComponentBase
{
    private AttributeList m_AttrList;
    private GameObject m_RuneItemPrefab;
    private UIGrid m_RuneGrid;
    private UIScrollView m_ScrollView;
    private UILabel m_TotalExpLabel;
    private UILabel m_SelectCountLabel;

    private readonly List<RuneBagItem> m_Items = new List<RuneBagItem>();
    // Guid of the rune each shown item holds, by item index.
    private readonly List<long> m_ItemGuids = new List<long>();
    private readonly HashSet<long> m_Selected = new HashSet<long>();

    private RuneData RuneData
    {
        get { return GameManager.gameManager.PlayerDataPool.RuneData; }
    }

    public override void Awake()
    {
        // Prefab order: object 0 is the rune item, 1 the grid, 2 the scroll view; labels 0 and 1
        // are the essence total and the marked count; buttons 0 and 1 decompose and mark all.
        m_AttrList = GetAttrList();
        m_RuneItemPrefab = m_AttrList.m_lstGameObj[0];
        m_RuneGrid = m_AttrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_ScrollView = m_AttrList.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_TotalExpLabel = m_AttrList.m_lstLabel[0];
        m_SelectCountLabel = m_AttrList.m_lstLabel[1];
        UIEventListener.Get(m_AttrList.m_lstUIButton[0].gameObject).onClick = OnDecomposeBtnClick;
        UIEventListener.Get(m_AttrList.m_lstUIButton[1].gameObject).onClick = OnSelectAllBtnClick;
        m_RuneItemPrefab.SetActive(false);
    }

    /// <summary>Called by RuneSetAndDecomposePanelCtrl when the view shows.</summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRuneExpAndSpar, OnRuneBagChanged);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_RuneEquip, OnRuneEquip);
        m_Selected.Clear();
        InitRuneList();
        if (m_ScrollView != null)
        {
            m_ScrollView.ResetPosition();
        }
    }

    /// <summary>Called by RuneSetAndDecomposePanelCtrl when the view hides.</summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRuneExpAndSpar, OnRuneBagChanged);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_RuneEquip, OnRuneEquip);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void OnRuneBagChanged()
    {
        // Marked runes that left the bag are forgotten.
        m_Selected.RemoveWhere(guid => RuneData.GetRuneUnitInBagByGuid(guid) == null);
        InitRuneList();
    }

    /// <summary>A rune put on (GC_EquipRune_Ret) has left the bag.</summary>
    private void OnRuneEquip(int nPos)
    {
        OnRuneBagChanged();
    }

    private void InitRuneList()
    {
        List<WELTATRORuneDataUnit> bag = RuneData.RuneDataBag;
        m_ItemGuids.Clear();
        int count = 0;
        for (int i = 0; i < bag.Count; i++)
        {
            WELTATRORuneDataUnit unit = bag[i];
            Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(unit.Id);
            if (commonItem == null)
            {
                continue;
            }
            RuneBagItem item;
            if (count < m_Items.Count)
            {
                item = m_Items[count];
            }
            else
            {
                GameObject go = NGUITools.AddChild(m_RuneGrid.gameObject, m_RuneItemPrefab);
                item = CheckAndAddComp<RuneBagItem>(go);
                m_Items.Add(item);
            }
            item.gameObject.SetActive(true);
            item.gameObject.name = count.ToString();
            UIEventListener.Get(item.gameObject).onClick = OnRuneItemClick;

            CItem citem = item.m_ItemCtrl != null && item.m_ItemCtrl.Item != null ? item.m_ItemCtrl.Item : new CItem();
            citem.CleanUp();
            citem.ItemId = unit.Id;
            citem.ItemGuid = unit.Guid;
            item.Init(citem, commonItem, unit.Level, unit.Jie);
            m_ItemGuids.Add(unit.Guid);
            SetItemSelect(item, m_Selected.Contains(unit.Guid));
            count++;
        }
        for (int i = count; i < m_Items.Count; i++)
        {
            m_Items[i].gameObject.SetActive(false);
        }
        m_RuneGrid.Reposition();
        UpdateTotal();
    }

    private void OnRuneItemClick(GameObject go)
    {
        int index;
        if (!int.TryParse(go.name, out index) || index < 0 || index >= m_ItemGuids.Count)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        long guid = m_ItemGuids[index];
        bool select = !m_Selected.Contains(guid);
        if (select)
        {
            m_Selected.Add(guid);
        }
        else
        {
            m_Selected.Remove(guid);
        }
        SetItemSelect(m_Items[index], select);
        UpdateTotal();
    }

    private void OnSelectAllBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Marks every rune shown, or unmarks them all when all are marked already.
        bool selectAll = m_Selected.Count < m_ItemGuids.Count;
        m_Selected.Clear();
        for (int i = 0; i < m_ItemGuids.Count; i++)
        {
            if (selectAll)
            {
                m_Selected.Add(m_ItemGuids[i]);
            }
            SetItemSelect(m_Items[i], selectAll);
        }
        UpdateTotal();
    }

    private void OnDecomposeBtnClick(GameObject go)
    {
        if (m_Selected.Count == 0)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_DecomposeRune_Ask ask = new CG_DecomposeRune_Ask();
        ask.RuneList.AddRange(m_Selected);
        NetworkSystem.Instance.SendMessage(ask);
        m_Selected.Clear();
    }

    private void UpdateTotal()
    {
        int exp = 0;
        foreach (long guid in m_Selected)
        {
            exp += RuneData.GetRuneExp(guid);
        }
        UIManager.SetLabel(m_TotalExpLabel, exp.ToString());
        UIManager.SetLabel(m_SelectCountLabel, m_Selected.Count.ToString());
    }

    /// <summary>The item's "Select" child marks it.</summary>
    private static void SetItemSelect(RuneBagItem item, bool select)
    {
        Transform mark = item.transform.Find("Select");
        if (mark != null)
        {
            mark.gameObject.SetActive(select);
        }
    }
}
