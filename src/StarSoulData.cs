using System.Collections.Generic;
using Garrevex;

/// <summary>
/// The player's star souls (星魂) and soul generals (魂将): the overall star soul level and
/// experience, the owned star soul units with their levels (StarSoulList; a unit not owned reads
/// level -1), the unit shown on the player (SelectId), the general units, the battle slots (上阵)
/// with the general in each, the bonds (羁绊) with their level, the soul gathering (聚魂) counts and
/// results, the treasure hunt (寻宝) free count, last free time and value, and the star-sky skills
/// (星空) read from the player's own skills. The login data fills it (InitStarSoulData); the HunJiang
/// and StarSoul answers update parts of it.
/// </summary>
public class StarSoulData
{
    // Tab_StarSoulUnitLevel rows are keyed as unit id * 100 + level.
    private const int UnitLevelKeyBase = 100;
    // Tab_HunJiangJiBanLevelUp rows are keyed as bond id * 100 + level.
    private const int YokeLevelKeyBase = 100;
    // Unlock type 3 units open by their own condition, not by an item.
    private const int UnLockTypeNoItem = 3;
    private const int NotOwnedLevel = -1;

    public int Level;
    public long Exp;
    public int SelectId;
    public List<WELTATROStarSoulDataUnit> StarSoulList = new List<WELTATROStarSoulDataUnit>();
    private List<WELTATROStarSoulDataUnit> m_HunJiangList = new List<WELTATROStarSoulDataUnit>();
    private List<WELTATROHunJiangShangZhenUnit> m_ShangZhenList = new List<WELTATROHunJiangShangZhenUnit>();
    private List<WELTATROHunJiangJiBanUnit> m_YokeList = new List<WELTATROHunJiangJiBanUnit>();

    // 寻宝.
    public int FreeCount;
    public long LastFreeTime;
    public int XunBaoValue;

    // 聚魂: free and paid gatherings left today, and the items of the last gathering.
    public int JuHunFreeCount;
    public int JuHunLeftCount;
    public List<int> LastJuHunItemIdList = new List<int>();
    public List<int> LastJuHunItemCountList = new List<int>();

    // 熔炼: the item ids of the last smelting; the level-up screen refreshes its red points once.
    public List<int> RongLianItemIdList = new List<int>();
    public bool UpdateRongLianData;

    public void InitStarSoulData(int level, long exp, List<WELTATROStarSoulDataUnit> starSoulList, WELTATROStarSoulAndHunJiangData hunJiangData)
    {
        Level = level;
        Exp = exp;
        StarSoulList = starSoulList ?? new List<WELTATROStarSoulDataUnit>();
        if (hunJiangData == null)
        {
            return;
        }
        m_HunJiangList = hunJiangData.StarSoulData ?? new List<WELTATROStarSoulDataUnit>();
        m_ShangZhenList = hunJiangData.HunJiangShangZhenList ?? new List<WELTATROHunJiangShangZhenUnit>();
        m_YokeList = hunJiangData.HunJiangJiBanList ?? new List<WELTATROHunJiangJiBanUnit>();
        XunBaoValue = hunJiangData.HunJiangXunBaoValue;
        FreeCount = hunJiangData.HunJiangXunBaoFreeCount;
        LastFreeTime = hunJiangData.HunJiangXunBaoLastFreeTime;
        JuHunFreeCount = hunJiangData.HunJiangJuHunFreeCount;
        JuHunLeftCount = hunJiangData.HunJiangJuHunLeftCount;
    }

    // ---- overall level ----

    public void SetLevelAnExp(int level, long exp)
    {
        Level = level;
        Exp = exp;
    }

    /// <summary>The overall level has a next level and its experience is reached.</summary>
    public bool CanLevelUp()
    {
        Tab_StarSoulLevel cur = DataInstance<Tab_StarSoulLevel>.Instance.GetDataById(Level);
        Tab_StarSoulLevel next = DataInstance<Tab_StarSoulLevel>.Instance.GetDataById(Level + 1);
        return cur != null && next != null && cur.Exp > 0 && Exp >= cur.Exp;
    }

    // ---- star soul units ----

    public int GetStarSoulLevel(int id)
    {
        WELTATROStarSoulDataUnit unit = FindUnit(StarSoulList, id);
        return unit != null ? unit.Level : NotOwnedLevel;
    }

    public void SetStarSoulLevel(int id, int level)
    {
        WELTATROStarSoulDataUnit unit = FindUnit(StarSoulList, id);
        if (unit == null)
        {
            unit = new WELTATROStarSoulDataUnit();
            unit.Id = id;
            StarSoulList.Add(unit);
        }
        unit.Level = level;
    }

