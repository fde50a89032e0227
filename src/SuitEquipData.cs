using System.Collections.Generic;
using Games.Item;
using Garrevex;

/// <summary>
/// The player's saved equipment sets: the favourite (collection, 收藏) sets and the quick-change
/// equip sets. Each set has an index, an unlocked flag and a pack of the equipment it holds; the item
/// list (GCItemListHandler) fills the packs, the login data and the unlock answers the flags.
/// Entry 0 of the collection list is the default set that empty favourite slots fall back to.
/// Changing the current equip set notes the equipment star counts of the old and the new set, for
/// the star effects on the model.
/// </summary>
public class SuitEquipData
{
    /// <summary>One saved set.</summary>
    public class SuitEquipUnit
    {
        public int Index;
        public bool IsActive;
        public CItemContainer SuitEquipPack;

        public SuitEquipUnit(int index)
        {
            Index = index;
            SuitEquipPack = new CItemContainer(SuitPackSize);
        }
    }

    // A set holds what the worn-equipment pack holds.
    private const int SuitPackSize = 8;

    public List<SuitEquipUnit> CollectionSuitEquipList = new List<SuitEquipUnit>();
    private List<SuitEquipUnit> m_EquipSuitEquipList = new List<SuitEquipUnit>();

    public int CurrentFavIndex;

    private int m_CurrentEquipIndex;
    public int OldStarCount;
    public int NewStarCount;

    public int CurrentEquipIndex
    {
        get { return m_CurrentEquipIndex; }
        set
        {
            OldStarCount = GetStarCount(m_EquipSuitEquipList, m_CurrentEquipIndex);
            m_CurrentEquipIndex = value;
            NewStarCount = GetStarCount(m_EquipSuitEquipList, m_CurrentEquipIndex);
        }
    }

    public void InitFavEquipList(List<WELTATROEquipFavUnit> favList)
    {
        InitSuitList(CollectionSuitEquipList, favList);
    }

    public void InitEquipSuitList(List<WELTATROEquipFavUnit> suitList)
    {
        InitSuitList(m_EquipSuitEquipList, suitList);
        NewStarCount = GetStarCount(m_EquipSuitEquipList, m_CurrentEquipIndex);
        OldStarCount = NewStarCount;
    }

    public void AddCollectionSuitEquipData(WELTATROEquipFavActiveUnit activeUnit)
    {
        if (activeUnit == null)
        {
            return;
        }
        AddCollectionSuitEquipData(activeUnit.Index, activeUnit.IsActive);
    }

    public void AddCollectionSuitEquipData(int index, bool isActive)
    {
        GetOrAddUnit(CollectionSuitEquipList, index).IsActive = isActive;
    }

    public void AddEquipSuitEquipData(WELTATROEquipFavActiveUnit activeUnit)
    {
        if (activeUnit == null)
        {
            return;
        }
        AddEquipSuitEquipData(activeUnit.Index, activeUnit.IsActive);
    }

    public void AddEquipSuitEquipData(int index, bool isActive)
    {
        GetOrAddUnit(m_EquipSuitEquipList, index).IsActive = isActive;
    }

    /// <summary>The pack of the favourite set with this index; null when there is no such set.</summary>
    public CItemContainer GetSuitEquipData(int index)
    {
        SuitEquipUnit unit = FindUnit(CollectionSuitEquipList, index);
        return unit != null ? unit.SuitEquipPack : null;
    }

    /// <summary>The index of the default favourite set (entry 0).</summary>
    public int GetDefaultSuitEquipIndex()
    {
        if (CollectionSuitEquipList.Count <= 0)
        {
            return 0;
        }
        return CollectionSuitEquipList[0].Index;
    }

    public bool GetSuitEquipIsActive(int index)
    {
        SuitEquipUnit unit = FindUnit(CollectionSuitEquipList, index);
        return unit != null && unit.IsActive;
    }

    public bool GetEquipSuitEquipIsActive(int index)
    {
        SuitEquipUnit unit = FindUnit(m_EquipSuitEquipList, index);
        return unit != null && unit.IsActive;
    }

    /// <summary>
    /// In the equip-set view a worn piece shows shadowed when the current equip set does not hold it.
    /// </summary>
    public bool IsShowEquipShadow(int equipPoint, long itemGuid)
    {
        SuitEquipUnit unit = FindUnit(m_EquipSuitEquipList, m_CurrentEquipIndex);
        if (unit == null || unit.SuitEquipPack == null)
        {
            return false;
        }
        return unit.SuitEquipPack.GetItemByGuid(itemGuid) == null;
    }

    /// <summary>
    /// In the favourite view a piece shows shadowed when it only fills in from the default set, not
    /// from the current favourite set.
    /// </summary>
    public bool IsShowCollectEquipShadow(long itemGuid)
    {
        CItemContainer current = GetSuitEquipData(CurrentFavIndex);
        if (current == null)
        {
            return false;
        }
        return current.GetItemByGuid(itemGuid) == null;
    }

    /// <summary>Red point: an unlocked favourite set that holds no equipment yet.</summary>
    public bool CheckCollectRedPoint()
    {
        for (int i = 0; i < CollectionSuitEquipList.Count; i++)
        {
            SuitEquipUnit unit = CollectionSuitEquipList[i];
            if (unit.IsActive && unit.SuitEquipPack != null && unit.SuitEquipPack.GetList().Count <= 0)
            {
                return true;
            }
        }
        return false;
    }

    private static void InitSuitList(List<SuitEquipUnit> list, List<WELTATROEquipFavUnit> data)
    {
        for (int i = 0; i < list.Count; i++)
        {
            list[i].SuitEquipPack.ClearItem();
        }
        if (data == null)
        {
            return;
        }
        for (int i = 0; i < data.Count; i++)
        {
            if (data[i] == null)
            {
                continue;
            }
            SuitEquipUnit unit = GetOrAddUnit(list, data[i].Index);
            unit.SuitEquipPack.AddItem(data[i].EquipList);
        }
    }

    private static SuitEquipUnit FindUnit(List<SuitEquipUnit> list, int index)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Index == index)
            {
                return list[i];
            }
        }
        return null;
    }

    /// <summary>The set with this index, made when missing; the list stays in index order.</summary>
    private static SuitEquipUnit GetOrAddUnit(List<SuitEquipUnit> list, int index)
    {
        SuitEquipUnit unit = FindUnit(list, index);
        if (unit != null)
        {
            return unit;
        }
        unit = new SuitEquipUnit(index);
        int pos = 0;
        while (pos < list.Count && list[pos].Index < index)
        {
            pos++;
        }
        list.Insert(pos, unit);
        return unit;
    }

    private static int GetStarCount(List<SuitEquipUnit> list, int index)
    {
        SuitEquipUnit unit = FindUnit(list, index);
        if (unit == null || unit.SuitEquipPack == null)
        {
            return 0;
        }
        return unit.SuitEquipPack.GetEquipStarCount();
    }
}
