using System.Collections.Generic;
using Garrevex;

/// <summary>
/// The player's equipment ghost (FuLing) levels, one per equipment component 0 to 7, and the two
/// HuLing tracks (LingGong and LingYu). GC_EquipGhost_Ret fills it; the tips, attribute rows and
/// the red-point checks read it.
/// </summary>
public class EquipGhostData
{
    // Components 0 to 7 inclusive, the same range UpAndRedPointManager walks.
    public const int ComponentCount = 8;

    // Level-up rows are keyed component * 10000 + level; HuLing rows 10000 + level (LingGong)
    // and 20000 + level (LingYu).
    private const int LevelIdBase = 10000;
    private const int HuLingGongIdBase = 10000;
    private const int HuLingYuIdBase = 20000;

    // JuLing tower rows are type * 100000 + stage.
    private const int JuLingTypeBase = 100000;

    private Dictionary<int, int> m_GhostLevels = new Dictionary<int, int>();

    private int m_HuLingGongLevel;
    private int m_HuLingYuLevel;

    public int HuLingGongLevel
    {
        get { return m_HuLingGongLevel; }
        set { m_HuLingGongLevel = value; }
    }

    public int HuLingYuLevel
    {
        get { return m_HuLingYuLevel; }
        set { m_HuLingYuLevel = value; }
    }

    /// <summary>
    /// The full list replaces what was held, so a component missing from it counts as level 0.
    /// </summary>
    public void SetGhostList(List<WELTATROEquipFuLingUnit> list)
    {
        m_GhostLevels.Clear();
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            UpdateGhostUnit(list[i]);
        }
    }

    public void UpdateGhostUnit(WELTATROEquipFuLingUnit unit)
    {
        if (unit == null)
        {
            return;
        }
        m_GhostLevels[unit.Component] = unit.Level;
    }

    /// <summary>
    /// 0 for a component that has not been opened.
    /// </summary>
    public int GetGhostLevelByComponent(int nComponent)
    {
        int nLevel;
        if (m_GhostLevels.TryGetValue(nComponent, out nLevel))
        {
            return nLevel;
        }
        return 0;
    }

    /// <summary>
    /// NGUI colour prefix for an attribute tier, from the item quality palette.
    /// </summary>
    public static string GetAttrColor(int nJie)
    {
        return "[" + Utils.GetItemNameColor(nJie) + "]";
    }

    /// <summary>
    /// A level row is unlocked once the JuLing tower stage named by UnlockId is cleared, i.e. the
    /// player's current stage of that tower lies past it. A row without a stage (negative
    /// UnlockId or UnLockType) has no condition.
    /// </summary>
    public static bool IsUnLockFuLingLevel(Tab_EquipFuLingLevelUp vTab)
    {
        if (vTab == null)
        {
            return false;
        }
        if (vTab.UnLockType < 0 || vTab.UnlockId < 0)
        {
            return true;
        }
        int nCurCSId = GetCurJuLingCSId(vTab.UnlockId / JuLingTypeBase);
        return nCurCSId > vTab.UnlockId;
    }

    /// <summary>
    /// A component can be opened when it is still at level 0 and its level-1 row is unlocked.
    /// </summary>
    public static bool CheckEquipGhostCanOpen(int nComponent)
    {
        EquipGhostData data = GetData();
        if (data == null)
        {
            return false;
        }
        if (data.GetGhostLevelByComponent(nComponent) > 0)
        {
            return false;
        }
        Tab_EquipFuLingLevelUp vTab = DataInstance<Tab_EquipFuLingLevelUp>.Instance.GetDataById(nComponent * LevelIdBase + 1);
        return IsUnLockFuLingLevel(vTab);
    }

    /// <summary>
    /// Any opened component whose next level is paid in LingGong points can go up.
    /// </summary>
    public static bool CheckFuLingLevelUp_Gong()
    {
        return CheckFuLingLevelUp((int)MONEYTYPE.MONEYTYPE_LingGongPoint);
    }

    /// <summary>
    /// Any opened component whose next level is paid in LingYu points can go up.
    /// </summary>
    public static bool CheckFuLingLevelUp_Yu()
    {
        return CheckFuLingLevelUp((int)MONEYTYPE.MONEYTYPE_LingYuPoint);
    }

    /// <summary>
    /// Either HuLing track can go up: a next-level row exists and the current row's cost is
    /// covered, the same test TipHuLing makes before it sends the upgrade.
    /// </summary>
    public static bool CheckHuLingLevelUp()
    {
        EquipGhostData data = GetData();
        if (data == null)
        {
            return false;
        }
        return CanHuLingLevelUp(HuLingGongIdBase + data.HuLingGongLevel, (int)MONEYTYPE.MONEYTYPE_LingGongPoint)
            || CanHuLingLevelUp(HuLingYuIdBase + data.HuLingYuLevel, (int)MONEYTYPE.MONEYTYPE_LingYuPoint);
    }

    private static bool CanHuLingLevelUp(int nCurId, int nMoneyType)
    {
        Tab_HuLingBase vCurData = DataInstance<Tab_HuLingBase>.Instance.GetDataById(nCurId);
        if (vCurData == null)
        {
            return false;
        }
        if (DataInstance<Tab_HuLingBase>.Instance.GetDataById(nCurId + 1) == null)
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(nMoneyType) >= vCurData.MoneyNum;
    }

    /// <summary>
    /// The next level's row carries both its unlock condition and its price.
    /// </summary>
    private static bool CheckFuLingLevelUp(int nMoneyType)
    {
        EquipGhostData data = GetData();
        if (data == null)
        {
            return false;
        }
        for (int i = 0; i < ComponentCount; i++)
        {
            int nLevel = data.GetGhostLevelByComponent(i);
            if (nLevel <= 0)
            {
                continue;
            }
            Tab_EquipFuLingLevelUp vNext = DataInstance<Tab_EquipFuLingLevelUp>.Instance.GetDataById(i * LevelIdBase + nLevel + 1);
            if (vNext == null || vNext.MoneyType != nMoneyType)
            {
                continue;
            }
            if (!IsUnLockFuLingLevel(vNext))
            {
                continue;
            }
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(nMoneyType) >= vNext.MoneyNum)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The player's current stage of a JuLing tower, kept in mission data.
    /// </summary>
    private static int GetCurJuLingCSId(int nType)
    {
        if (nType == (int)EJuLingCsType.Type_Attack)
        {
            return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LingGongCSId);
        }
        if (nType == (int)EJuLingCsType.Type_Defence)
        {
            return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LingYuCSId);
        }
        return -1;
    }

    private static EquipGhostData GetData()
    {
        if (GameManager.gameManager == null || GameManager.gameManager.PlayerDataPool == null)
        {
            return null;
        }
        return GameManager.gameManager.PlayerDataPool.EquipGhostData;
    }
}
