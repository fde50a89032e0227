using System.Collections.Generic;
using Garrevex;

/// <summary>
/// The player's gathered souls (聚魂): the souls in the soul bag, the souls set in the normal holes
/// and the one in the core hole, and how many holes are open. The login data fills it
/// (InitJuHunData); new souls, unequipping and hole unlocks come from their answers. A soul's table
/// row (Tab_JuHunAttr, by item id) tells whether it can be set (LevelupType above 0), whether it is a
/// core soul, its top level and the experience it gives when broken down; the level-up table
/// (Tab_JuHunLevelUp, by level) gives the soul experience a level costs for each item quality.
/// </summary>
public class JuHunData
{
    // Tab_JuHunAttr.Type of the core souls, which only fit the core hole.
    private const int CoreType = 2;
    // Types 0 and 3 are the material souls that are broken down for soul experience.
    private const int DecomposeTypeMaterial = 0;
    private const int DecomposeTypeExp = 3;

    public List<WELTATROJuHunDataUnit> JuHunBagList = new List<WELTATROJuHunDataUnit>();
    public List<WELTATROJuHunDataUnit> EquipList = new List<WELTATROJuHunDataUnit>();
    public WELTATROJuHunDataUnit EquipCore;
    public int NormalHoleCount;
    public bool IsCoreHoleUnLock;

    public void InitJuHunData(List<WELTATROJuHunDataUnit> equipList, WELTATROJuHunDataUnit equipCore, List<WELTATROJuHunDataUnit> bagList)
    {
        EquipList = equipList ?? new List<WELTATROJuHunDataUnit>();
        EquipCore = equipCore != null && equipCore.Guid > 0 ? equipCore : null;
        JuHunBagList = bagList ?? new List<WELTATROJuHunDataUnit>();
        // Holes that hold a soul are open.
        if (NormalHoleCount < EquipList.Count)
        {
            NormalHoleCount = EquipList.Count;
        }
        if (EquipCore != null)
        {
            IsCoreHoleUnLock = true;
        }
    }

