/*
 * Keeps the client-side state for the ShenShou equipment feature and answers UI questions about
 * it. Init fills the bag, equip and select lists from a server snapshot, and the equip, unequip,
 * strengthen and delete methods then move items between the bag and each unit's Equipment list.
 * Item and unit stats come from Garrevex table rows. Level-up rows are keyed as Component * 1000 +
 * Level, and ShouHuangXi rows as ShouHuangXiParam + unlock count or 2 * ShouHuangXiParam + level.
 * The CanShow... methods combine these lookups with the shared lists to decide whether red points
 * appear, with CanShowRedPoint as the top-level entry.
 */
using System.Collections.Generic;

public class ShenShouData
{
    /// <summary>
    /// Items not worn by any unit; equipping removes an item from here and unequipping returns it.
    /// </summary>
    private readonly List<Garrevex.WELTATROShenShouItem> m_ShenShouBagList = new List<Garrevex.WELTATROShenShouItem>();
    /// <summary>
    /// One entry per unit that has been equipped at least once, matched by Id; a unit only gets an
    /// entry when the server sends it or when an item is first equipped on it.
    /// </summary>
    private readonly List<Garrevex.WELTATROShenShouUnit> m_ShenShouEquipList = new List<Garrevex.WELTATROShenShouUnit>();
    /// <summary>
    /// Ids of units currently selected; SelectShenShou keeps the ids unique.
    /// </summary>
    private readonly List<int> m_ShenShouSelectList = new List<int>();
    /// <summary>
    /// Upper bound on how many ids may be in the select list, compared against its Count by the
    /// red-point check.
    /// </summary>
    private int m_ShenShouSelectCount = 0;
    
    //首皇玺开启需要领取的数量
    private int m_ShouHuangXiUnLockCount = 0;
    //首皇玺等阶
    private int m_ShouHuangXiLevel = 0;
    //首皇玺配置表id计算参数
    public int ShouHuangXiParam = 10000; 
    
    /// <summary>
    /// CleanUp resets the three lists and the max select count only; the ShouHuangXi counters keep
    /// their initial zero.
    /// </summary>
    public ShenShouData()
    {
        CleanUp();
    }

    /// <summary>
    /// Returns the live list, so callers that add or remove entries change this object's state
    /// directly.
    /// </summary>
    public List<Garrevex.WELTATROShenShouItem> ShenShouBagList
    {
        get { return m_ShenShouBagList; }
    }
    
    public List<Garrevex.WELTATROShenShouUnit> ShenShouEquipList
    {
        get { return m_ShenShouEquipList; }
    }
    
    public List<int> ShenShouSelectList
    {
        get { return m_ShenShouSelectList; }
    }
    
    public int ShenShouSelectCount
    {
        get { return m_ShenShouSelectCount; }
        set { m_ShenShouSelectCount = value; }
    }
    
    public int ShouHuangXiUnLockCount
    {
        get { return m_ShouHuangXiUnLockCount; }
        set { m_ShouHuangXiUnLockCount = value; }
    }
    
    public int ShouHuangXiLevel
    {
        get { return m_ShouHuangXiLevel; }
        set { m_ShouHuangXiLevel = value; }
    }
    
    /// <summary>
    /// Clears bag, equip and select lists and the max select count; the ShouHuangXi unlock count
    /// and level are left untouched.
    /// </summary>
    public void CleanUp()
    {
        m_ShenShouBagList.Clear();
        m_ShenShouEquipList.Clear();
        m_ShenShouSelectList.Clear();
        m_ShenShouSelectCount = 0;
    }

    /// <summary>
    /// Linear search of the bag only; returns the first item with the guid, or null if it is
    /// equipped or absent.
    /// </summary>
    public Garrevex.WELTATROShenShouItem GetShenShouItemByGuid(long lGuid)
    {
        for (int i = 0; i < m_ShenShouBagList.Count; i++)
        {
            if (m_ShenShouBagList[i].Guid == lGuid)
            {
                return m_ShenShouBagList[i];
            }
        }

        return null;
    }
    
    /// <summary>
    /// Same bag-only search as GetShenShouItemByGuid, so an equipped item reports false.
    /// </summary>
    public bool IsInBag(long lGuid)
    {
        for (int i = 0; i < m_ShenShouBagList.Count; i++)
        {
            if (m_ShenShouBagList[i].Guid == lGuid)
            {
                return true;
            }
        }

        return false;
    }
    
    /// <summary>
    /// Linear search by unit Id; null means the unit has no entry yet, which callers treat as
    /// nothing equipped.
    /// </summary>
    public Garrevex.WELTATROShenShouUnit GetShenShouUnitById(int nId)
    {
        for (int i = 0; i < m_ShenShouEquipList.Count; i++)
        {
            if (m_ShenShouEquipList[i].Id == nId)
            {
                return m_ShenShouEquipList[i];
            }
        }

        return null;
    }
    
