/*
 * Keeps the client-side BenYuan item lists: one for the bag and one for equipped units, each unit
 * matched by Guid. FillBenYuanData loads both lists. EquipRefresh, UnEquipRefresh,
 * RefreshBenYuanItem, AddBenYuanItem and DeleteBenYuanItem then move, replace, append or remove
 * units in place, and the last two fire Event_UpdateBenYuanBagList. Most queries look up each
 * unit's Id in the Tab_BenYuanItemBase table to read Component, Quality, Step or prices, and
 * several return false or null as soon as a row is missing. Comparators order units for sorting,
 * and GetCombatPower scores a unit from table ratios. Red-point and compound checks combine the
 * lists with backpack counts, player level or mission data, and static helpers turn numbers into
 * dictionary strings or level-up table keys.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

public class BenYuanData
{
    //背包本源法宝
    private List<WELTATROBenYuanItemUnit> m_BagList;

    //装备的本源法宝
    private List<WELTATROBenYuanItemUnit> m_EquipList;

    //点击的item Id
    private int m_CurrentItemId;

    /// <summary>
    /// Returns the live list, not a copy, so callers see later changes and any edits they make go
    /// straight into this data.
    /// </summary>
    public List<WELTATROBenYuanItemUnit> EquipList
    {
        get { return m_EquipList; }
    }

    public List<WELTATROBenYuanItemUnit> BagList
    {
        get { return m_BagList; }
    }

    /// <summary>
    /// Only stored here; CleanUp sets it to -1 and no other member of this class reads it.
    /// </summary>
    public int CurrentItemId
    {
        get { return m_CurrentItemId; }
        set { m_CurrentItemId = value; }
    }

    /// <summary>
    /// Both lists are created once and afterwards only cleared and refilled, so references taken
    /// from EquipList or BagList stay valid for the life of this object.
    /// </summary>
    public BenYuanData()
    {
        m_BagList = new List<WELTATROBenYuanItemUnit>();
        m_EquipList = new List<WELTATROBenYuanItemUnit>();
    }

    //填充数据
    public void FillBenYuanData(List<WELTATROBenYuanItemUnit> vBagList, List<WELTATROBenYuanItemUnit> vEquipList)
    {
        // Copies the elements into the existing lists rather than keeping the caller's lists, so
        // later moves here do not change the argument lists and outside references to BagList and
        // EquipList stay current.
        m_BagList.Clear();
        m_BagList.AddRange(vBagList);

        m_EquipList.Clear();
        m_EquipList.AddRange(vEquipList);
    }

    /// <summary>
    /// Comparison for List.Sort, where a negative result puts unit1 first. Units whose Id has no
    /// table row go last. When components differ, they sort ascending, with component 0 after all
    /// others. Within one nonzero component, higher Quality, then higher Step, then higher
    /// StarCount come first. Example: for components 3 and 1 the result is 1, so the component-1
    /// unit is placed before the component-3 one.
    /// </summary>
    public int CompareTo(WELTATROBenYuanItemUnit unit1, WELTATROBenYuanItemUnit unit2)
    {
        //比较品阶和部位
        Tab_BenYuanItemBase item1 = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit1.Id);
        // unit1 is checked first, so when both rows are missing the result is 1.
        if (item1 == null)
        {
            return 1;
        }

        Tab_BenYuanItemBase item2 = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit2.Id);
        if (item2 == null)
        {
            return -1;
        }

        if (item1.Component != item2.Component)
        {
            // Inside this branch the components already differ, so the >= below acts as >.
            if (item1.Component != 0 && item2.Component != 0)
            {
                if (item1.Component >= item2.Component)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            else if (item1.Component == 0)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
        else
        {
            // With both components 0 only Quality is compared, so Step and StarCount never affect
            // these units.
            if (item1.Component == 0 && item2.Component == 0)
            {
                if (item1.Quality <= item2.Quality)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (item1.Quality != item2.Quality)
                {
                    if (item1.Quality <= item2.Quality)
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (item1.Step != item2.Step)
                    {
                        if (item1.Step <= item2.Step)
                        {
                            return 1;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else
                    {
                        // If StarCount also matches, control falls through to the final return of
                        // 0.
                        if (unit1.StarCount != unit2.StarCount)
                        {
                            if (unit1.StarCount <= unit2.StarCount)
                            {
                                return 1;
                            }
                            else
                            {
                                return -1;
                            }
                        }
                    }
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// Same ordering as CompareTo except that component-0 units sort before all others instead of
    /// after; only the two returns for a zero component are swapped.
    /// </summary>
    public int CompareTo1(WELTATROBenYuanItemUnit unit1, WELTATROBenYuanItemUnit unit2)
    {
        //比较品阶和部位
        Tab_BenYuanItemBase item1 = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit1.Id);
        if (item1 == null)
        {
            return 1;
        }

        Tab_BenYuanItemBase item2 = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit2.Id);
        if (item2 == null)
        {
            return -1;
        }

        if (item1.Component != item2.Component)
        {
            if (item1.Component != 0 && item2.Component != 0)
            {
                if (item1.Component >= item2.Component)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            else if (item1.Component == 0)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        else
        {
            if (item1.Component == 0 && item2.Component == 0)
            {
                if (item1.Quality <= item2.Quality)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (item1.Quality != item2.Quality)
                {
                    if (item1.Quality <= item2.Quality)
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (item1.Step != item2.Step)
                    {
                        if (item1.Step <= item2.Step)
                        {
                            return 1;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else
                    {
                        if (unit1.StarCount != unit2.StarCount)
                        {
                            if (unit1.StarCount <= unit2.StarCount)
                            {
                                return 1;
                            }
                            else
                            {
                                return -1;
                            }
                        }
                    }
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// Orders by Step alone, higher first; the result is 1 whenever unit1's Step is not higher,
    /// equal steps included. GetBenYuanCompoundItem sorts with it and takes the first element.
    /// </summary>
    public int CompareTo2(WELTATROBenYuanItemUnit unit1, WELTATROBenYuanItemUnit unit2)
    {
        Tab_BenYuanItemBase item1 = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit1.Id);
        if (item1 == null)
        {
            return 1;
        }

        Tab_BenYuanItemBase item2 = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit2.Id);
        if (item2 == null)
        {
            return -1;
        }

        if (item1.Step <= item2.Step)
        {
            return 1;        }
        else
        {
            return -1;
        }
    }

    /// <summary>
    /// Moves the bag unit with vGuid into EquipList. If an equipped unit shares its Component, that
    /// unit is first moved to the end of BagList, so this call never gives a component a second
    /// equipped unit. Example: equipping a component-2 unit while another component-2 unit is
    /// equipped swaps the two. A guid not in the bag changes nothing.
    /// </summary>
    public void EquipRefresh(long vGuid)
    {
        for (int i = 0; i < BagList.Count; i++)
        {
            WELTATROBenYuanItemUnit unit =  BagList[i];
            if (unit.Guid == vGuid)
            {
                // The outer loop is left by the break right after this block, so the shifted
                // indices and the unit appended to the bag are never walked.
                BagList.RemoveAt(i);

                Tab_BenYuanItemBase xCurBenyuan = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit.Id);
                if (xCurBenyuan == null)
                {
                    return;
                }

                for (int j = 0; j < EquipList.Count; j++)
                {
                    WELTATROBenYuanItemUnit equip = EquipList[j];
                    Tab_BenYuanItemBase xEquipBenyuan = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(equip.Id);
                    if (xEquipBenyuan == null)
                    {
                        return;
                    }
                    // Only the first equipped unit with the same component is swapped out.
                    if (xEquipBenyuan.Component == xCurBenyuan.Component)
                    {
                        EquipList.RemoveAt(j);
                        BagList.Add(equip);
                        break;
                    }
                }

                EquipList.Add(unit);
                break;
            }
        }
    }

    /// <summary>
    /// Moves the equipped unit with vGuid to the end of BagList; an unknown guid leaves both lists
    /// unchanged.
    /// </summary>
    public void UnEquipRefresh(long vGuid)
    {
        for (int i = 0; i < EquipList.Count; i++)
        {
            WELTATROBenYuanItemUnit unit = EquipList[i];
            if (unit.Guid == vGuid)
            {
                EquipList.RemoveAt(i);
                BagList.Add(unit);
                break;
            }
        }
    }

    //刷新本源法宝 因为锁定 强化等级变化而刷新数据
    public void RefreshBenYuanItem(WELTATROBenYuanItemUnit vUnit)
    {
        if (vUnit == null)
        {
            return;
        }

        // Replaces the stored unit that has the same Guid, searching the bag first and the
        // equipped list only when the bag has no match. The new unit keeps the old one's list and
        // position, and a guid found in neither list is not added.
        bool bFind = false;
        for (int i = 0; i < BagList.Count; ++i)
        {
            WELTATROBenYuanItemUnit temp = BagList[i];
            if (temp != null && temp.Guid == vUnit.Guid)
            {
                BagList[i] = vUnit;
                bFind = true;
                break;
            }
        }

        if (!bFind)
        {
            for (int i = 0; i < EquipList.Count; ++i)
            {
                WELTATROBenYuanItemUnit temp = EquipList[i];
                if (temp != null && temp.Guid == vUnit.Guid)
                {
                    EquipList[i] = vUnit;
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Appends every unit from the message's EquipList to the bag with no duplicate-guid check,
    /// then notifies listeners of the bag change.
    /// </summary>
    public void AddBenYuanItem(GC_AddBenYuanItem vMsg)
    {
        m_BagList.AddRange(vMsg.EquipList);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBenYuanBagList);
    }

    /// <summary>
    /// Null or empty input returns before the event fires. Otherwise each guid is removed from the
    /// bag only, equipped units are left alone, and one Event_UpdateBenYuanBagList fires after all
    /// removals.
    /// </summary>
    public void DeleteBenYuanItem(List<long> vGuidList)
    {
        if (vGuidList == null || vGuidList.Count == 0)
        {
            return;
        }

        for (int i = 0; i < vGuidList.Count; i++)
        {
            DeleteItem(vGuidList[i]);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBenYuanBagList);
    }

    /// <summary>
    /// Scans from the end and removes only the last bag entry with this guid; a guid not in the bag
    /// is ignored.
    /// </summary>
    private void DeleteItem(long lGuid)
    {
        for (int i = m_BagList.Count - 1; i >= 0; i--)
        {
            if (m_BagList[i].Guid == lGuid)
            {
                m_BagList.RemoveAt(i);
                break;
            }
        }
    }

    //根据id 获取本源法宝数量
    public int GetBenYuanItemCountById(int nId)
    {
        int nCount = 0;

        // Negative ids count as zero before any list is scanned.
        if (nId < 0)
        {
            return nCount;
        }

        for (int i = 0; i < BagList.Count; i++)
        {
            WELTATROBenYuanItemUnit unit = BagList[i];
            if (unit == null)
            {
                continue;
            }

            // Ids match when they agree in every digit except the tens and hundreds places: Id /
            // 1000 * 1000 keeps the thousands and up, and Id % 10 keeps the ones digit. Example:
            // 52317 gives 52000 + 7 = 52007, the same as 52107, so both count; 52318 gives 52008
            // and does not.
            if (unit.Id / 1000 * 1000 + unit.Id % 10 == nId / 1000 * 1000 + nId % 10)
            {
                nCount++;
            }
        }

        // Equipped units are counted too, so the total covers both lists.
        for (int i = 0; i < EquipList.Count; i++)
        {
            WELTATROBenYuanItemUnit unit = EquipList[i];
            if (unit == null)
            {
                continue;
            }

            if (unit.Id / 1000 * 1000 + unit.Id % 10 == nId / 1000 * 1000 + nId % 10)
            {
                nCount++;
            }
        }

        return nCount;
    }

    /// <summary>
    /// Collects bag and equipped units that match nId by the same digit rule as
    /// GetBenYuanItemCountById and returns the one CompareTo2 puts first, a unit with the highest
    /// Step; the result is null when none match. Unlike the count, negative ids are not rejected
    /// here.
    /// </summary>
    public WELTATROBenYuanItemUnit GetBenYuanCompoundItem(int nId)
    {
        WELTATROBenYuanItemUnit itemUnit = null;

        List<WELTATROBenYuanItemUnit> beniyuanItemList = new List<WELTATROBenYuanItemUnit>();

        for (int i = 0; i < BagList.Count; i++)
        {
            WELTATROBenYuanItemUnit unit = BagList[i];
            if (unit == null)
            {
                continue;
            }

            if (unit.Id / 1000 * 1000 + unit.Id % 10 == nId / 1000 * 1000 + nId % 10)
            {
                beniyuanItemList.Add(unit);
            }
        }

        for (int i = 0; i < EquipList.Count; i++)
        {
            WELTATROBenYuanItemUnit unit = EquipList[i];
            if (unit == null)
            {
                continue;
            }

            if (unit.Id / 1000 * 1000 + unit.Id % 10 == nId / 1000 * 1000 + nId % 10)
            {
                beniyuanItemList.Add(unit);
            }
        }

        if (beniyuanItemList.Count > 0)
        {
            // Sorting the local list leaves the order of BagList and EquipList unchanged.
            beniyuanItemList.Sort(CompareTo2);
            itemUnit = beniyuanItemList[0];
        }

        return itemUnit;
    }

    /// <summary>
    /// Returns the first bag unit with this guid, or null; equipped units are not searched.
    /// </summary>
    public WELTATROBenYuanItemUnit GetBenYuanItemInBagByGuid(long lGuid)
    {
        for (int i = 0; i < m_BagList.Count; i++)
        {
            if (m_BagList[i].Guid == lGuid)
            {
                return m_BagList[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Same search over the equipped list only; IsEquiped is the boolean form of it.
    /// </summary>
    public WELTATROBenYuanItemUnit GetBenYuanItemInEquipByGuid(long lGuid)
    {
        for (int i = 0; i < m_EquipList.Count; i++)
        {
            if (m_EquipList[i].Guid == lGuid)
            {
                return m_EquipList[i];
            }
        }

        return null;
    }

    public WELTATROBenYuanItemUnit GetBenYuanItemInEquipByComponent(EBenYuanComponent vComponent)
    {
        // Out-of-range components return null at once. Otherwise the method returns the first
        // equipped unit whose table Component matches, and a missing table row for a unit met
        // earlier ends the search with null.
        if (vComponent < EBenYuanComponent.EByc_Head || vComponent >= EBenYuanComponent.EByc_MAX)
        {
            return null;
        }

        for (int i = 0; i < EquipList.Count; ++i)
        {
            WELTATROBenYuanItemUnit unit = EquipList[i];
            Tab_BenYuanItemBase xBenyuanTable = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit.Id);
            if (xBenyuanTable == null)
            {
                return null;
            }
            if (xBenyuanTable.Component == (int)vComponent)
            {
                return unit;
            }
        }
        return null;
    }

    //计算战力
    public static int GetCombatPower(WELTATROBenYuanItemUnit vItem)
    {
        // vItem is dereferenced, so it must not be null; an Id without a table row scores 0.
        Tab_BenYuanItemBase xTable = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(vItem.Id);
        float fCombatPower = 0;
        if (xTable != null)
        {
            Tab_AttrPowerBase xAttrPowerTable;

            //固定属性
            for (int i = 0; i < xTable.AttrIdList.Count; ++i)
            {
                xAttrPowerTable = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(xTable.AttrIdList[i]);
                if (xAttrPowerTable != null)
                {
                    // AttrIdList and AttrValueList are read in parallel by index, so AttrValueList
                    // needs at least as many entries; attribute ids without a power row add
                    // nothing.
                    fCombatPower += xAttrPowerTable.Ratio * xTable.AttrValueList[i];
                }
            }

            //随机属性
            if (vItem.AttrAndValue != null && vItem.AttrAndValue.Count > 0)
            {
                for (int i = 0; i < vItem.AttrAndValue.Count; ++i)
                {
                    // Each random entry packs an attribute id in its last two decimal digits and
                    // the value in the digits above them. Example: 12345 gives id 45 and value
                    // 123, which adds Ratio * 123.
                    int nId = vItem.AttrAndValue[i] % 100;
                    xAttrPowerTable = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(nId);
                    if (xAttrPowerTable != null)
                    {
                        fCombatPower += xAttrPowerTable.Ratio * (vItem.AttrAndValue[i] / 100);
                    }
                }
            }
        }

        // The float total is truncated toward zero, so 61.9 becomes 61.
        return (int)fCombatPower;
    }

    /// <summary>
    /// Returns a new list of bag units whose table row has an in-range component, a Quality of
    /// exactly 2 and a positive SellPrice. Equipped units are never included, and null units or
    /// units without a row are skipped.
    /// </summary>
    public List<WELTATROBenYuanItemUnit> GetSellItemList()
    {
        List<WELTATROBenYuanItemUnit> beniyuanItemUnitList = new List<WELTATROBenYuanItemUnit>();
        beniyuanItemUnitList.AddRange(BagList);

        List<WELTATROBenYuanItemUnit> sellBenYaunList = new List<WELTATROBenYuanItemUnit>();
        for (int i = 0; i < beniyuanItemUnitList.Count; i++)
        {
            WELTATROBenYuanItemUnit unit = beniyuanItemUnitList[i];
            if (unit != null)
            {
                Tab_BenYuanItemBase beniyuanItem = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit.Id);
                if (beniyuanItem != null && beniyuanItem.Component >= (int)EBenYuanComponent.EByc_Head && beniyuanItem.Component <(int)EBenYuanComponent.EByc_MAX && beniyuanItem.Quality == 2 && beniyuanItem.SellPrice > 0)
                {
                    sellBenYaunList.Add(unit);
                }
            }
        }

        return sellBenYaunList;
    }

    /// <summary>
    /// True only when the bag holds at least 10 units and 30 minus the last three digits of the
    /// EMD_BenYuanDecomposeCount mission value is at least 5, which means those digits are 25 or
    /// less. Example: 2017 gives 17 and 30 - 17 = 13, so true; 1026 gives 26 and 4, so false.
    /// </summary>
    public bool CheckLevelUpByItemCount()
    {
        bool bFlag = false;
        if (BagList.Count >= 10)
        {
            int xDecomposeMissionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BenYuanDecomposeCount);
            bFlag = 30 - (xDecomposeMissionData % 1000) >= 5;
        }
        return bFlag;
    }
    /// <summary>
    /// 检查部位是否有本源法宝
    /// </summary>
    /// <returns></returns>
    public bool CheckEquipRedPoint()
    {
        // Both lists come from a pool and go back in the finally block, which runs on every return
        // inside try as well as after a caught exception.
        List<EBenYuanComponent> ownedComponents = MyListPool<EBenYuanComponent>.Get();
        List<EBenYuanComponent> ownedComponents2 = MyListPool<EBenYuanComponent>.Get();
        try
        {
            //已有的部位
            for (int i = 0; i < EquipList.Count; i++)
            {
                WELTATROBenYuanItemUnit beniyuanItem = EquipList[i];
                // A null equipped entry or a unit without a table row ends the whole check with
                // false.
                if (beniyuanItem == null)
                {
                    return false;
                }

                Tab_BenYuanItemBase xBenyuanTable =
                    DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(beniyuanItem.Id);
                if (xBenyuanTable == null)
                {
                    return false;
                }

                ownedComponents.Add((EBenYuanComponent)xBenyuanTable.Component);
            }

            //没有的部位
            for (int i = (int)EBenYuanComponent.EByc_Head; i <= (int)EBenYuanComponent.EByc_Belt; i++)
            {
                // Each component from EByc_Head through EByc_Belt that has no equipped unit is
                // kept; a value not below EByc_MAX ends the check with false.
                EBenYuanComponent component = (EBenYuanComponent)i;
                if (component < EBenYuanComponent.EByc_Head || component >= EBenYuanComponent.EByc_MAX)
                {
                    return false;
                }

                if (!ownedComponents.Contains(component))
                {
                    ownedComponents2.Add(component);
                }
            }

            // When every component is already filled, nothing can be suggested, so the result is
            // false.
            if (ownedComponents2.Count == 0)
            {
                return false;
            }

            //背包物品
            for (int i = 0; i < ownedComponents2.Count; i++)
            {
                EBenYuanComponent component = ownedComponents2[i];
                // Returns true at the first bag unit whose component is still empty on the
                // character. A null bag entry or a missing row returns false, even if a later unit
                // would match.
                for (int j = 0; j < BagList.Count; j++)
                {
                    WELTATROBenYuanItemUnit xBenyuanData = BagList[j];
                    if (xBenyuanData == null)
                    {
                        return false;
                    }

                    Tab_BenYuanItemBase xBenyuanTable =
                        DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(xBenyuanData.Id);
                    if (xBenyuanTable == null)
                    {
                        return false;
                    }

                    if (xBenyuanTable.Component == (int)component)
                    {
                        return true;
                    }
                }
            }
        }
        catch (Exception e)
        {
            // Exceptions are logged and fall through to the false return instead of propagating.
            LogModule.ErrorLog($"{e}");
        }
        finally
        {
            MyListPool<EBenYuanComponent>.Recycle(ownedComponents);
            MyListPool<EBenYuanComponent>.Recycle(ownedComponents2);
        }
        return false;
    }
    /// <summary>
    /// 可进阶可强化的
    /// </summary>
    /// <returns></returns>
    public bool CheckStepUpRedPoint()
    {
        // True when any equipped unit passes IsItemMaxLevel, which requires max level and enough
        // step-up material; a null entry reached first stops the check with false.
        for (int i = 0; i < EquipList.Count; i++)
        {
            WELTATROBenYuanItemUnit beniyuanItem = EquipList[i];
            if (beniyuanItem == null)
            {
                return false;
            }

            if (IsItemMaxLevel(beniyuanItem))
            {
                return true;
            }
        }

        return false;
    }

    public bool CheckRedPoint()
    {
        // Equipment gaps are checked first, and the step-up check runs only when that one is
        // false.
        return CheckEquipRedPoint() || CheckStepUpRedPoint();
    }

    //是否可合成
    public bool CanCompoundBenYuan(int nId, bool bShowTips = false)
    {
        // nId keys Tab_ItemCompoundBase; a missing row returns false without a tip.
        Tab_ItemCompoundBase xCompoundTable = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(nId);
        if (xCompoundTable == null)
        {
            return false;
        }

        // Only types whose value divided by 100 is 8 pass, for example 801 and 899 but not 901;
        // others return false with no tip.
        if (xCompoundTable.Type / 100 != 8)
        {
            return false;
        }

        //合成等级达不到
        if (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level < xCompoundTable.LevelVisible)
        {
            if (bShowTips)
            {
                MessageTipManager.ShowTips(25113, Utils.GetLvlString(xCompoundTable.LevelVisible, true));
            }

            return false;
        }

        // All three requirement ids must be non-negative, so RequireIDList needs at least three
        // entries, and these rejections show no tip. Index 0 is then counted with
        // GetBenYuanItemCountById, so any bag or equipped unit that matches by the digit rule
        // counts toward RequireNumList[0].
        if (xCompoundTable.RequireIDList[0] < 0)
        {
            return false;
        }

        if (xCompoundTable.RequireIDList[1] < 0)
        {
            return false;
        }

        if (xCompoundTable.RequireIDList[2] < 0)
        {
            return false;
        }

        //本源法宝 不足
        if (GetBenYuanItemCountById(xCompoundTable.RequireIDList[0]) < xCompoundTable.RequireNumList[0])
        {
            if (bShowTips)
            {
                MessageTipManager.ShowTips(25114);
            }

            return false;
        }

        //材料不足
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(xCompoundTable.RequireIDList[1]) < xCompoundTable.RequireNumList[1])
        {
            if (bShowTips)
            {
                MessageTipManager.ShowTips(25114);
            }

            return false;
        }

        // Indices 1 and 2 are counted in the general backpack, and each of the three shortfalls
        // shows the same tip, 25114, when bShowTips is set.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(xCompoundTable.RequireIDList[2]) < xCompoundTable.RequireNumList[2])
        {
            if (bShowTips)
            {
                MessageTipManager.ShowTips(25114);
            }

            return false;
        }

        return true;
    }

    //是否显示战力箭头
    public bool CanShowCombatArrow(WELTATROBenYuanItemUnit vUnit)
    {
        // vUnit must not be null. The arrow shows when no equipped unit holds the same component;
        // otherwise it shows only for a strictly higher GetCombatPower, so equal power shows none.
        Tab_BenYuanItemBase xCurBenyuan = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(vUnit.Id);
        if (xCurBenyuan == null)
        {
            return false;
        }

        EBenYuanComponent xComponent = (EBenYuanComponent)xCurBenyuan.Component;
        if (xComponent < EBenYuanComponent.EByc_Head || xComponent >= EBenYuanComponent.EByc_MAX)
        {
            return false;
        }

        WELTATROBenYuanItemUnit xUnit = GetBenYuanItemInEquipByComponent(xComponent);
        if (xUnit == null)
        {
            return true;
        }

        int nEquipCombatPower = GetCombatPower(xUnit);
        int nBagCombatPower = GetCombatPower(vUnit);

        if (nBagCombatPower > nEquipCombatPower)
        {
            return true;
        }

        return false;
    }

    public bool FindItemByComponetInBag(EBenYuanComponent vComponent)
    {
        // Searches the bag only; a unit without a table row ends the search with false, even if a
        // later unit matches.
        if (vComponent < EBenYuanComponent.EByc_Head || vComponent >= EBenYuanComponent.EByc_MAX)
        {
            return false;
        }

        for (int i = 0; i < BagList.Count; i++)
        {
            WELTATROBenYuanItemUnit beniyuan = BagList[i];
            Tab_BenYuanItemBase xCurBenyuan = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(beniyuan.Id);
            if (xCurBenyuan == null)
            {
                return false;
            }

            if (xCurBenyuan.Component == (int)vComponent)
            {
                return true;
            }
        }

        return false;
    }

    //已经满级
    public bool IsItemMaxLevel(WELTATROBenYuanItemUnit vUnit)
    {
        // Returns true only when the unit is exactly at its template MaxLevel, its Step is not 12,
        // a level-up row exists with a non-negative ItemId, and the backpack holds at least
        // ItemCount of that item; every other case, including null input, returns false.
        if (vUnit  == null)
        {
            return false;
        }

        Tab_BenYuanItemBase beniyuanTemplate = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(vUnit.Id);
        if (beniyuanTemplate == null)
        {
            return false;
        }

        if (vUnit.Level == beniyuanTemplate.MaxLevel)
        {
            //最大阶
            if (beniyuanTemplate.Step == 12)
            {
                return false;
            }

            // Uses the unit's own Level, which equals MaxLevel here, so the key names the row for
            // stepping up from the top level.
            int nLevelUpID = GetLevelUpId(beniyuanTemplate.Component, beniyuanTemplate.Quality, beniyuanTemplate.Step, vUnit.Level);

            Tab_BenYuanItemLevelUp xLevelUpItem = DataInstance<Tab_BenYuanItemLevelUp>.Instance.GetDataById(nLevelUpID);
            if (xLevelUpItem == null)
            {
                return false;
            }

            int nStepItemId = xLevelUpItem.ItemId;
            int nStepItemCount = xLevelUpItem.ItemCount;

            if (nStepItemId < 0)
            {
                return false;
            }

            //材料足够
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nStepItemId) >= nStepItemCount)
            {
                return true;
            }

            return false;
        }

        return false;
    }

    //判断是否装备
    public bool IsEquiped(long lGuid)
    {
        // Guid scan of the equipped list only.
        for (int i = 0; i < m_EquipList.Count; i++)
        {
            if (m_EquipList[i].Guid == lGuid)
            {
                return true;
            }
        }

        return false;
    }

    public static string GetJieLvl2(int nJie)
    {
        // Formats nJie into client dictionary string 2003046 with no range check.
        return StrDictionary.GetClientDictionaryString(2003046, nJie);
    }

    public static string GetJieLvl3(int nJie)
    {
        // Step 1 uses the bare step name, 2 through 15 wrap the name in string 2003047, and
        // anything else, including 0 and negatives, returns the fixed string 2003048.
        switch (nJie)
        {
            case 1:
                return Utils.GetStepName(nJie, false);
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
                return StrDictionary.GetClientDictionaryString(2003047, Utils.GetStepName(nJie, false));
            default:
                return StrDictionary.GetClientDictionaryString(2003048);
        }
    }

    public static string GetTypeName(int type)
    {
        int nId = -1;
        // Types 1 to 3 have their own strings; every other value uses 2003052.
        switch (type)
        {
            case 1:
                nId = 2003049;
                break;
            case 2:
                nId = 2003050;
                break;
            case 3:
                nId = 2003051;
                break;
            default:
                nId = 2003052;
                break;
        }
        return StrDictionary.GetClientDictionaryString(nId);
    }

    public static string GetComponentName(int nComponent)
    {
        int nId = -1;
        // Components 1 to 7 map to strings; any other value leaves nId at -1 and yields an empty
        // string.
        switch (nComponent)
        {
            case 1:
                nId = 2003053;
                break;
            case 2:
                nId = 2003054;
                break;
            case 3:
                nId = 2003055;
                break;
            case 4:
                nId = 2003056;
                break;
            case 5:
                nId = 2003057;
                break;
            case 6:
                nId = 2003058;
                break;
            case 7:
                nId = 2003059;
                break;
        }
        if (nId != -1)
        {
            return StrDictionary.GetClientDictionaryString(nId);
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// 组件名
    /// </summary>
    /// <param name="nComponent"></param>
    /// <returns></returns>
    public static string GetComponentName1(int nComponent)
    {
        // Same mapping as GetComponentName, but the default branch sets 2003060, so values outside
        // 1 to 7 get that string instead of an empty one.
        int nId = -1;
        switch (nComponent)
        {
            case 1:
                nId = 2003053;
                break;
            case 2:
                nId = 2003054;
                break;
            case 3:
                nId = 2003055;
                break;
            case 4:
                nId = 2003056;
                break;
            case 5:
                nId = 2003057;
                break;
            case 6:
                nId = 2003058;
                break;
            case 7:
                nId = 2003059;
                break;
            default:
                nId = 2003060;
                break;
        }
        if (nId != -1)
        {
            return StrDictionary.GetClientDictionaryString(nId);
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Packs four fields into one decimal key: component in the millions, quality in the
    /// hundred-thousands, step in the thousands and level below that. Example: 3, 2, 5, 40 gives
    /// 3000000 + 200000 + 5000 + 40 = 3205040. The fields stay apart only while level &lt; 1000,
    /// step &lt; 100 and quality &lt; 10.
    /// </summary>
    public static int GetLevelUpId(int nComponent, int nQuality, int nJie, int nLevel)
    {
        return nComponent * 1000000 + nQuality * 100000 + nJie * 1000 + nLevel;
    }
    /// <summary>
    /// Resets only the current item id; the bag and equipped lists keep their contents.
    /// </summary>
    public void CleanUp()
    {
        m_CurrentItemId = -1;
    }
}
