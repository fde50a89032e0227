using System.Collections.Generic;
using Garrevex;

/// <summary>
/// One passed stage of the combat-pet copy scene: the stage's combat-pet base id and the stars won there.
/// </summary>
public class CombatPetCopySceneIdAndStar
{
    public int StageId;
    public int nStarNum;
}

/// <summary>
/// The player's combat-pet copy scene progress. GC_CombatPetReward puts the per-stage-type units here
/// (one unit per reached stage type, indexed by type minus one: passed stage ids with their stars,
/// the claimed star chests and the pass reward flag); the entry panel keeps the selected and the
/// locked stage. The star sums, the chest flags and the passed-stage list are read from the units.
/// </summary>
public class CombatPetData
{
    public WELTATROCombatPetSceneData m_CombatPetUnits = new WELTATROCombatPetSceneData();

    // Stage chosen in the entry panel and the stage reached last (type, one-based index).
    public int m_SelectStageType;
    public int m_SelectStageIndex;
    public int m_LockStageType;
    public int m_LockStageIndex;

    // Combat-pet base id of the copy scene being entered.
    public int CurrentCopySceneBaseId { get; set; }

    // A chest flag of 1 marks a star chest already claimed.
    private const int Claimed = 1;

    /// <summary>
    /// Stars won per stage type, indexed by type minus one.
    /// </summary>
    public List<int> m_StageTypeStarNum
    {
        get
        {
            List<int> list = new List<int>();
            List<CombatPetUnit> units = Units;
            for (int i = 0; i < units.Count; i++)
            {
                int sum = 0;
                if (units[i] != null)
                {
                    for (int j = 0; j < units[i].StarList.Count; j++)
                    {
                        sum += units[i].StarList[j];
                    }
                }
                list.Add(sum);
            }
            return list;
        }
    }

    /// <summary>
    /// Star chest flags, indexed [stage type - 1][chest]; every stage type of the reward table has a row
    /// with one entry per star threshold, 0 where nothing is claimed yet.
    /// </summary>
    public List<List<int>> m_CombatPetRewards
    {
        get
        {
            List<CombatPetUnit> units = Units;
            List<Tab_CombatPetReward> tabs = DataInstance<Tab_CombatPetReward>.Instance.ListData;
            int typeCount = units.Count;
            int chestCount = 0;
            for (int i = 0; i < tabs.Count; i++)
            {
                if (tabs[i] == null)
                {
                    continue;
                }
                if (tabs[i].ID > typeCount)
                {
                    typeCount = tabs[i].ID;
                }
                if (tabs[i].StarLimitList.Count > chestCount)
                {
                    chestCount = tabs[i].StarLimitList.Count;
                }
            }

            List<List<int>> rewards = new List<List<int>>();
            for (int i = 0; i < typeCount; i++)
            {
                List<int> treasure = (i < units.Count && units[i] != null) ? units[i].ChapterTreasure : null;
                int count = chestCount;
                if (treasure != null && treasure.Count > count)
                {
                    count = treasure.Count;
                }
                List<int> row = new List<int>();
                for (int j = 0; j < count; j++)
                {
                    row.Add(treasure != null && j < treasure.Count ? treasure[j] : 0);
                }
                rewards.Add(row);
            }
            return rewards;
        }
    }

    /// <summary>
    /// Every passed stage of every stage type with its stars.
    /// </summary>
    public List<CombatPetCopySceneIdAndStar> m_CombatPetCopyData
    {
        get
        {
            List<CombatPetCopySceneIdAndStar> list = new List<CombatPetCopySceneIdAndStar>();
            List<CombatPetUnit> units = Units;
            for (int i = 0; i < units.Count; i++)
            {
                if (units[i] == null)
                {
                    continue;
                }
                for (int j = 0; j < units[i].PassListId.Count; j++)
                {
                    CombatPetCopySceneIdAndStar item = new CombatPetCopySceneIdAndStar();
                    item.StageId = units[i].PassListId[j];
                    item.nStarNum = j < units[i].StarList.Count ? units[i].StarList[j] : 0;
                    list.Add(item);
                }
            }
            return list;
        }
    }

    /// <summary>
    /// Stars won on the stage of the given combat-pet base id; 0 while it is not passed.
    /// </summary>
    public int GetStarNumById(int nBaseId)
    {
        int starNum = 0;
        List<CombatPetCopySceneIdAndStar> list = m_CombatPetCopyData;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].StageId == nBaseId)
            {
                starNum = list[i].nStarNum;
            }
        }
        return starNum;
    }

    /// <summary>
    /// True when the stage type has a star chest whose threshold is reached but which is not claimed,
    /// or has all its stages passed and the pass reward not yet taken.
    /// </summary>
    public bool CheckCombatPetCopySceneRedPointByStageType(int nStageType)
    {
        List<CombatPetUnit> units = Units;
        if (nStageType <= 0 || nStageType > units.Count || units[nStageType - 1] == null)
        {
            return false;
        }

        Tab_CombatPetReward tab = DataInstance<Tab_CombatPetReward>.Instance.GetDataById(nStageType);
        if (tab == null)
        {
            return false;
        }

        CombatPetUnit unit = units[nStageType - 1];
        int nStar = m_StageTypeStarNum[nStageType - 1];
        List<int> treasure = unit.ChapterTreasure;
        for (int i = 0; i < tab.StarLimitList.Count; i++)
        {
            bool bClaimed = i < treasure.Count && treasure[i] == Claimed;
            if (nStar >= tab.StarLimitList[i] && !bClaimed)
            {
                return true;
            }
        }

        int nUnitCount = 0;
        List<Tab_CombatPetScene> datas = DataInstance<Tab_CombatPetScene>.Instance.ListData;
        for (int i = 0; i < datas.Count; i++)
        {
            if (datas[i] != null && datas[i].StageType == nStageType)
            {
                nUnitCount += 1;
            }
        }
        return nUnitCount > 0 && unit.PassListId.Count >= nUnitCount && !unit.IsPassReward;
    }

    /// <summary>
    /// True when any reached stage type has something to claim.
    /// </summary>
    public bool CheckAllCombatPetCopySceneRedPoint()
    {
        int count = Units.Count;
        for (int nStageType = 1; nStageType <= count; nStageType++)
        {
            if (CheckCombatPetCopySceneRedPointByStageType(nStageType))
            {
                return true;
            }
        }
        return false;
    }

    private List<CombatPetUnit> Units
    {
        get
        {
            if (m_CombatPetUnits == null || m_CombatPetUnits.CombatPetUnits == null)
            {
                return new List<CombatPetUnit>();
            }
            return m_CombatPetUnits.CombatPetUnits;
        }
    }
}