    /// <summary>
    /// Rebuilds all lists from the snapshot; CleanUp runs first so a repeated Init replaces data
    /// instead of appending.
    /// </summary>
    public void Init(Garrevex.WELTATROShenShouData vData)
    {
        CleanUp();
        m_ShenShouBagList.AddRange(vData.BagList);
        m_ShenShouEquipList.AddRange(vData.EquipedList);
        m_ShenShouSelectList.AddRange(vData.SelectList);
        m_ShenShouSelectCount = vData.MaxSelectCount;
    }
    
    /// <summary>
    /// Appends without checking for guids already in the bag.
    /// </summary>
    public void AddShenShouItem(List<Garrevex.WELTATROShenShouItem> list)
    {
        m_ShenShouBagList.AddRange(list);
    }
    
    /// <summary>
    /// Returns -1 when the guid is not in the bag, so equipped items also yield -1.
    /// </summary>
    public int GetComponentByGuid(long lGuid)
    {
        int nComponent = -1;
        Garrevex.WELTATROShenShouItem vItem = GetShenShouItemByGuid(lGuid);
        if (null != vItem)
        {
            Garrevex.Tab_ShenShouEquipBase vTab =
                Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
            nComponent = vTab.Component;
        }
        return nComponent;
    }
    
    /// <summary>
    /// Puts a bag item on unit nId, swapping out any worn item of the same Component. It returns
    /// silently, with no state change, if the unit config, the bag item or its equip config is
    /// missing.
    /// </summary>
    public void EquipShenShouItem(long lGuid, int nId)
    {
        Garrevex.Tab_ShenShouBase tabShenShou =
            Garrevex.DataInstance<Garrevex.Tab_ShenShouBase>.Instance.GetDataById(nId);
        if (null == tabShenShou)
        {
            return;
        }
        
        Garrevex.WELTATROShenShouItem vItem = GetShenShouItemByGuid(lGuid);
        if (null == vItem)
        {
            return;
        }
        
        Garrevex.Tab_ShenShouEquipBase vTab =
            Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
        if (null == vTab)
        {
            return;
        }
        
        // A unit without an entry gets a fresh one with an empty Equipment list, so there is
        // nothing to swap out.
        Garrevex.WELTATROShenShouUnit vUnit = GetShenShouUnitById(nId);
        if (null == vUnit)
        {
            vUnit = new Garrevex.WELTATROShenShouUnit();
            vUnit.Id = nId;
            ShenShouEquipList.Add(vUnit);
        }
        else
        {
            // Finds the first worn item whose Component matches the new item; only that one is
            // displaced, keeping one item per Component.
            Garrevex.WELTATROShenShouItem unItem = null;
            for (int i = 0; i < vUnit.Equipment.Count; i++)
            {
                Garrevex.Tab_ShenShouEquipBase vTemp =
                    Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipBase>.Instance.GetDataById(vUnit.Equipment[i].Id);
                
                if (null != vTemp && vTemp.Component == vTab.Component)
                {
                    unItem = vUnit.Equipment[i];
                    break;
                }
            }

            if (null != unItem)
            {
                vUnit.Equipment.Remove(unItem);
                // The displaced item goes back to the bag before the new item leaves it, so both
                // stay tracked throughout.
                m_ShenShouBagList.Add(unItem);
            }
        }

        // Remove works by reference, so it takes exactly the instance found by guid.
        m_ShenShouBagList.Remove(vItem);
        vUnit.Equipment.Add(vItem);
        // Feedback sound for a successful equip; it is reached only when every lookup above
        // succeeded.
        GameManager.gameManager.SoundManager.PlaySoundEffect(23020, 1f);
    }
    
    /// <summary>
    /// Moves the worn item with this guid from unit nId back to the bag; it does nothing if the
    /// unit or guid is not found.
    /// </summary>
    public void UnEquipShenShouItem(long lGuid, int nId)
    {
        Garrevex.WELTATROShenShouUnit vUnit = GetShenShouUnitById(nId);
        if (null == vUnit)
        {
            return;
        }

        Garrevex.WELTATROShenShouItem vItem = null;
        for (int i = 0; i < vUnit.Equipment.Count; i++)
        {
            if (vUnit.Equipment[i].Guid == lGuid)
            {
                vItem = vUnit.Equipment[i];
                vUnit.Equipment.RemoveAt(i);
                break;
            }
        }

        if (null == vItem)
        {
            return;
        }
        
        ShenShouBagList.Add(vItem);
        // The unit is deselected whenever any piece comes off; CanSelect requires five worn items.
        UnSelectShenShou(nId);
    }
    
