/*
 * Keeps the client-side copy of a player's runes: ordinary equipped slots in EquipedRuneList, a
 * bag list, and two special slots held in separate fields. Init copies in a WELTATRORuneData
 * snapshot, and the equip, demount, level and jie methods then change these lists and units in
 * place. Slot indexes 0–7 address EquipedRuneList, and 8 and 9 address SpecialRune1 and
 * SpecialRune2. An empty ordinary slot is a unit with a negative Guid, not a null entry, while an
 * empty special slot is null. The Can... queries combine this state with Tab_ tables and the
 * player's money to decide on red-dot hints.
 */
using Garrevex;
using System;
using System.Collections.Generic;

/// <summary>
/// 符印数据（客户端，玩家数据）.
/// </summary>
public class RuneData
{
    /// <summary>
    /// ManagerClient通知背包数据变化接收
    /// </summary>
    public bool m_bSort = false;

    /// <summary>
    /// 装备中的符印列表
    /// </summary>
    public List<WELTATRORuneDataUnit> EquipedRuneList = new List<WELTATRORuneDataUnit>();

    /// <summary>
    /// 背包中的符印列表
    /// </summary>
    public List<WELTATRORuneDataUnit> RuneDataBag = new List<WELTATRORuneDataUnit>();

    /// <summary>
    /// 战力符印
    /// </summary>
    public WELTATRORuneDataUnit SpecialRune1 = new WELTATRORuneDataUnit();

    /// <summary>
    /// 战力符印
    /// </summary>
    public WELTATRORuneDataUnit SpecialRune2 = new WELTATRORuneDataUnit();

    /// <summary>
    /// 所有装备符印array
    /// </summary>
    private List<WELTATRORuneDataUnit> nAllEquipedRune = new List<WELTATRORuneDataUnit>();

    /// <summary>
    /// SpecialRune1 and SpecialRune2 start non-null from their initializers, but CleanUp runs after
    /// those initializers and sets them to null, so a new instance begins with both special slots
    /// empty.
    /// </summary>
    public RuneData()
    {
        CleanUp();
    }

    /// <summary>
    /// Rebuilds and returns the shared nAllEquipedRune list. It holds each non-null ordinary slot
    /// unit, including empty slots with a negative Guid, followed by each non-null special rune.
    /// For example, three slots with SpecialRune1 set and SpecialRune2 null give four entries.
    /// </summary>
    public List<WELTATRORuneDataUnit> GetAllEquipRune()
    {
        // The same list instance is returned on every call, so clearing it first stops entries
        // from piling up, and a caller that keeps the list sees it rebuilt on the next call.
        nAllEquipedRune.Clear();
        for (int i = 0; i < EquipedRuneList.Count; ++i)
        {
            if (EquipedRuneList[i] != null)
                nAllEquipedRune.Add(EquipedRuneList[i]);
        }
        if(SpecialRune1 != null)
            nAllEquipedRune.Add(SpecialRune1);
        if (SpecialRune2 != null)
            nAllEquipedRune.Add(SpecialRune2);
        return nAllEquipedRune;
    }