    /// <summary>New souls go to the bag; a soul already there (same guid) is replaced.</summary>
    public void AddJuHunToBag(List<WELTATROJuHunDataUnit> list)
    {
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            WELTATROJuHunDataUnit unit = list[i];
            if (unit == null)
            {
                continue;
            }
            int index = FindIndex(JuHunBagList, unit.Guid);
            if (index >= 0)
            {
                JuHunBagList[index] = unit;
            }
            else
            {
                JuHunBagList.Add(unit);
            }
        }
    }

    /// <summary>The soul leaves its hole (normal or core) and goes back to the bag.</summary>
    public void UnEquipJuHun(long guid)
    {
        WELTATROJuHunDataUnit unit = null;
        int index = FindIndex(EquipList, guid);
        if (index >= 0)
        {
            unit = EquipList[index];
            EquipList.RemoveAt(index);
        }
        else if (EquipCore != null && EquipCore.Guid == guid)
        {
            unit = EquipCore;
            EquipCore = null;
        }
        if (unit != null && FindIndex(JuHunBagList, guid) < 0)
        {
            JuHunBagList.Add(unit);
        }
    }

    /// <summary>
    /// A composed or levelled soul: it replaces the soul of the same guid where that soul is (bag,
    /// hole or core hole); a soul not held yet goes to the bag.
    /// </summary>
    public void UpdateJuHun(WELTATROJuHunDataUnit unit)
    {
        if (unit == null)
        {
            return;
        }
        int index = FindIndex(EquipList, unit.Guid);
        if (index >= 0)
        {
            EquipList[index] = unit;
            return;
        }
        if (EquipCore != null && EquipCore.Guid == unit.Guid)
        {
            EquipCore = unit;
            return;
        }
        index = FindIndex(JuHunBagList, unit.Guid);
        if (index >= 0)
        {
            JuHunBagList[index] = unit;
        }
        else
        {
            JuHunBagList.Add(unit);
        }
    }

    /// <summary>The broken-down souls leave the bag.</summary>
    public void DeleteJuHunFromBag(List<long> guids)
    {
        if (guids == null)
        {
            return;
        }
        for (int i = 0; i < guids.Count; i++)
        {
            int index = FindIndex(JuHunBagList, guids[i]);
            if (index >= 0)
            {
                JuHunBagList.RemoveAt(index);
            }
        }
    }

    /// <summary>
    /// The soul goes from the bag into a hole: a core soul into the core hole (the core soul there
    /// before goes back to the bag), any other soul into a normal hole.
    /// </summary>
    public void EquipJuHun(long guid)
    {
        int index = FindIndex(JuHunBagList, guid);
        if (index < 0)
        {
            return;
        }
        WELTATROJuHunDataUnit unit = JuHunBagList[index];
        JuHunBagList.RemoveAt(index);
        if (IsCore(DataInstance<Tab_JuHunAttr>.Instance.GetDataById(unit.Id)))
        {
            if (EquipCore != null)
            {
                JuHunBagList.Add(EquipCore);
            }
            EquipCore = unit;
        }
        else
        {
            EquipList.Add(unit);
        }
    }

    /// <summary>The number of open normal holes and whether the core hole is open.</summary>
    public void UnLockHole(int normal, bool core)
    {
        NormalHoleCount = normal;
        IsCoreHoleUnLock = core;
    }

    public WELTATROJuHunDataUnit GetJuHunInBagByGuid(long guid)
    {
        int index = FindIndex(JuHunBagList, guid);
        return index >= 0 ? JuHunBagList[index] : null;
    }

    public WELTATROJuHunDataUnit GetEquipedJuHunByGuid(long guid)
    {
        int index = FindIndex(EquipList, guid);
        if (index >= 0)
        {
            return EquipList[index];
        }
        if (EquipCore != null && EquipCore.Guid == guid)
        {
            return EquipCore;
        }
        return null;
    }

    public bool IsCore(Tab_JuHunAttr tabJuHunAttr)
    {
        return tabJuHunAttr != null && tabJuHunAttr.Type == CoreType;
    }

    public bool CanDecomposeJuHun(int itemId)
    {
        Tab_JuHunAttr tabJuHunAttr = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(itemId);
        return tabJuHunAttr != null && (tabJuHunAttr.Type == DecomposeTypeMaterial || tabJuHunAttr.Type == DecomposeTypeExp);
    }

    /// <summary>A soul splits back into its parts when a compound row (by its item id) names them.</summary>
    public bool CanSplitJuHun(int itemId)
    {
        Tab_ItemCompoundBase tabCompound = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(itemId);
        return tabCompound != null && tabCompound.RequireIDList != null && tabCompound.RequireIDList.Count >= 2 && tabCompound.RequireIDList[0] > 0;
    }

    /// <summary>Soul experience got by breaking down count souls of this kind.</summary>
    public long GetJuHunDecomposeExp(int itemId, int count)
    {
        Tab_JuHunAttr tabJuHunAttr = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(itemId);
        if (tabJuHunAttr == null || count <= 0)
        {
            return 0;
        }
        return (long)tabJuHunAttr.Exp * count;
    }

    /// <summary>The soul experience put into a soul of this kind to bring it from level 1 to level.</summary>
    public long GetJuHunComposeExp(int itemId, int level)
    {
        long exp = 0;
        for (int l = 1; l < level; l++)
        {
            exp += GetLevelUpExp(itemId, l);
        }
        return exp;
    }

    /// <summary>A soul in the bag can be set: it is a settable soul and a hole of its kind is free.</summary>
    public bool CanEquipJuHunData(long guid)
    {
        WELTATROJuHunDataUnit unit = GetJuHunInBagByGuid(guid);
        if (unit == null)
        {
            return false;
        }
        Tab_JuHunAttr tabJuHunAttr = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(unit.Id);
        if (tabJuHunAttr == null || tabJuHunAttr.LevelupType <= 0)
        {
            return false;
        }
        if (IsCore(tabJuHunAttr))
        {
            return IsCoreHoleUnLock && EquipCore == null;
        }
        return EquipList.Count < NormalHoleCount;
    }

    public bool CanEquipJuHunAny()
    {
        for (int i = 0; i < JuHunBagList.Count; i++)
        {
            if (JuHunBagList[i] != null && CanEquipJuHunData(JuHunBagList[i].Guid))
            {
                return true;
            }
        }
        return false;
    }

    public bool CanUnEquipJuHun(long guid)
    {
        return GetEquipedJuHunByGuid(guid) != null;
    }

    /// <summary>A set soul is below its top level and the soul experience held pays the next level.</summary>
    public bool CanLevelUp(long guid)
    {
        WELTATROJuHunDataUnit unit = GetEquipedJuHunByGuid(guid);
        if (unit == null)
        {
            return false;
        }
        Tab_JuHunAttr tabJuHunAttr = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(unit.Id);
        if (tabJuHunAttr == null || tabJuHunAttr.LevelupType <= 0 || unit.Level >= tabJuHunAttr.MaxLevel)
        {
            return false;
        }
        long needExp = GetLevelUpExp(unit.Id, unit.Level);
        if (needExp <= 0)
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)MONEYTYPE.MONEYTYPE_JuHunExp) >= needExp;
    }

    /// <summary>Red point: a soul can be set, or a set soul can level up.</summary>
    public bool CanShowRedPoint()
    {
        if (CanEquipJuHunAny())
        {
            return true;
        }
        for (int i = 0; i < EquipList.Count; i++)
        {
            if (EquipList[i] != null && CanLevelUp(EquipList[i].Guid))
            {
                return true;
            }
        }
        return EquipCore != null && CanLevelUp(EquipCore.Guid);
    }

    /// <summary>The soul experience from level to level + 1 for a soul of this item's quality.</summary>
    private long GetLevelUpExp(int itemId, int level)
    {
        Tab_JuHunLevelUp tabLevelUp = DataInstance<Tab_JuHunLevelUp>.Instance.GetDataById(level);
        Tab_CommonItem tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId);
        if (tabLevelUp == null || tabItem == null)
        {
            return 0;
        }
        int qualityIndex = tabItem.Quality - 1;
        if (qualityIndex < 0 || qualityIndex >= tabLevelUp.QualityList.Count)
        {
            return 0;
        }
        return tabLevelUp.QualityList[qualityIndex];
    }

    private static int FindIndex(List<WELTATROJuHunDataUnit> list, long guid)
    {
        if (list == null)
        {
            return -1;
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] != null && list[i].Guid == guid)
            {
                return i;
            }
        }
        return -1;
    }
}