    /// <summary>
    /// Returns every worn item of unit nId to the bag in one step; an empty or missing unit is left
    /// as it is, and its selection stays unchanged.
    /// </summary>
    public void QuickUnEquipShenShouItem(int nId)
    {
        Garrevex.WELTATROShenShouUnit vUnit = GetShenShouUnitById(nId);
        if (null == vUnit)
        {
            return;
        }
        
        if (vUnit.Equipment.Count <= 0)
        {
            return;
        }
        
        // The items are copied into the bag before Clear empties the unit's list.
        ShenShouBagList.AddRange(vUnit.Equipment);
        vUnit.Equipment.Clear();
        UnSelectShenShou(nId);
    }

    /// <summary>
    /// Adds the id only once; it does not check CanSelect or the max select count.
    /// </summary>
    public void SelectShenShou(int nId)
    {
        if (!m_ShenShouSelectList.Contains(nId))
        {
            m_ShenShouSelectList.Add(nId);
        }
    }
    
    public void UnSelectShenShou(int nId)
    {
        m_ShenShouSelectList.Remove(nId);
    }
    
    /// <summary>
    /// Applies a strengthen result. The consumed items listed by guid leave the bag, then the new
    /// Level and Exp from vItem are copied onto the worn item with the same guid.
    /// </summary>
    public void StrengthenShenShouItem(Garrevex.WELTATROShenShouItem vItem, List<long> list)
    {
        // Materials are removed first; the copy loop below searches only equipped items, so a bag
        // item with vItem's guid is not updated.
        DeleteShenShouItem(list);
        
        for (int i = 0; i < ShenShouEquipList.Count; i++)
        {
            Garrevex.WELTATROShenShouUnit vUnit = ShenShouEquipList[i];
            for (int k = 0; k < vUnit.Equipment.Count; k++)
            {
                Garrevex.WELTATROShenShouItem vTemp = vUnit.Equipment[k];
                if (vTemp.Guid == vItem.Guid)
                {
                    vTemp.Level = vItem.Level;
                    vTemp.Exp = vItem.Exp;
                    return;
                }
            }
        }
    }
    