    /// <summary>An owned unit has a next level and the player holds its cost (a currency).</summary>
    public bool CanStarSoulUnitLevelUp(int id)
    {
        int level = GetStarSoulLevel(id);
        if (level <= 0)
        {
            return false;
        }
        Tab_StarSoulUnitLevel cur = DataInstance<Tab_StarSoulUnitLevel>.Instance.GetDataById(id * UnitLevelKeyBase + level);
        Tab_StarSoulUnitLevel next = DataInstance<Tab_StarSoulUnitLevel>.Instance.GetDataById(id * UnitLevelKeyBase + level + 1);
        if (cur == null || next == null)
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(cur.CostItemId) >= cur.CostItemCount;
    }

    /// <summary>A unit not owned yet whose unlock item (UnLockParamList: item id, count) is held.</summary>
    public bool CanStarSoulUnLock(int id)
    {
        if (GetStarSoulLevel(id) >= 0)
        {
            return false;
        }
        Tab_StarSoulUnitBase tabUnit = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(id);
        if (tabUnit == null || tabUnit.UnLockType == UnLockTypeNoItem || tabUnit.UnLockParamList == null || tabUnit.UnLockParamList.Count < 2)
        {
            return false;
        }
        int itemId = tabUnit.UnLockParamList[0];
        if (itemId <= 0)
        {
            return false;
        }
        return GetBagItemCount(itemId) >= tabUnit.UnLockParamList[1];
    }

    /// <summary>The unit can be shown on the player: owned at its model level, and not shown already.</summary>
    public bool CanChangeModel(int id)
    {
        Tab_StarSoulUnitBase tabUnit = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(id);
        if (tabUnit == null || id == SelectId)
        {
            return false;
        }
        int level = GetStarSoulLevel(id);
        return level > 0 && level >= tabUnit.UnLockModel;
    }

    /// <summary>An item of a decomposable unit that is at its top level (so the item has no use left).</summary>
    public bool CanItemDecomposeByStarSoul(int itemId)
    {
        List<Tab_StarSoulUnitBase> rows = DataInstance<Tab_StarSoulUnitBase>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            Tab_StarSoulUnitBase row = rows[i];
            if (!row.CanDecompose || row.ItemIdList == null || !row.ItemIdList.Contains(itemId))
            {
                continue;
            }
            if (GetStarSoulLevel(row.ID) >= row.MaxLevel)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>The unit whose skills (or extra skills) hold the skill; -1 when none does.</summary>
    public int GetStarSoulIdBySkillId(int skillId)
    {
        List<Tab_StarSoulUnitBase> rows = DataInstance<Tab_StarSoulUnitBase>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            if ((rows[i].SkillList != null && rows[i].SkillList.Contains(skillId))
                || (rows[i].ExtSkillList != null && rows[i].ExtSkillList.Contains(skillId)))
            {
                return rows[i].ID;
            }
        }
        return -1;
    }

    // ---- generals, battle slots and bonds ----

    public WELTATROStarSoulDataUnit GetHunJiangUnit(int id)
    {
        return FindUnit(m_HunJiangList, id);
    }

    public WELTATROHunJiangShangZhenUnit GetShangZhenUnit(int index)
    {
        for (int i = 0; i < m_ShangZhenList.Count; i++)
        {
            if (m_ShangZhenList[i].Index == index)
            {
                return m_ShangZhenList[i];
            }
        }
        return null;
    }

    /// <summary>A battle slot opened (or closed).</summary>
    public void AddShangZhenUnitData(int index, bool isActive)
    {
        GetOrAddShangZhenUnit(index).IsActive = isActive;
    }

    /// <summary>The general in a battle slot changed.</summary>
    public void AddShangZhenUnitData(int index, int hunJiangId)
    {
        GetOrAddShangZhenUnit(index).HunJiangId = hunJiangId;
    }

    /// <summary>The battle slot holding the general; -1 when it is not on the battle team.</summary>
    public int IsHunJiangOnBattle(int hunJiangId)
    {
        if (hunJiangId <= 0)
        {
            return -1;
        }
        for (int i = 0; i < m_ShangZhenList.Count; i++)
        {
            if (m_ShangZhenList[i].HunJiangId == hunJiangId)
            {
                return m_ShangZhenList[i].Index;
            }
        }
        return -1;
    }

    public WELTATROHunJiangJiBanUnit GetYokeUnit(int id)
    {
        for (int i = 0; i < m_YokeList.Count; i++)
        {
            if (m_YokeList[i].Id == id)
            {
                return m_YokeList[i];
            }
        }
        return null;
    }