    /// <summary>
    /// 清空
    /// </summary>
    public void CleanUp()
    {
        // Both lists are emptied but kept as the same instances, so references handed out earlier
        // still point at this object's lists.
        EquipedRuneList.Clear();
        RuneDataBag.Clear();

        // Null, not a blank unit, marks an empty special slot; EquipSpecialRune, DemountSpecial
        // and CanShowRedPoint test for null.
        SpecialRune1 = null;
        SpecialRune2 = null;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="vData"></param>
    public void Init(WELTATRORuneData vData)
    {
        // Clearing first makes the snapshot replace the current contents instead of adding to
        // them.
        CleanUp();

        // The snapshot's lists must be non-null, since AddRange throws on a null collection.
        EquipedRuneList.AddRange(vData.EquipedRuneList);
        RuneDataBag.AddRange(vData.RuneBagList);
        // The special slots take the snapshot's values directly, so a null there leaves that slot
        // empty.
        SpecialRune1 = vData.SpecialRune1;
        SpecialRune2 = vData.SpecialRune2;
    }

    /// <summary>
    /// 获取背包内的符文通过guid
    /// </summary>
    /// <param name="lGuid"></param>
    /// <returns></returns>
    public WELTATRORuneDataUnit GetRuneUnitInBagByGuid(long lGuid)
    {
        WELTATRORuneDataUnit vUnit;
        // A linear scan returns the first bag unit whose Guid matches, or null when none does or
        // the bag is empty. Each entry is dereferenced, so the bag is expected to hold no null
        // entries.
        for (int i = 0; i < RuneDataBag.Count; ++i)
        {
            vUnit = RuneDataBag[i];
            if (vUnit.Guid == lGuid)
                return vUnit;
        }
        return null;
    }

    /// <summary>
    /// 判断装备中的符印位置是否锁住
    /// </summary>
    /// <returns></returns>
    public bool IsEquipedRuneLock(int nIndex)
    {
        // A slot counts as locked exactly when its index is outside the current slot count, so
        // AddRuneHole is what unlocks slots. For example, with 5 slots, indexes 0–4 are open and 5
        // or -1 are locked.
        if (nIndex < 0 || nIndex >= EquipedRuneList.Count)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 获取装备中某位置的符印
    /// </summary>
    /// <param name="nIndex"></param>
    /// <returns></returns>
    public WELTATRORuneDataUnit GetEquipedRuneUnitByIndex(int nIndex)
    {
        // An out-of-range index gives null, the same as an empty slot, so callers cannot tell the
        // two apart from the result.
        if (nIndex < 0 || nIndex >= EquipedRuneList.Count)
        {
            return null;
        }

        WELTATRORuneDataUnit vUnit = EquipedRuneList[nIndex];
        if (vUnit == null)
            return null;

        // A slot whose _Guid is negative is treated as empty and also reported as null.
        if (vUnit._Guid<0)
            return null;

        return vUnit;
    }

    /// <summary>
    /// 符文穿戴
    /// </summary>
    /// <param name="lGuid"></param>
    /// <param name="nIndex"></param>
    public void EquipRuneUnit(long lGuid, int nIndex)
    {
        // The rune must be in the bag and the target slot must exist and be non-null; otherwise
        // nothing changes and no error is raised.
        WELTATRORuneDataUnit vBagUnit = GetRuneUnitInBagByGuid(lGuid);
        if (vBagUnit == null)
            return;

        if (nIndex < 0 || nIndex >= EquipedRuneList.Count)
        {
            return ;
        }

        WELTATRORuneDataUnit vBodyUnit = EquipedRuneList[nIndex];
        if (vBodyUnit == null)
            return;

        // The slot's current values are saved before they are overwritten, so they can be moved
        // into the bag unit when the two runes swap.
        int nId = vBodyUnit.Id;
        int nLevel = vBodyUnit.Level;
        long nGuid = vBodyUnit.Guid;
        int nJie = vBodyUnit.Jie;

        // The slot object stays in the list and only receives the bag unit's field values; the bag
        // object is never placed in EquipedRuneList.
        vBodyUnit.Guid = vBagUnit.Guid;
        vBodyUnit.Id = vBagUnit.Id;
        vBodyUnit.Level = vBagUnit.Level;
        vBodyUnit.Jie = vBagUnit.Jie;

        //身上的符印置空，背包符印移除
        if (nGuid<=0)
            RuneDataBag.Remove(vBagUnit);
        else //直接交换
        {
            // In the swap case the bag unit object stays in the bag and takes the old slot values.
            // For example, slot Guid 7 and bag Guid 12 end up as slot 12 and bag 7.
            vBagUnit.Id = nId;
            vBagUnit.Level = nLevel;
            vBagUnit.Guid = nGuid;
            vBagUnit.Jie = nJie;
        }
    }
    /// <summary>
    /// 穿戴战力符印
    /// </summary>
    /// <param name="lGuid"></param>
    /// <param name="nType"></param>
    public void EquipSpecialRune(long lGuid, int nType)
    {
        WELTATRORuneDataUnit vBagUnit = GetRuneUnitInBagByGuid(lGuid);
        if (vBagUnit == null)
            return;

        // nType 1 fills SpecialRune1 and 2 fills SpecialRune2. Any other value, or an already
        // filled slot, returns without changing anything.
        if (nType == 1)
        {
            if (SpecialRune1 != null)
                return;
            // Unlike EquipRuneUnit, the bag object itself goes into the special slot and is then
            // removed from the bag below.
            SpecialRune1 = vBagUnit;
        }
        else if (nType == 2)
        {
            if (SpecialRune2 != null)
                return;
            SpecialRune2 = vBagUnit;
        }
        else
            return;

        // Removal compares references, not Guids, so only this exact object leaves the bag.
        for (int i = 0; i < RuneDataBag.Count; ++i)
        {
            if (RuneDataBag[i] == vBagUnit)
            {
                RuneDataBag.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// 战力符印卸载
    /// </summary>
    public void DemountSpecial(int nType)
    {
        WELTATRORuneDataUnit pRune = null;
        // Moves the special rune object back into the bag and empties its slot. An empty slot or
        // an nType other than 1 or 2 leaves everything unchanged.
        if (nType == 1)
        {
            if (SpecialRune1 == null)
                return;
            pRune = SpecialRune1;
            SpecialRune1 = null;
        }
        else if (nType == 2)
        {
            if (SpecialRune2 == null)
                return;
            pRune = SpecialRune2;
            SpecialRune2 = null;
        }
        else
            return;

        // The object is added at the end of the bag, so the bag order differs from before it was
        // equipped.
        RuneDataBag.Add(pRune);
    }
    /// <summary>
    /// 符文卸载
    /// </summary>
    public void DemountRune(int nIndex)
    {
        if (nIndex < 0 || nIndex >= EquipedRuneList.Count)
        {
            return;
        }

        WELTATRORuneDataUnit vUnit = EquipedRuneList[nIndex];
        // Empty slots, marked by a negative Guid, are skipped, so demounting the same slot twice
        // adds nothing to the bag.
        if (vUnit == null || vUnit.Guid < 0)
            return;

        // A new unit carries the rune into the bag because the slot object stays in
        // EquipedRuneList and is reset in place below.
        WELTATRORuneDataUnit vBodyUnit = new WELTATRORuneDataUnit();
        vBodyUnit.Guid = vUnit.Guid;
        vBodyUnit.Id = vUnit.Id;
        vBodyUnit.Level = vUnit.Level;
        vBodyUnit.Jie = vUnit.Jie;

        RuneDataBag.Add(vBodyUnit);

        // Resets the slot to the empty marker: Guid and Id become -1, Level 1 and Jie 0.
        EquipedRuneList[nIndex].Guid = -1;
        EquipedRuneList[nIndex].Id = -1;
        EquipedRuneList[nIndex].Level = 1;
        EquipedRuneList[nIndex].Jie = 0;

        // Listeners get the slot index only after the data already shows the slot as empty.
        CEventManager.Instance.FireEvent(EEventType.Event_RuneDemountRet, nIndex);
    }

    /// <summary>
    /// 是否全部解锁
    /// </summary>
    /// <returns></returns>
    public bool IsAllUnLock()
    {
        // All slots count as unlocked once there are at least 8, the same cap that AddRuneHole
        // enforces.
        if(EquipedRuneList.Count >= 8)
            return true;
        return false;
    }
    /// <summary>
    /// 增加符孔
    /// </summary>
    public void AddRuneHole()
    {
        // At most 8 ordinary slots are created, matching indexes 0–7 elsewhere; further calls do
        // nothing.
        if(EquipedRuneList.Count >= 8)
            return;
        
        // The new slot starts empty. Its Guid of -1 makes DemountRune and CanShowRedPoint treat it
        // as vacant, and Jie keeps its default.
        WELTATRORuneDataUnit vUnit=new WELTATRORuneDataUnit();
        vUnit.Guid=-1;
        vUnit.Id=-1;
        vUnit.Level=-1;

        EquipedRuneList.Add(vUnit);
    }

    /// <summary>
    /// 符文升阶
    /// </summary>
    /// <param name="list"></param>
    public void RemoveRuneUnit(List<long> list)
    {
        // Each listed Guid removes at most one bag unit. Guids that are not in the bag are
        // ignored, and a Guid listed twice removes a second matching unit if one exists.
        for (int i = 0; i < list.Count; ++i)
        {
            RemoveRuneUnitInBagByGuid(list[i]);
        }
    }

    /// <summary>
    /// 符文升阶
    /// </summary>
    /// <param name="lGuid"></param>
    public void RemoveRuneUnitInBagByGuid(long lGuid)
    {
        for (int i = 0; i < RuneDataBag.Count; ++i)
        {
            // The break limits each call to the first matching unit.
            if (RuneDataBag[i].Guid == lGuid)
            {
                RuneDataBag.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// 升级
    /// </summary>
            /// <param name="nLevel"></param>
    public void SetRuneUnitLevel(int nIndex, int nLevel)
    {
        WELTATRORuneDataUnit vUnit = null;
        // Index 8 selects SpecialRune1 and 9 selects SpecialRune2. Indexes 0–7 go through
        // GetEquipedRuneUnitByIndex, so empty or out-of-range slots are skipped. Indexes above 9
        // match nothing and leave every level unchanged.
        if (nIndex > 7)
        {
            if (nIndex == 8)
            {
                vUnit = SpecialRune1;
            }
            else if (nIndex == 9)
            {
                vUnit = SpecialRune2;
            }
        }
        else
        {
            vUnit = GetEquipedRuneUnitByIndex(nIndex);
        }

        if (vUnit!=null)
            vUnit.Level = nLevel;
    }

    /// <summary>
    /// 符文升阶
    /// </summary>
            /// <param name="nJie"></param>
    public void SetRuneUnitJie(int nIndex, int nJie)
    {
        // Uses the same index mapping as SetRuneUnitLevel and applies it to Jie.
        WELTATRORuneDataUnit vUnit = null;
        if (nIndex>7)
        {
            if (nIndex == 8)
            {
                vUnit = SpecialRune1;
            }else if (nIndex == 9)
            {
                vUnit = SpecialRune2;
            }
        } else
        {
            vUnit = GetEquipedRuneUnitByIndex(nIndex);
        }
        
        if (vUnit!=null)
            vUnit.Jie = nJie;
    }

    /// <summary>
    /// 符文属性是否已经装备(返回true表示相同属性表示以及装备，返回false表示未装备)
    /// </summary>
    /// <param name="nId"></param>
    /// <param name="nExcept"></param>
    /// <returns></returns>
    public bool EquipedRuneContainAttr(int nId, int nExcept)
    {
        // Returns true when any filled slot other than nExcept shares a non-negative attribute ID
        // with rune nId. For example, candidate attributes [3, -1] and slot 2 attributes [5, 3]
        // give true unless nExcept is 2. An nExcept of -1 checks every slot, and an unknown nId
        // gives false.
        Tab_RuneAttr vRuneAttr = DataInstance<Tab_RuneAttr>.Instance.GetDataById(nId);
        if (vRuneAttr == null)
            return false;

        for (int i = 0; i < EquipedRuneList.Count; ++i)
        {
            if (i == nExcept)
                continue;

            // Going through GetEquipedRuneUnitByIndex means empty slots are skipped instead of
            // compared.
            WELTATRORuneDataUnit vUnit = GetEquipedRuneUnitByIndex(i);
            if (vUnit == null)
                continue;

            Tab_RuneAttr vCompareAttr = DataInstance<Tab_RuneAttr>.Instance.GetDataById(vUnit.Id);
            if (vCompareAttr == null)
                continue;

            for (int j = 0; j < vCompareAttr.AttrIDList.Count; ++j)
            {
                // Negative entries are skipped on both sides, so they never count as a match.
                if (vCompareAttr.AttrIDList[j] < 0)
                    continue;
                for (int k = 0; k < vRuneAttr.AttrIDList.Count; ++k)
                {
                    if (vRuneAttr.AttrIDList[k] < 0)
                        continue;
                    if (vRuneAttr.AttrIDList[k] == vCompareAttr.AttrIDList[j])
                        return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 是否能升级
    /// </summary>
    /// <returns></returns>
    public bool CanLevelUp(int nIndex)
    {
        // Uses the same index mapping as SetRuneUnitLevel: 8 and 9 for the special slots, 0–7 for
        // ordinary ones.
        WELTATRORuneDataUnit vUnit = null;
        if(nIndex > 7)
        {
            if(nIndex == 8)
            {
                vUnit = SpecialRune1;
            }
            else if(nIndex == 9)
            {
                vUnit = SpecialRune2;
            }
        } else
        {
            vUnit = GetEquipedRuneUnitByIndex(nIndex);
        }
        if (vUnit == null)
            return false;

        Tab_RuneAttr vRuneAttr = DataInstance<Tab_RuneAttr>.Instance.GetDataById(vUnit.Id);
        if (vRuneAttr == null)
            return false;

        // The cost row is chosen by the current level and the column by LevelupType - 1. For
        // example, LevelupType 2 at level 4 reads QualityList[1] of row 4.
        Tab_RuneLevelExp vRuneExp = DataInstance<Tab_RuneLevelExp>.Instance.GetDataById(vUnit.Level);
        if (vRuneExp == null)
            return false;

        int nType = vRuneAttr.LevelupType - 1;
        // A LevelupType of 0 or below, or one beyond the row's columns, means the rune cannot
        // level up.
        if(nType<0 || nType >= vRuneExp.QualityList.Count)
            return false;

        PlayerData.MONEY vMoney = GameManager.gameManager.PlayerDataPool.Money;
        // Levelling is possible when the player's rune exp currency covers the cost of this one
        // step.
        if (vMoney.GetMoney_RuneExp() >= vRuneExp.QualityList[nType])
            return true;
        return false;
    }
    /// <summary>
    /// 是否能进阶
    /// </summary>
    /// <param name="nIndex"></param>
    /// <returns></returns>
    public bool CanJieUp(int nIndex)
    {
        // Uses the same index mapping as CanLevelUp.
        WELTATRORuneDataUnit vUnit = null;
        if (nIndex > 7)
        {
            if (nIndex == 8)
            {
                vUnit = SpecialRune1;
            }
            else if (nIndex == 9)
            {
                vUnit = SpecialRune2;
            }
        }
        else
        {
            vUnit = GetEquipedRuneUnitByIndex(nIndex);
        }

        if (vUnit == null)
            return false;

        //进阶规则，需要是紫色以上的符文可以进阶
        Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vUnit.Id);
        if (vItem == null)
            return false;

        if (vItem.Quality < 4)
            return false;

        if (DataInstance<Tab_RuneAttr>.Instance.GetDataById(vUnit.Id) == null)
            return false;

        // The requirement row is chosen by the current Jie. Advancing needs at least ItemNum bag
        // runes with the same Id and Jie 0.
        Tab_RuneJieExp vJieExp = DataInstance<Tab_RuneJieExp>.Instance.GetDataById(vUnit.Jie);
        if (vJieExp == null)
            return false;

        //判断符文数量
        if (GetJieUpRuneListByBag(vUnit.Id) < vJieExp.ItemNum)
            return false;

        return true;
    }

    /// <summary>
    /// 获取背包中同类符文等级最高的符文
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public WELTATRORuneDataUnit GetHighestLevelRuneUnit(int nId)
    {
        WELTATRORuneDataUnit vUnit = null;
        WELTATRORuneDataUnit vTempUnit;
        // Returns the bag rune with this Id and the highest Level, or null if none exists. On a
        // tie the first one found stays, because only a strictly higher level replaces it.
        for (int i = 0; i < RuneDataBag.Count; ++i)
        {
            vTempUnit = RuneDataBag[i];
            if (vTempUnit.Id == nId)
            {
                if (vUnit == null || vUnit.Level < vTempUnit.Level)
                    vUnit = vTempUnit;
            }
        }
        return vUnit;
    }

    /// <summary>
    /// 背包中某符文个数
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public int GetRuneCountById(int nId)
    {
        int nCount = 0;
        // Counts every bag unit with this Id, whatever its level or Jie.
        for(int i=0;i< RuneDataBag.Count; ++i)
        {
            if (RuneDataBag[i].Id == nId)
                nCount++;
        }
        return nCount;
    }

    /// <summary>
    /// 符文分解获得的经验
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public int GetRuneDecomposeSpar(int nId)
    {
        int nSpar = 0;
        Tab_RuneAttr vRune = DataInstance<Tab_RuneAttr>.Instance.GetDataById(nId);
        // A rune needs both a RuneAttr row and a CommonItem row; if either is missing the result
        // is 0.
        if (vRune == null)
            return 0;

        Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(nId);
        if (vItem == null)
            return 0;

        Tab_ItemCompoundBase vBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(nId);
        // A compound-base row for this Id takes priority, and its CostValue becomes the whole
        // result.
        if (vBase != null)
        {
            nSpar += vBase.CostValue;
        }
        else
        {
            // Without a compound-base row, any negative attribute ID makes the result 0. Otherwise
            // the value comes from the client config row chosen by item quality 3, 4 or 5, and any
            // other quality gives 0.
            for (int i = 0; i < vRune.AttrIDList.Count; ++i)
            {
                if (vRune.AttrIDList[i] < 0)
                    return 0;
            }

            if (vItem.Quality == 3)
            {
                nSpar += DataInstance<Tab_ClientConfig>.Instance.GetDataById(29).Param;
            }
            else if (vItem.Quality == 4)
            {
                nSpar += DataInstance<Tab_ClientConfig>.Instance.GetDataById(30).Param;
            }
            else if (vItem.Quality == 5)
            {
                nSpar += DataInstance<Tab_ClientConfig>.Instance.GetDataById(31).Param;
            }
        }

        return nSpar;
    }

    /// <summary>
    /// 获取符文精华总经验（玩家槽中）
    /// </summary>
    /// <param name="lGuid"></param>
    /// <returns></returns>
    public int GetRuneExp(long lGuid)
    {
        // Only the bag is searched, so the Guid of an equipped rune gives 0.
        WELTATRORuneDataUnit vUnit = GetRuneUnitInBagByGuid(lGuid);
        if (vUnit == null)
            return 0;
        return GetRuneExp(vUnit);
    }

    /// <summary>
    /// 获取符文精华总经验（符文身上）
    /// </summary>
    /// <param name="vUnit"></param>
    /// <returns></returns>
    public int GetRuneExp(WELTATRORuneDataUnit vUnit)
    {
        Tab_RuneAttr vAttr = DataInstance<Tab_RuneAttr>.Instance.GetDataById(vUnit.Id);
        if (vAttr == null)
            return 0;

        // The total is the experience spent on levelling plus the base Exp from the rune's
        // attribute row.
        return GetRuneComposeExp(vUnit) + vAttr.Exp;
    }

    /// <summary>
    /// 符文升级累计经验（不包括基础精华）
    /// </summary>
    /// <param name="vUnit"></param>
    /// <returns></returns>
    public int GetRuneComposeExp(WELTATRORuneDataUnit vUnit)
    {
        if (vUnit == null)
            return 0;

        Tab_RuneAttr vAttr = DataInstance<Tab_RuneAttr>.Instance.GetDataById(vUnit.Id);
        if (vAttr == null)
            return 0;

        int nExp = 0;
        // Adds the costs of levels 1 through Level-1, which is the experience spent to reach the
        // current level. For example, Level 3 with LevelupType 1 adds QualityList[0] of rows 1 and
        // 2. A level with no table row is skipped, an invalid column stops the sum, and Level 1 or
        // below gives 0.
        for (int i = 1; i < vUnit.Level; ++i)
        {
            Tab_RuneLevelExp vExp = DataInstance<Tab_RuneLevelExp>.Instance.GetDataById(i);
            if (vExp != null)
            {
                int nType = vAttr.LevelupType - 1;
                if (nType < 0 || nType >= vExp.QualityList.Count)
                    break;
                nExp += vExp.QualityList[nType];
            }
        }
        return nExp;
    }

    /// <summary>
    /// 是否可以显示红点
    /// </summary>
    /// <returns></returns>
    public bool CanShowRedPoint()
    {
        for (int i = 0; i < EquipedRuneList.Count; ++i)
        {
            // Entries are dereferenced directly, so EquipedRuneList is expected to hold no nulls.
            // An empty slot shows a hint if some bag rune fits it; a filled slot shows one if it
            // can level up or advance.
            if (EquipedRuneList[i].Guid < 0)
            {
                if (CanEquip(i))
                    return true;
            }
            else
            {
                if (CanLevelUp(i))
                    return true;

                if (CanJieUp(i))
                    return true;
            }
        }

        // A filled special slot shows a hint when it can advance or level up.
        if (SpecialRune1 != null)
        {
            if (CanJieUp(8))
                return true;
            if (CanLevelUp(8))
                return true;
        }
        else
        {
            // An empty first special slot shows a hint as soon as the bag holds any rune whose
            // RuneType is 1. The second special slot below does the same for RuneType 2. No other
            // condition is checked.
            Tab_RuneAttr vRuneAttr = null;
            for (int i = 0; i < RuneDataBag.Count; i++)
            {
                vRuneAttr = DataInstance<Tab_RuneAttr>.Instance.GetDataById(RuneDataBag[i].Id);
                if (vRuneAttr != null && vRuneAttr.RuneType == 1)
                    return true;
            }
        }

        if (SpecialRune2 != null)
        {
            if (CanJieUp(9))
                return true;
            if (CanLevelUp(9))
                return true;
        }
        else
        {
            Tab_RuneAttr vRuneAttr = null;
            for (int i = 0; i < RuneDataBag.Count; i++)
            {
                vRuneAttr = DataInstance<Tab_RuneAttr>.Instance.GetDataById(RuneDataBag[i].Id);
                if (vRuneAttr != null && vRuneAttr.RuneType == 2)
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 对应槽中是否可以穿戴
    /// </summary>
    /// <param name="nPos"></param>
    /// <returns></returns>
    public bool CanEquip(int nPos)
    {
        //判断是否有空闲的槽
        if (GetEquipedRuneUnitByIndex(nPos) != null)
            return false;

        //符文背包中是否可以穿戴
        for (int i = 0; i < RuneDataBag.Count; ++i)
        {
            // The -1 except index lets every slot take part in the attribute clash check. The
            // empty target slot adds nothing to it, because empty slots are skipped there.
            if (CanEquip(RuneDataBag[i], nPos, -1))
                return true;
        }
        return false;
    }
    /// <summary>
    /// 符文背包中的某符文是否可以穿戴
    /// </summary>
    /// <param name="lGuid"></param>
    /// <param name="nPos"></param>
    /// <returns></returns>
    public bool CanEquip(long lGuid, int nPos)
    {
        if (nPos<0 || nPos >= EquipedRuneList.Count)
        {
            return false;
        }

        // Only bag runes qualify. Unlike the overload that takes a unit, this one does not check
        // RuneType.
        WELTATRORuneDataUnit vUnit = GetRuneUnitInBagByGuid(lGuid);
        if (vUnit == null)
            return false;

        Tab_RuneAttr vRuneAttr = DataInstance<Tab_RuneAttr>.Instance.GetDataById(vUnit.Id);
        // A missing vRuneAttr means the rune cannot be equipped. This overload excludes the target slot from the
        // attribute clash, so replacing the same slot is allowed.
        if (vRuneAttr == null || vRuneAttr.LevelupType < 0)
            return false;

        if (EquipedRuneContainAttr(vUnit.Id, nPos))
            return false;

        return true;
    }

    /// <summary>
    /// Used when scanning the bag. It rejects out-of-range slots, null units, runes with no
    /// attribute row, a RuneType other than 0, a negative LevelupType, and attribute clashes with
    /// any slot except the index nExceptId.
    /// </summary>
    public bool CanEquip(WELTATRORuneDataUnit vUnit, int nPos, int nExceptId)
    {
        if (nPos < 0 || nPos >= EquipedRuneList.Count)
        {
            return false;
        }

        if (vUnit == null)
            return false;

        Tab_RuneAttr vRuneAttr = DataInstance<Tab_RuneAttr>.Instance.GetDataById(vUnit.Id);
        if (vRuneAttr == null)
            return false;

        if (vRuneAttr.RuneType != 0)
            return false;

        if (vRuneAttr.LevelupType < 0)
            return false;

        if (EquipedRuneContainAttr(vUnit.Id, nExceptId))
            return false;

        return true;
    }

    /// <summary>
    /// 根据经验值获取等级
    /// </summary>
    /// <param name="nId"></param>
    /// <param name="nExp"></param>
    /// <returns></returns>
    public int GetRuneLevelByExp(int nId, int nExp)
    {
        int nLevel = 1;
        Tab_RuneAttr vRuneAttr = DataInstance<Tab_RuneAttr>.Instance.GetDataById(nId);
        if (vRuneAttr == null)
            return nLevel;

        int nType = vRuneAttr.LevelupType - 1;

        Tab_RuneLevelExp vRuneExp = null;
        int nIndex = nLevel;
        // Starting at level 1, pays the current level's cost out of nExp and moves up one level.
        // It stops when the rest is too small, a row is missing or the column is invalid. For
        // example, costs 10, 20 and 40 with nExp 35 pay 10 and then 20, and the loop ends at level
        // 3 with 5 left over.
        do
        {
            vRuneExp = DataInstance<Tab_RuneLevelExp>.Instance.GetDataById(nIndex);
            if (vRuneExp == null)
                break;

            if (nType < 0 || nType >= vRuneExp.QualityList.Count)
                break;

            if (nExp >= vRuneExp.QualityList[nType])
            {
                nExp -= vRuneExp.QualityList[nType];
                nLevel += 1;
                nIndex += 1;
            }
            else
                break;
        } while (true);
        return nLevel;
    }

    /// <summary>
    /// 符文比较
    /// 如果插入的插入的符文优于被比较符文则返回-1，否则返回1
    /// </summary>
    /// <param name="vInsert"></param>
    /// <param name="vUnit"></param>
    /// <returns></returns>
    public int CampareRune(WELTATRORuneDataUnit vInsert, WELTATRORuneDataUnit vUnit)
    {
        // A missing table row for either rune returns 1, so an unknown rune never ranks ahead.
        Tab_CommonItem vInsertItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vInsert.Id);
        if (vInsertItem == null)
            return 1;
        Tab_RuneAttr vInsertRune = DataInstance<Tab_RuneAttr>.Instance.GetDataById(vInsert.Id);
        if (vInsertRune == null)
            return 1;

        Tab_CommonItem vUnitItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vUnit.Id);
        if (vUnitItem == null)
            return 1;
        Tab_RuneAttr vUnitRune = DataInstance<Tab_RuneAttr>.Instance.GetDataById(vUnit.Id);
        if (vUnitRune == null)
            return 1;

        //判断符文类型,没有额外属性的类排后面
        if (vInsertRune.LevelupType >= 0 && vUnitRune.LevelupType < 0)
            return -1;
        if (vInsertRune.LevelupType < 0 && vUnitRune.LevelupType >= 0)
            return 1;

        //品质
        if (vInsertItem.Quality > vUnitItem.Quality)
            return -1;
        if (vInsertItem.Quality < vUnitItem.Quality)
            return 1;

        //符文ID
        if (vInsertItem.Id > vUnitItem.Id)
            return -1;
        if (vInsertItem.Id < vUnitItem.Id)
            return 1;

        //符文阶级
        if (vInsert.Jie > vUnit.Jie)
            return -1;
        if (vInsert.Jie < vUnit.Jie)
            return 1;

        //符文等级
        if (vInsert.Level > vUnit.Level)
            return -1;
        // A full tie also returns 1, so the result is only ever -1 or 1.
        return 1;
    }

    /// <summary>
    /// The special slots are checked first and give 8 and 9, matching the index scheme of
    /// SetRuneUnitLevel; -1 means the rune is not equipped. A Guid of -1 matches the first empty
    /// ordinary slot, because empty slots carry that Guid.
    /// </summary>
    public int GetIndexBylGuid(long lGuid)
    {
        if (SpecialRune1 != null && lGuid == SpecialRune1.Guid)
        {
            return 8;
        }

        if (SpecialRune2 != null && lGuid == SpecialRune2.Guid)
        {
            return 9;
        }

        for (int i = 0; i < EquipedRuneList.Count; ++i)
        {
            if (EquipedRuneList[i].Guid == lGuid)
                return i;
        }
        return -1;
    }

    /// <summary>
    /// 通Guid获取装备槽里的符文数据。
    /// </summary>
    /// <param name="lGuid"></param>
    /// <returns></returns>
    public WELTATRORuneDataUnit GetRuneUnitInEquipedRuneList(long lGuid)
    {
        // Negative Guids are rejected at once, so the -1 marker never matches a vacant slot.
        if (lGuid<0)
        {
            return null;
        }

        if(SpecialRune1 != null && lGuid == SpecialRune1.Guid)
        {
            return SpecialRune1;
        }

        if (SpecialRune2 != null && lGuid == SpecialRune2.Guid)
        {
            return SpecialRune2;
        }

        for (int i = 0; i < EquipedRuneList.Count; ++i)
        {
            if (EquipedRuneList[i].Guid == lGuid)
                return EquipedRuneList[i];
        }
        return null;
    }

    /// <summary>
    /// 获取符文进阶个数（ID相同且未进阶的符文）
    /// </summary>
    /// <param name="nId"></param>
    public int GetJieUpRuneListByBag(int nId)
    {
        int nCount = 0;
        WELTATRORuneDataUnit vRuneUnit = null;
        for (int i = 0; i < RuneDataBag.Count; ++i)
        {
            vRuneUnit = RuneDataBag[i];
            // Only bag runes with the same Id and Jie 0 count; runes that have already advanced
            // are not counted.
            if (vRuneUnit.Id == nId && vRuneUnit.Jie == 0)
                nCount++;
        }
        return nCount;
    }
}