    /// <summary>
    /// For each guid, removes the first bag item that matches it; guids not in the bag are ignored.
    /// </summary>
    public void DeleteShenShouItem(List<long> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            for (int k = 0; k < m_ShenShouBagList.Count; k++)
            {
                if (m_ShenShouBagList[k].Guid == list[i])
                {
                    m_ShenShouBagList.RemoveAt(k);
                    break;
                }
            }
        }
    }
    
    /// <summary>
    /// Total experience the item is worth if consumed: the Exp of every level-up row it has passed,
    /// plus its base Exp, plus its current Exp.
    /// </summary>
    public int GetDecomposeExp(Garrevex.WELTATROShenShouItem vItem)
    {
        Garrevex.Tab_ShenShouEquipBase vTab =
            Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
        if (null == vTab)
        {
            return 0;
        }

        int nExp = 0;
        Garrevex.Tab_ShenShouEquipLevelUp vLevelUp = null;
        // Walks from row Level-1 down to row 0. For example, Component 2 at Level 3 sums rows
        // 2002, 2001 and 2000, skipping any missing row.
        for (int i = 0; i < vItem.Level; i++)
        {
            vLevelUp = Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipLevelUp>.Instance.GetDataById(
                vTab.Component * 1000 + vItem.Level - 1 - i);

            if (null != vLevelUp)
            {
                nExp += vLevelUp.Exp;
            }
        }
        
        // Level 0 skips the loop, so the result is just base Exp plus current Exp.
        return nExp + vTab.Exp + vItem.Exp;
    }
    
    /// <summary>
    /// Predicts the level the item would reach after gaining nExp; leftover experience is not
    /// returned.
    /// </summary>
    public int GetLevelGainExp(Garrevex.WELTATROShenShouItem vItem, int nExp)
    {
        int nLevel = vItem.Level;

        Garrevex.Tab_ShenShouEquipBase vTab =
            Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
        if (null == vTab)
        {
            return nLevel;
        }
        
        int nExp1 = vItem.Exp + nExp;
        // Capped at 100 level-ups per call, even if the table allows more.
        for (int i = 0; i < 100; i++)
        {
            // The row for the current level holds the Exp needed to go from this level to the
            // next. Example: Level 3 with Exp 40 and nExp 100 gives 140. If row 3 costs 100, 40 is
            // left and the level becomes 4. If row 4 costs 200, the loop stops and 4 is returned.
            Garrevex.Tab_ShenShouEquipLevelUp vLevel = 
                Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipLevelUp>.Instance.GetDataById(
                    vTab.Component * 1000 + nLevel);

            if (null == vLevel)
            {
                break;
            }
            
            // A row whose Quality exceeds the item's Quality caps the level here.
            if (vLevel.Quality > vTab.Quality)
            {
                break;
            }
            
            if (vLevel.Exp > nExp1)
            {
                break;
            }

            // Without a row for the next level, the item is at max level and does not advance.
            Garrevex.Tab_ShenShouEquipLevelUp vNextLevel = Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipLevelUp>.Instance.GetDataById(vTab.Component * 1000 + nLevel + 1);
            if (null == vNextLevel)
            {
                break;
            }
            
            nExp1 -= vLevel.Exp;
            nLevel++;
        }

        return nLevel;
    }
    
    /// <summary>
    /// Combat value of unit nId: its own attributes plus those of every worn item, both base and
    /// level row, each weighted by the attribute's Ratio from Tab_AttrPowerBase. It returns 0 if
    /// the unit config is missing.
    /// </summary>
    public long GetCombatValue(int nId)
    {
        Garrevex.Tab_ShenShouBase vTab =
            Garrevex.DataInstance<Garrevex.Tab_ShenShouBase>.Instance.GetDataById(nId);
        if (null == vTab)
        {
            return 0;
        }

        double nCombat = 0;
        for (int i = 0; i < vTab.AttrIdList.Count; i++)
        {
            int nAttrId = vTab.AttrIdList[i];
            // Negative attribute ids mark unused slots in the parallel id/value lists.
            if (nAttrId >= 0)
            {
                //神兽本身增加的属性
                nCombat += vTab.AttrValueList[i] * Garrevex.DataInstance<Garrevex.Tab_AttrPowerBase>.Instance.GetDataById(nAttrId).Ratio;
            }
        }

        // A unit with no entry counts only its own attributes.
        Garrevex.WELTATROShenShouUnit vUnit = GetShenShouUnitById(nId);
        if (null == vUnit)
        {
            return System.Convert.ToInt64(nCombat);
        }

        for (int i = 0; i < vUnit.Equipment.Count; i++)
        {
            Garrevex.WELTATROShenShouItem vItem = vUnit.Equipment[i];
            Garrevex.Tab_ShenShouEquipBase vTab0 =
                Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
            
            if (null == vTab0)
            {
                continue;
            }
            
            for (int j = 0; j < vTab0.AttrIdList.Count; j++)
            {
                int nAttrId = vTab0.AttrIdList[j];
                if (nAttrId >= 0)
                {
                    nCombat += vTab0.AttrValueList[j] * Garrevex.DataInstance<Garrevex.Tab_AttrPowerBase>.Instance.GetDataById(nAttrId).Ratio;
                }
            }
            
            // Level-up rows are keyed by Component * 1000 + Level, so Component 4 at Level 12
            // reads row 4012.
            Garrevex.Tab_ShenShouEquipLevelUp vTab1 =
                Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipLevelUp>.Instance.GetDataById(vTab0.Component * 1000 + vItem.Level);
            
            if (null == vTab1)
            {
                continue;
            }
            
            for (int j = 0; j < vTab1.AttrIdList.Count; j++)
            {
                int nAttrId = vTab1.AttrIdList[j];
                if (nAttrId >= 0)
                {
                    nCombat += vTab1.AttrValueList[j] * Garrevex.DataInstance<Garrevex.Tab_AttrPowerBase>.Instance.GetDataById(nAttrId).Ratio;
                }
            }
        }

        // Convert.ToInt64 rounds the double to the nearest whole number instead of truncating it.
        return System.Convert.ToInt64(nCombat);
    }

    public bool IsSelect(int nId)
    {
        return m_ShenShouSelectList.Contains(nId);
    }
    
    /// <summary>
    /// A unit is selectable only with at least five worn items.
    /// </summary>
    public bool CanSelect(int nId)
    {
        Garrevex.WELTATROShenShouUnit vUnit = GetShenShouUnitById(nId);
        if (null == vUnit)
        {
            return false;
        }
        
        if (vUnit.Equipment.Count < 5)
        {
            return false;
        }
        
        return true;
    }
    
    /// <summary>
    /// Sums the raw values (no Ratio) of attribute nId across all worn items, from both their base
    /// rows and their current level rows; it returns 0 for a null unit.
    /// </summary>
    public int GetEquipmentAttr(Garrevex.WELTATROShenShouUnit vUnit, int nId)
    {
        if (null == vUnit)
        {
            return 0;
        }

        int nAttr = 0;
        for (int i = 0; i < vUnit.Equipment.Count; i++)
        {
            Garrevex.WELTATROShenShouItem vItem = vUnit.Equipment[i];
            Garrevex.Tab_ShenShouEquipBase vTab =
                Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
            if (null == vTab)
            {
                continue;
            }

            for (int j = 0; j < vTab.AttrIdList.Count; j++)
            {
                int nAttrId = vTab.AttrIdList[j];
                if (nAttrId >= 0 && nAttrId == nId)
                {
                    nAttr += vTab.AttrValueList[j];
                }
            }
            
            Garrevex.Tab_ShenShouEquipLevelUp vLevel = 
                Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipLevelUp>.Instance.GetDataById(vTab.Component * 1000 + vItem.Level);
            if (null == vLevel)
            {
                continue;
            }
            
            for (int j = 0; j < vLevel.AttrIdList.Count; j++)
            {
                int nAttrId = vLevel.AttrIdList[j];
                if (nAttrId >= 0 && nAttrId == nId)
                {
                    nAttr += vLevel.AttrValueList[j];
                }
            }
        }

        return nAttr;
    }

    /// <summary>
    /// Checks run in order and stop at the first true: equip, then strengthen, then ShouHuangXi.
    /// </summary>
    public bool CanShowRedPoint()
    {
        ///神兽穿装备红点
        if(CanShowShenShouUnitRedPoint())
        {
            return true;
        }
        ///神兽升阶红点
        if(CanShowStrengthenRedPoint())
        {
            return true;
        }
        ///首皇玺功能入口(是否有任一红点)
        return CanShowShouHuangXiRedPoint();
    }
    
    /// <summary>
    /// Checks every unit defined in Tab_ShenShouBase, including units with no equip entry yet.
    /// </summary>
    public bool CanShowShenShouUnitRedPoint()
    {
        bool bCanShow = false;
        List<Garrevex.Tab_ShenShouBase> listData = Garrevex.DataInstance<Garrevex.Tab_ShenShouBase>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            if (CanShowShenShouUnitRedPoint(listData[i].ID))
            {
                bCanShow = true;
                break;
            }
        }

        return bCanShow;
    }
    
    /// <summary>
    /// True when the bag's consumable experience could level up at least one item worn by a
    /// selected unit.
    /// </summary>
    public bool CanShowStrengthenRedPoint()
    {
        // Only bag entries with a negative Component count here, so worn-capable equipment in the
        // bag adds nothing to the pool.
        int nExp = GetAllItemDecomposeExp();
        if (nExp <= 0)
        {
            // 没有可用于升阶的装备，就不显示了
            return false;
        }
        
        for (int i = 0; i < m_ShenShouEquipList.Count; i++)
        {
            Garrevex.WELTATROShenShouUnit vUnit = m_ShenShouEquipList[i];
            if (!m_ShenShouSelectList.Contains(vUnit.Id))
            {
                continue;   // 只显示参战中神兽的红点
            }
            for (int j = 0; j < vUnit.Equipment.Count; j++)
            {
                Garrevex.WELTATROShenShouItem vItem = vUnit.Equipment[j];
                if (CanShowStrengthenRedPoint(vItem, nExp))
                {
                    return true;
                }
            }
        }

        return false;
    }
    
    /// <summary>
    /// True when the item can still level up and its current Exp plus the pooled nExp reaches the
    /// cost in its current level row.
    /// </summary>
    public bool CanShowStrengthenRedPoint(Garrevex.WELTATROShenShouItem vItem, int nExp)
    {
        if (nExp <= 0)
        {
            return false;
        }
        
        if (null == vItem)
        {
            return false;
        }
        
        if (!CanStrengthenItem(vItem))
        {
            return false;
        }
        
        Garrevex.Tab_ShenShouEquipBase vTab =
            Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
        if (null == vTab)
        {
            return false;
        }
            
        Garrevex.Tab_ShenShouEquipLevelUp vLevelUp =
            Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipLevelUp>.Instance.GetDataById(
                vTab.Component * 1000 + vItem.Level);
        if (null == vLevelUp)
        {
            return false;
        }
        
        // For example, Exp 30 plus a pool of 80 meets a row cost of 100, so it returns true; a
        // cost of 120 would not be met.
        if (vItem.Exp + nExp >= vLevelUp.Exp)
        {
            return true;
        }
        
        return false;
    }
    
    /// <summary>
    /// Sums GetDecomposeExp over bag entries whose Component is negative, skipping entries with no
    /// config.
    /// </summary>
    public int GetAllItemDecomposeExp()
    {
        int nExp = 0;
        for (int i = 0; i < m_ShenShouBagList.Count; i++)
        {
            Garrevex.WELTATROShenShouItem vItem = m_ShenShouBagList[i];
            Garrevex.Tab_ShenShouEquipBase vTab =
                Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
            
            if (null == vTab)
            {
                continue;
            }
            
            if (vTab.Component < 0)
            {
                nExp += GetDecomposeExp(vItem);
            }
        }

        return nExp;
    }
    
    /// <summary>
    /// An activatable unit that is not selected shows a red point only while selection slots are
    /// free. It returns false even if better gear exists, because CanUpdateEquip needs the unit to
    /// be selected.
    /// </summary>
    public bool CanShowShenShouUnitRedPoint(int nId)
    {
        bool bCanShow = false;
        // 这个神兽有可激活的配置
        if (CanActiveShenShou(nId, out bCanShow))
        {
            if (!IsSelect(nId))
            {
                // With max select count 3 and three ids already selected, this gives false.
                if (m_ShenShouSelectList.Count < m_ShenShouSelectCount)
                {
                    return true;
                }
                
                return false;
            }
        }
        
        //神兽有可激活的格子，查看装备是否更高，优先穿神饰，
        if (CanUpdateEquip(nId))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns true when each of components 1 to 5 is either worn or fillable from the bag. isAll
    /// is true only when all five are already worn.
    /// </summary>
    public bool CanActiveShenShou(int nId, out bool isAll)
    {
        isAll = true;
        Garrevex.Tab_ShenShouBase vTab =
            Garrevex.DataInstance<Garrevex.Tab_ShenShouBase>.Instance.GetDataById(nId);
        if (null == vTab)
        {
            return false;
        }
        
        Garrevex.WELTATROShenShouUnit vUnit = GetShenShouUnitById(nId);
        // Stops at the first slot that is empty and cannot be filled; isAll has already been set
        // to false by then.
        for (int i = 0; i < 5; i++)
        {
            if (!IsHaveEquipByComponend(vUnit, i + 1))
            {
                isAll = false;
                
                if (!CanEquipItemByComponend(vUnit, nId, i + 1))
                {
                    return false;
                }
            }
        }
        
        return true;
    }
    
    //有装备的格子
    public bool IsHaveEquipByComponend(Garrevex.WELTATROShenShouUnit vUnit, int nComponend)
    {
        // A null unit is treated as having nothing worn, which lets callers pass a unit that has
        // no entry yet.
        if (null == vUnit)
        {
            return false;
        }
        
        for (int i = 0; i < vUnit.Equipment.Count; i++)
        {
            Garrevex.WELTATROShenShouItem vItem = vUnit.Equipment[i];
            Garrevex.Tab_ShenShouEquipBase vTab =
                Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
            
            if (null == vTab)
            {
                continue;
            }

            if (vTab.Component == nComponend)
            {
                return true;
            }
        }
        
        return false;
    }
    
    /// <summary>
    /// True if unit nId already wears this Component or the bag holds an item of it that meets the
    /// unit's minimum quality for that slot.
    /// </summary>
    public bool CanEquipItemByComponend(Garrevex.WELTATROShenShouUnit vUnit, int nId, int nComponend)
    {
        Garrevex.Tab_ShenShouBase vTab =
            Garrevex.DataInstance<Garrevex.Tab_ShenShouBase>.Instance.GetDataById(nId);
        if (null == vTab)
        {
            return false;
        }
        
        if (null != vUnit)
        {
            for (int i = 0; i < vUnit.Equipment.Count; i++)
            {
                Garrevex.WELTATROShenShouItem vItem = vUnit.Equipment[i];
                Garrevex.Tab_ShenShouEquipBase vTab0 =
                    Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
                
                if (null == vTab0)
                {
                    continue;
                }
                
                if (vTab0.Component == nComponend)
                {
                    return true;
                }
            }
        }
        
        for (int i = 0; i < m_ShenShouBagList.Count; i++)
        {
            Garrevex.WELTATROShenShouItem vItem = m_ShenShouBagList[i];
            Garrevex.Tab_ShenShouEquipBase vTab0 =
                Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
            // EquipQualityList is indexed by Component - 1, so components 1 to 5 map to entries 0
            // to 4.
            if (null != vTab0 && vTab0.Component == nComponend && vTab0.Quality >= vTab.EquipQualityList[nComponend-1])
            {
                return true;
            }
        }
        
        return false;
    }
    
    /// <summary>
    /// Only selected units take part; for each worn item, it compares the item's combat power
    /// against the best bag item for the same slot.
    /// </summary>
    public bool CanUpdateEquip(int nId)
    {
        if (!IsSelect(nId))
        {
            //没有上阵则不参与替换装备
            return false;
        }
        
        Garrevex.WELTATROShenShouUnit vUnit = GetShenShouUnitById(nId);
        if (null == vUnit)
        {
            return false;
        }
        
        Garrevex.Tab_ShenShouBase vTab = Garrevex.DataInstance<Garrevex.Tab_ShenShouBase>.Instance.GetDataById(nId);
        if (null == vTab)
        {
            return false;
        }
        
        // 检查背包中是否有战力更高的装备
        for (int i = 0; i < vUnit.Equipment.Count; i++)
        {
            Garrevex.WELTATROShenShouItem vItem = vUnit.Equipment[i];
            Garrevex.Tab_ShenShouEquipBase vTab0 =
                Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
            
            if (null == vTab0)
            {
                continue;
            }

            int nCombatEquipInBody = GetEquipCombat(vUnit.Equipment[i]);
            // The bag search applies the unit's minimum quality for that slot and returns 0 when
            // nothing qualifies, so the comparison below is then never true.
            int nHighestCombat = GetHighestCombatInBagByComponent(vTab0.Component, vTab.EquipQualityList[vTab0.Component - 1]);
            if (nCombatEquipInBody < nHighestCombat)
            {
                return true;
            }
        }
        
        return false;
    }
    
    //获取装备的战力
    public int GetEquipCombat(Garrevex.WELTATROShenShouItem vItem)
    {
        // Combat power of one item: its base table attributes plus its rolled AttrAndValue
        // entries, each weighted by Ratio. It returns 0 if the item has no config.
        Garrevex.Tab_ShenShouEquipBase vTab = 
            Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
        
        if (null == vTab)
        {
            return 0;
        }
        
        float fCombatPower = 0f;
        for (int i = 0; i < vTab.AttrIdList.Count; i++)
        {
            int nAttrId = vTab.AttrIdList[i];
            if (nAttrId >= 0)
                fCombatPower += vTab.AttrValueList[i] * Garrevex.DataInstance<Garrevex.Tab_AttrPowerBase>.Instance.GetDataById(nAttrId).Ratio;
        }
                
        for (int i = 0; i < vItem.AttrAndValue.Count; i++)
        {
            int nAttrAndValue = vItem.AttrAndValue[i];
            // Each packed int splits as value = n / 100 and attribute id = n % 100, using integer
            // division; for example, 1503 gives value 15 for attribute id 3.
            fCombatPower += (nAttrAndValue / 100) * Garrevex.DataInstance<Garrevex.Tab_AttrPowerBase>.Instance.GetDataById(nAttrAndValue % 100).Ratio;
        }
        
        // Convert.ToInt32 rounds the float sum to the nearest integer.
        return System.Convert.ToInt32(fCombatPower);
    }
    
    //获取指定部位的最高战力的装备
    public int GetHighestCombatInBagByComponent(int nComponent, int nMinQuality)
    {
        // Starts at 0, so when no bag item qualifies, 0 is the result returned.
        int nRes = 0;
        for (int i = 0; i < m_ShenShouBagList.Count; i++)
        {
            Garrevex.WELTATROShenShouItem vItem = m_ShenShouBagList[i];
            Garrevex.Tab_ShenShouEquipBase vTab =
                Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
            // 有些道具不是装备（可能是其他类型的物品，表中Component为-1）
            if (null != vTab && vTab.Component >= 0
                             && vTab.Quality >= nMinQuality
                             && vTab.Component == nComponent)
            {
                int nCombatPower = GetEquipCombat(vItem);
                if (nCombatPower > nRes)
                {
                    nRes = nCombatPower;
                }
            }
        }
        return nRes;
    }

    //可升阶
    public bool CanStrengthenItem(Garrevex.WELTATROShenShouItem vItem)
    {
        // True when the item has a non-negative Component, a row for its current level whose
        // Quality is within the item's Quality, and a row for the next level.
        if (null == vItem)
        {
            return false;
        }
            
        Garrevex.Tab_ShenShouEquipBase vEquipmentTab =
            Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
        if (null == vEquipmentTab)
        {
            return false;
        }
        if(vEquipmentTab.Component < 0)
        {
            return false;
        }

        Garrevex.Tab_ShenShouEquipLevelUp vLevelUp =
            Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipLevelUp>.Instance.GetDataById(
                vEquipmentTab.Component * 1000 + vItem.Level);
        if (null == vLevelUp)
        {
            return false;
        }

        // The row's Quality acts as the cap, the same check GetLevelGainExp uses to stop leveling.
        if (vLevelUp.Quality > vEquipmentTab.Quality)
        {
            return false;
        }

        Garrevex.Tab_ShenShouEquipLevelUp vNextLevelUp =
            Garrevex.DataInstance<Garrevex.Tab_ShenShouEquipLevelUp>.Instance.GetDataById(
                vEquipmentTab.Component * 1000 + vItem.Level + 1);
        //该神饰已达最大等级，不显示红点
        if (null == vNextLevelUp)
        {
            return false;
        }
        
        return true;
    }
    
    // 是否超过可存放上限
    public bool IsBagFull()
    {
        // 99999 entries counts as full; the check is on entry count, not on stack sizes.
        return m_ShenShouBagList.Count >= 99999;
    }
    
    /// <summary>
    /// 进入游戏下发的首皇玺数据
    /// </summary>
    public void InitShouHuangXiData(Garrevex.WELTATROShouHuanXiData _data)
    {
        if (_data == null)
        {
            return;
        }
        // The login snapshot overwrites both counters unconditionally; a null message changes
        // nothing.
        m_ShouHuangXiUnLockCount = _data.ActiveTime;
        m_ShouHuangXiLevel = _data.Level;
    }

    /// <summary>
    /// 首皇玺解锁/升阶成功后下发的数据
    /// </summary>
    public void InitShouHuangXiData(Garrevex.GC_ActiveShouHuangXi_Ret vMsg)
    {
        if (vMsg == null)
        {
            return;
        }
        /// 激活时下发= 消耗激活道具数量（上限三个）
        if (vMsg.ActiveTimeSpecified)
        {
            m_ShouHuangXiUnLockCount = vMsg.ActiveTime;
        }
        
        /// 升阶成功后，下发当前升阶阶段
        if (vMsg.LevelSpecified)
        {
            m_ShouHuangXiLevel = vMsg.Level;
        }
    }
    
    /// <summary>
    /// 首神兽功能是否显示红点
    /// 任一红点满足即返回true
    /// </summary>
    /// <returns></returns>
    public bool CanShowShouHuangXiRedPoint()
    {
        //检测当前解锁/激活 红点条件
        //满足消耗材料后可激活/解锁红点
        if (CanShowShouHuangXiJiHuoRedPoint())
        {
            return true;
        }

        //升阶/激活红点
        if (CanShowShouHuangXiLevelUpRedPoint())
        {
            return true;
        }

        //是否可以显示首皇玺成神按钮红点
        return CanSureJiHuoRedPoint();
    }

    /// <summary>
    /// 是否可以显示确认激活按钮红点
    /// </summary>
    private bool CanSureJiHuoRedPoint()
    {
        // The confirm red point shows once all three unlocks are done while the level is still 0.
        if (ShouHuangXiUnLockCount == 3 && ShouHuangXiLevel == 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 检测是否可以解锁/激活：材料足够可解锁/激活
    /// </summary>
    public bool CanShowShouHuangXiJiHuoRedPoint()
    {
        //解锁/激活 红点表述：统一放激活按钮上，功能入口红点需要按激活及升阶共同决定
        if (ShouHuangXiUnLockCount < 3)
        {
            // Unlock rows are numbered ShouHuangXiParam + unlock count, so with count 1 and the
            // parameter at 10000 this reads row 10001.
            int configId = ShouHuangXiParam + ShouHuangXiUnLockCount;
            //检测首皇玺激活条件是否为空
            Garrevex.Tab_ShouHuangXiLevelUp tabShouHuangXi =
                Garrevex.DataInstance<Garrevex.Tab_ShouHuangXiLevelUp>.Instance.GetDataById(configId);
            if (tabShouHuangXi == null)
            {
                return false;
            }

            //没有我想升级的等级了(杜绝无限上涨)
            Garrevex.Tab_ShouHuangXiLevelUp nextTabShouHuangXi =
                Garrevex.DataInstance<Garrevex.Tab_ShouHuangXiLevelUp>.Instance.GetDataById(configId + 1);
            // The next row must exist as well, so the last configured unlock step never shows a
            // red point.
            if (nextTabShouHuangXi == null)
            {
                return false;
            }

            /// 检测首皇玺材料是否足够
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabShouHuangXi.CostItemId) >=
                tabShouHuangXi.CostItemCount)
            {
                return true;
            }
        }

        return false;
    }
    
    /// <summary>
    /// 首皇玺是否可以继续升阶(进化)：材料足够可升阶
    /// </summary>
    public bool CanShowShouHuangXiLevelUpRedPoint()
    {
        if (ShouHuangXiLevel > 0)
        {
            // Level rows sit in a second block at 2 * ShouHuangXiParam + level, so level 2 reads
            // row 20002 and needs row 20003 to exist.
            int configId = 2 * ShouHuangXiParam + ShouHuangXiLevel;
            //检测首皇玺激活条件是否为空
            Garrevex.Tab_ShouHuangXiLevelUp tabShouHuangXi =
                Garrevex.DataInstance<Garrevex.Tab_ShouHuangXiLevelUp>.Instance.GetDataById(configId);
            if (tabShouHuangXi == null)
            {
                return false;
            }

            //没有我想升级的等级了(杜绝无限上涨)
            Garrevex.Tab_ShouHuangXiLevelUp nextTabShouHuangXi =
                Garrevex.DataInstance<Garrevex.Tab_ShouHuangXiLevelUp>.Instance.GetDataById(configId + 1);
            if (nextTabShouHuangXi == null)
            {
                return false;
            }

            /// 检测首皇玺材料是否足够
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabShouHuangXi.CostItemId) >=
                tabShouHuangXi.CostItemCount)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 从当前的配置表id中获取余数
    /// </summary>
    /// <param name="configId">配置表id</param>
    /// <returns>余数</returns>
    public int GetRemainderByConfigId(int configId)
    {
        // Recovers the step within a block: for 20003 with the parameter at 10000, this returns 3.
        return configId % ShouHuangXiParam;
    }

    /// <summary>
    /// 从当前的配置表id中获取商数
    /// </summary>
    /// <param name="configId">配置表id</param>
    /// <returns>商数</returns>
    public int GetTypeByConfigId(int configId)
    {
        // Recovers the block number: for 20003 this returns 2, and for 10001 it returns 1.
        return configId / ShouHuangXiParam;
    }
}