    public void AddYokeData(List<WELTATROHunJiangJiBanUnit> yokeList)
    {
        if (yokeList == null)
        {
            return;
        }
        for (int i = 0; i < yokeList.Count; i++)
        {
            if (yokeList[i] == null)
            {
                continue;
            }
            WELTATROHunJiangJiBanUnit old = GetYokeUnit(yokeList[i].Id);
            if (old != null)
            {
                m_YokeList.Remove(old);
            }
            m_YokeList.Add(yokeList[i]);
        }
    }

    public void AddYokeData(int id, int level)
    {
        GetOrAddYokeUnit(id).Level = level;
    }

    /// <summary>Whether every general of the bond is on the battle team (满阶).</summary>
    public void AddYokeData(int id, bool isAllIn)
    {
        GetOrAddYokeUnit(id).IsAllIn = isAllIn;
    }

    /// <summary>Bond order within a group: higher bond level, then higher quality, then lower id.</summary>
    public int CompareYokeUnit(Tab_HunJiangJiBanBase x, Tab_HunJiangJiBanBase y)
    {
        WELTATROHunJiangJiBanUnit xUnit = GetYokeUnit(x.ID);
        WELTATROHunJiangJiBanUnit yUnit = GetYokeUnit(y.ID);
        int xLevel = xUnit != null ? xUnit.Level : 0;
        int yLevel = yUnit != null ? yUnit.Level : 0;
        if (xLevel != yLevel)
        {
            return yLevel.CompareTo(xLevel);
        }
        if (x.Quality != y.Quality)
        {
            return y.Quality.CompareTo(x.Quality);
        }
        return x.ID.CompareTo(y.ID);
    }

    // ---- gathering, smelting ----

    public void AddSoulCount(int count, bool isFree)
    {
        if (isFree)
        {
            JuHunFreeCount = count;
        }
        else
        {
            JuHunLeftCount = count;
        }
    }

    public void AddSoulItem(List<int> itemIdList, List<int> itemCountList)
    {
        LastJuHunItemIdList = itemIdList ?? new List<int>();
        LastJuHunItemCountList = itemCountList ?? new List<int>();
    }

    public void AddHunJiangRongLianData(List<int> itemIdList)
    {
        RongLianItemIdList = itemIdList ?? new List<int>();
        UpdateRongLianData = true;
    }

    // ---- star-sky skills ----

    /// <summary>The level of one of the player's own skills (by skill id); 0 when not learned.</summary>
    public int GetSkillLevel(int skillId)
    {
        return GameManager.gameManager.PlayerDataPool.GetSkillLevel(skillId);
    }

