/*
 * Holds the player's equipment-collection state and derives red-point flags, default selections
 * and a total score from it. It does this by joining the collect units in EquipCollectList with
 * the Tab_EquipCollectClass, Tab_EquipCollectSuitInfo, Tab_EquipCollectBase and
 * Tab_EquipCollectSuit tables. The checks run top-down: CheckAllRedPoint and SelectLeftIndex walk
 * the tiers unlocked at the player's level, and LTypeRedpoint and SelectCenterIndex walk one
 * tier's tabs. CBottomRedPoint then compares a tab's collected-item count with its unlock
 * thresholds. CBottomRedPoint, AllHasActivity and GetEquipCollectSuitID each overwrite
 * m_CurentColletUnit, which HasActivityed reads, so that field reflects only the tier of the most
 * recent such call.
 */
using System.Collections.Generic;
using Garrevex;

public class EquipCollectData
{
    private List<WELTATROCollectUnit> m_EquipCollectList;
    private WELTATROUserCollectData m_EquipCollectuserData;
    /// <summary>
    /// Scratch pointer to the unit of the tier being examined; several methods reassign it, so
    /// reading it through CurentColletUnit gives whichever tier was looked up last.
    /// </summary>
    private WELTATROCollectUnit m_CurentColletUnit;

    public List<WELTATROCollectUnit> EquipCollectList { get { return m_EquipCollectList; } set { m_EquipCollectList = value; } }
    public WELTATROUserCollectData EquipCollectUserData { get { return m_EquipCollectuserData; } set { m_EquipCollectuserData = value; } }
    public WELTATROCollectUnit CurentColletUnit { get { return m_CurentColletUnit; } set { m_CurentColletUnit = value; } }
    private Dictionary<int, int> m_ProcessDic = new Dictionary<int, int>();
    public Dictionary<int, int> CProcessDic { get { return m_ProcessDic; }set { m_ProcessDic = value; } }
    public int LSelectID;
    public int CSelectID;
    public List<Tab_EquipCollectBase> CSelectEquipList = new List<Tab_EquipCollectBase>();

    public List<WELTATROActivateProcess> m_ProcessList = new List<WELTATROActivateProcess>();
    public List<int> m_CollectIDList = new List<int>();
    

    public EquipCollectData()
    {
        m_EquipCollectList = new List<WELTATROCollectUnit>();
        m_EquipCollectuserData = new WELTATROUserCollectData();
        m_CurentColletUnit = new WELTATROCollectUnit();
        // -1 marks that no tier and no tab have been selected yet.
        LSelectID = -1;
        CSelectID = -1;
    }

    /// <summary>
    /// 检查是否需要显示红点
    /// </summary>
    public bool CheckAllRedPoint()
    {
        int playerLvl = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        var data = DataInstance<Tab_EquipCollectClass>.Instance.ListData;
        for (int i = 0; i < data.Count; i++)//外层逻辑。迭代各阶
        {
            if (data[i].UnLockLevel <= playerLvl)
            {
                // Goes through the global EquipCollData rather than this instance, and stops at
                // the first unlocked tier whose tabs report a red point; locked tiers are skipped.
                if (GameManager.gameManager.PlayerDataPool.EquipCollData.LTypeRedpoint(data[i].ID))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 上边按钮红点逻辑
    /// </summary>
    public bool LTypeRedpoint(int selectId)
    {
        int playerLvl = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        Tab_EquipCollectClass dataInfo = DataInstance<Tab_EquipCollectClass>.Instance.GetDataById(selectId);
        if (dataInfo != null)
        {
            // A tier above the player's level never shows a red point, whatever its tabs hold.
            if (dataInfo.UnLockLevel > playerLvl)
            {
                return false;
            }
            else
            {
                for (int m = 0; m < dataInfo.SuitInfoIDList.Count; m++)//内层 各个标签
                {
                    if (CBottomRedPoint(dataInfo.SuitInfoIDList[m], dataInfo.ID))
                    {
                        return true;
                    }
                }
            }
        }
        //结束
        return false;
    }

    /// <summary>
    /// 标签栏红点逻辑
    /// </summary>
    public bool CBottomRedPoint(int tabId, int classId)
    {
        //获取到指定部位已经激活的进度
        m_CurentColletUnit = new WELTATROCollectUnit();
        for (int i = 0; i < m_EquipCollectList.Count; i++)//获取某阶的指定标签还有多少可激活数量

            if (m_EquipCollectList[i].JieLevel == classId)
            {
                // Points m_CurentColletUnit at the last unit whose JieLevel matches the tier; with
                // no match it holds an empty unit.
                m_CurentColletUnit = m_EquipCollectList[i];
            }

        int processIndex = 0;
        // If several progress entries share this tab id, the last one wins; with none, the tab
        // counts as progress 0.
        for (int i = 0; i < m_CurentColletUnit.ProcessInfo.Count; i++)
        {
            if (m_CurentColletUnit.ProcessInfo[i].ActivateId == tabId)
            {
                processIndex = m_CurentColletUnit.ProcessInfo[i].ProcessIndex;
            }
        }

        //第几阶满了
        if (processIndex == 4)
        {
            // Progress 4 is treated as complete, so a finished tab never lights up.
            return false;
        }
        else
        {
            Tab_EquipCollectSuitInfo dataInfo = DataInstance<Tab_EquipCollectSuitInfo>.Instance.GetDataById(tabId);
            if (dataInfo == null)
                return false;

            // Builds the tab's item list from CollectBaseIDList and silently drops ids that have
            // no table row.
            List<Tab_EquipCollectBase> sphDataInfos1 = new List<Tab_EquipCollectBase>();

            for (int j = 0; j < dataInfo.CollectBaseIDList.Count; j++)
            {
                Tab_EquipCollectBase buildingtypeInfo1 = DataInstance<Tab_EquipCollectBase>.Instance.GetDataById(dataInfo.CollectBaseIDList[j]);
                if (buildingtypeInfo1 == null)
                    continue;
                sphDataInfos1.Add(buildingtypeInfo1);
            }

            int hasActivityedNum = 0;
            for (int i = 0; i < sphDataInfos1.Count; i++)
            {
                // HasActivityed reads m_CurentColletUnit, so it relies on the unit chosen above
                // for classId.
                if (HasActivityed(sphDataInfos1[i]))
                {
                    hasActivityedNum += 1;
                }
            }

            // Finds how many unlock thresholds the count reaches. For thresholds 2, 4, 6 and 4
            // items it gives 2; with 3 items it gives 1. When the count passes every threshold,
            // the result is the number of the last threshold passed.
            int tempActivatingNum = 0;
            // Entries of -1 neither match nor raise the count, and are passed over.
            for (int i = 0; i < dataInfo.UnLockNumList.Count; i++)
            {
                if (hasActivityedNum == 0)
                {
                    break;
                }
                if (dataInfo.UnLockNumList[i] > hasActivityedNum)
                {
                    tempActivatingNum = i;
                    break;
                }
                else if (dataInfo.UnLockNumList[i] == hasActivityedNum)
                {
                    tempActivatingNum = i + 1; break;
                }
                else if (dataInfo.UnLockNumList[i] != -1)
                {
                    tempActivatingNum = i + 1;
                }
            }
            // Red point when more thresholds are met than are already activated: 4 collected items
            // against thresholds 2, 4, 6 reach 2, so progress 1 gives true and progress 2 gives
            // false.
            return tempActivatingNum > processIndex;
        }
    }

    /// <summary>
    /// 某件装备是否激活过
    /// </summary>
    private bool HasActivityed(Tab_EquipCollectBase vBase1)
    {
        Tab_EquipCollectBase vBase2 = null;
        // Scans the current unit's collected ids in order, treating ids of 0 or below as empty
        // slots; the first slot whose item has the same EquipPos decides the answer.
        for (int i = 0; i < m_CurentColletUnit.CollectedId.Count; i++)
        {
            if (m_CurentColletUnit.CollectedId[i] > 0)
            {
                vBase2 = DataInstance<Tab_EquipCollectBase>.Instance.GetDataById(m_CurentColletUnit.CollectedId[i]);
                // A missing table row on either side ends the search with false, even if a later
                // slot could match.
                if (vBase1 == null || vBase2 == null)
                {
                    return false;
                }
                if (vBase1.EquipPos == vBase2.EquipPos)
                {
                    // The collected item must be no lower than the required one in each of
                    // JieLevel, Quality and Star; required 3/4/2 against collected 3/5/1 fails on
                    // Star.
                    if (vBase2.JieLevel < vBase1.JieLevel || vBase2.Quality < vBase1.Quality || vBase2.Star < vBase1.Star)
                        return false;
                    else
                        return true;
                }
            }
        }
        return false;
    }

    public int SelectLeftIndex()
    {
        // Returns a position in ListData, not a tier ID, and falls back to 0 when no unlocked,
        // unfinished tier has a red point.
        int tempLeftIndex = 0;
        //层别
        int playerLvl = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        var data = DataInstance<Tab_EquipCollectClass>.Instance.ListData;
        for (int i = 0; i < data.Count; i++)//外层逻辑。迭代各阶
        {
            if (data[i].UnLockLevel <= playerLvl)
            {
                // AllHasActivity also resets m_CurentColletUnit to this tier before the red-point
                // check runs.
                if (!AllHasActivity(data[i].ID))
                {
                    if (GameManager.gameManager.PlayerDataPool.EquipCollData.LTypeRedpoint(data[i].ID))
                    {
                        tempLeftIndex = i;
                        break;
                    }
                }
            }
        }
        return tempLeftIndex;
    }

    /// <summary>
    /// Gives the position within SuitInfoIDList of the first tab whose CBottomRedPoint is true; an
    /// unknown or locked tier, or one with no red tab, gives 0.
    /// </summary>
    public int SelectCenterIndex(int classId)
    {
        int playerLvl = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        Tab_EquipCollectClass dataInfo = DataInstance<Tab_EquipCollectClass>.Instance.GetDataById(classId);
        if (dataInfo != null)
        {
            if (dataInfo.UnLockLevel > playerLvl)
            {
                return 0;
            }
            else
            {
                for (int m = 0; m < dataInfo.SuitInfoIDList.Count; m++)//内层 各个标签
                {
                    if (CBottomRedPoint(dataInfo.SuitInfoIDList[m], dataInfo.ID))
                    {
                        return m;
                    }
                }
            }
        }
        return 0;
    }

    public bool AllHasActivity(int classId)
    {
        m_CurentColletUnit = new WELTATROCollectUnit();
        for (int i = 0; i < m_EquipCollectList.Count; i++)//获取某阶的指定标签还有多少可激活数量
        {
            if (m_EquipCollectList[i].JieLevel == classId)
            {
                m_CurentColletUnit = m_EquipCollectList[i];

            }
        }
        // Guards against a null unit in the list or a unit without ProcessInfo.
        if (m_CurentColletUnit == null || m_CurentColletUnit.ProcessInfo == null)
        {
            return false;
        }
        // A tier with no progress entries counts as not fully activated.
        if (m_CurentColletUnit.ProcessInfo.Count == 0)
        {
            return false;
        }
        for (int i = 0; i < m_CurentColletUnit.ProcessInfo.Count; i++)
        {
            // Any tab below progress 4 means the tier is unfinished.
            if (m_CurentColletUnit.ProcessInfo[i].ProcessIndex < 4)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 获取总评分
    /// </summary>
    public int GetTotleScore()
    {
        // Sums the Score of each suit unlocked so far, across the tabs of tiers open at the
        // player's level; tab ids of -1 are skipped, and suit ids missing from the table add
        // nothing.
        int score = 0;//总分
        int playerLvl = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        List<Tab_EquipCollectClass> collectClassList = DataInstance<Tab_EquipCollectClass>.Instance.ListData;
        Tab_EquipCollectSuit et;
        List<int> tempIntList = new List<int>();
        for (int i = 0; i < collectClassList.Count; i++)
        {
            if (collectClassList[i].UnLockLevel <= playerLvl)
            {
                for (int m = 0; m < collectClassList[i].SuitInfoIDList.Count; m++)
                {
                    if (collectClassList[i].SuitInfoIDList[m] != -1)
                    {
                        // Duplicates are removed only within one tab, so a suit id shared by two
                        // tabs is added twice; each call also resets m_CurentColletUnit.
                        tempIntList = GetEquipCollectSuitID(collectClassList[i].SuitInfoIDList[m], collectClassList[i].ID);
                        for (int n = 0; n < tempIntList.Count; n++)
                        {
                            et = DataInstance<Tab_EquipCollectSuit>.Instance.GetDataById(tempIntList[n]);
                            if (et != null)
                            {
                                score += et.Score;
                            }
                        }
                    }
                }
            }
        }
        return score;
    }

    /// <summary>
    /// Lists the suit ids a tab has unlocked by reading CollectSuitIDList in step with
    /// UnLockNumList, taking each index below the tab's progress whose threshold is not -1;
    /// progress 2 with thresholds 2, 4, 6 yields the suits at positions 0 and 1.
    /// </summary>
    public List<int> GetEquipCollectSuitID(int tabId, int classId)
    {
        List<int> tempIntList = new List<int>();
        m_CurentColletUnit = new WELTATROCollectUnit();
        for (int i = 0; i < m_EquipCollectList.Count; i++)//获取某阶的指定标签还有多少可激活数量
        {
            if (m_EquipCollectList[i].JieLevel == classId)
            {
                m_CurentColletUnit = m_EquipCollectList[i];

            }
        }
        // Same unit and progress lookup as CBottomRedPoint, with the last matching entry winning.
        int processIndex = 0;
        for (int i = 0; i < m_CurentColletUnit.ProcessInfo.Count; i++)
        {
            if (m_CurentColletUnit.ProcessInfo[i].ActivateId == tabId)
            {
                processIndex = m_CurentColletUnit.ProcessInfo[i].ProcessIndex;
            }
        }
        Tab_EquipCollectSuitInfo dataInfo = DataInstance<Tab_EquipCollectSuitInfo>.Instance.GetDataById(tabId);
        if (dataInfo != null)
        {
            for (int i = 0; i < dataInfo.UnLockNumList.Count; i++)
            {
                if (dataInfo.UnLockNumList[i] != -1 && i < processIndex)
                {
                    if (!tempIntList.Contains(dataInfo.CollectSuitIDList[i]))
                        tempIntList.Add(dataInfo.CollectSuitIDList[i]);
                }
            }
        }
        return tempIntList;
    }
}