    /// <summary>
    /// The star-sky skill (a star soul skill of Tab_SkillEx) on the skill skin: the one the player
    /// has learned when the school is the player's own, else its first level.
    /// </summary>
    public int GetSkillExId(int skinId, int menPai)
    {
        int firstId = -1;
        int firstLevel = int.MaxValue;
        bool ownSchool = menPai == GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        List<Tab_SkillEx> rows = DataInstance<Tab_SkillEx>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            Tab_SkillEx row = rows[i];
            if (!row.IsXingHunSkill || row.BaseId != skinId)
            {
                continue;
            }
            if (ownSchool && GetSkillLevel(row.SkillExID) > 0)
            {
                return row.SkillExID;
            }
            if (row.level < firstLevel)
            {
                firstLevel = row.level;
                firstId = row.SkillExID;
            }
        }
        return firstId;
    }

    /// <summary>The level of the star-sky skill on the skin; 0 while it is not learned.</summary>
    public int GetSkillLevel(int skinId, int menPai)
    {
        int skillExId = GetSkillExId(skinId, menPai);
        if (skillExId < 0 || menPai != GameManager.gameManager.PlayerDataPool.AttrData.MenPai)
        {
            return 0;
        }
        return GetSkillLevel(skillExId);
    }

    /// <summary>The top level of the skill: the current level plus the levels along its NextSkillExId chain.</summary>
    public int GetStarSkySkillMaxLevel(int skinId, int level, int menPai)
    {
        Tab_SkillEx skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(GetSkillExId(skinId, menPai));
        int maxLevel = level > 0 ? level : 1;
        int guard = 0;
        while (skillEx != null && skillEx.NextSkillExId > 0 && skillEx.NextSkillExId != skillEx.SkillExID && guard++ < 1000)
        {
            skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillEx.NextSkillExId);
            if (skillEx != null)
            {
                maxLevel++;
            }
        }
        return maxLevel;
    }

    public bool IsSkillMaxLevel(int skinId, int menPai, int level)
    {
        return level >= GetStarSkySkillMaxLevel(skinId, level, menPai);
    }

    /// <summary>A learned star-sky skill below its top level whose next level's items and gold are held.</summary>
    public bool CanShowButtonStarSkyRedPoint(int skinId, int menPai)
    {
        int level = GetSkillLevel(skinId, menPai);
        if (level <= 0 || IsSkillMaxLevel(skinId, menPai, level))
        {
            return false;
        }
        Tab_SkillEx skillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(GetSkillExId(skinId, menPai));
        if (skillEx == null)
        {
            return false;
        }
        Tab_SkillLevel skillLevel = DataInstance<Tab_SkillLevel>.Instance.GetDataById(skillEx.TheurgyUpID + GetSkillLevel(skillEx.SkillExID));
        if (skillLevel == null)
        {
            return false;
        }
        if (GetBagItemCount(skillLevel.ItemID) < skillLevel.PayItem)
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(skillLevel.GoldType) >= skillLevel.PayGold;
    }

    public bool CanShowStarSkyRedPoint()
    {
        int menPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        List<Tab_SkillSkinBase> rows = DataInstance<Tab_SkillSkinBase>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            if (rows[i] != null && CanShowButtonStarSkyRedPoint(rows[i].Id, menPai))
            {
                return true;
            }
        }
        return false;
    }

    // ---- red points of the star soul screens ----

    /// <summary>A unit can level up or be unlocked.</summary>
    public bool CanShowLevelRedPoint()
    {
        List<Tab_StarSoulUnitBase> rows = DataInstance<Tab_StarSoulUnitBase>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            if (!rows[i].IsShowOnUI)
            {
                continue;
            }
            if (CanStarSoulUnitLevelUp(rows[i].ID) || CanStarSoulUnLock(rows[i].ID))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>An open battle slot is empty while a general is off the battle team.</summary>
    public bool CanShowShangZhenRedPoint()
    {
        bool hasEmptySlot = false;
        for (int i = 0; i < m_ShangZhenList.Count; i++)
        {
            if (m_ShangZhenList[i].IsActive && m_ShangZhenList[i].HunJiangId <= 0)
            {
                hasEmptySlot = true;
                break;
            }
        }
        if (!hasEmptySlot)
        {
            return false;
        }
        for (int i = 0; i < m_HunJiangList.Count; i++)
        {
            if (m_HunJiangList[i].Level > 0 && IsHunJiangOnBattle(m_HunJiangList[i].Id) < 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>An owned bond has a next level whose item is held.</summary>
    public bool CanShowYokeRedPoint()
    {
        for (int i = 0; i < m_YokeList.Count; i++)
        {
            Tab_HunJiangJiBanLevelUp next = DataInstance<Tab_HunJiangJiBanLevelUp>.Instance.GetDataById(m_YokeList[i].Id * YokeLevelKeyBase + m_YokeList[i].Level + 1);
            if (next != null && next.ItemId > 0 && GetBagItemCount(next.ItemId) >= next.ItemCount)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>A free soul gathering is left today.</summary>
    public bool CanShowSoulRedPoint()
    {
        return JuHunFreeCount > 0;
    }

    public bool CanShowStarSoulRedPonit()
    {
        return CanShowLevelRedPoint() || CanShowShangZhenRedPoint() || CanShowYokeRedPoint() || CanShowSoulRedPoint();
    }

    // ---- helpers ----

    private static WELTATROStarSoulDataUnit FindUnit(List<WELTATROStarSoulDataUnit> list, int id)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] != null && list[i].Id == id)
            {
                return list[i];
            }
        }
        return null;
    }

    private WELTATROHunJiangShangZhenUnit GetOrAddShangZhenUnit(int index)
    {
        WELTATROHunJiangShangZhenUnit unit = GetShangZhenUnit(index);
        if (unit == null)
        {
            unit = new WELTATROHunJiangShangZhenUnit();
            unit.Index = index;
            m_ShangZhenList.Add(unit);
        }
        return unit;
    }

    private WELTATROHunJiangJiBanUnit GetOrAddYokeUnit(int id)
    {
        WELTATROHunJiangJiBanUnit unit = GetYokeUnit(id);
        if (unit == null)
        {
            unit = new WELTATROHunJiangJiBanUnit();
            unit.Id = id;
            m_YokeList.Add(unit);
        }
        return unit;
    }

    private static int GetBagItemCount(int itemId)
    {
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
    }
}
