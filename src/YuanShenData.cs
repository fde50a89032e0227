using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 元神(化神)数据: the player's yuan shen level and exp, the server's yuan shen level, and the
/// ShenZhiJing balls (神之境). The user base data fills it at login; GC_SyncAttr sets the server
/// level. It answers the red points of the level-up and ShenZhiJing pages and which exp rows the
/// reward panels show.
/// </summary>
public class YuanShenData
{
    /// <summary>
    /// The yuan shen exp potions; they are shown in reward lists only once yuan shen is open.
    /// </summary>
    private static readonly HashSet<int> HuaShenExpItemIds = new HashSet<int>
    {
        103500021, 103500022, 103500023, 103500024, 103500025, 103500026
    };

    private int m_YuanShenLevel;
    private long m_YuanShenExp;
    private int m_YuanShenServerLevel;
    private readonly Dictionary<int, WELTATROShenZhiJingUnit> m_BallUnits = new Dictionary<int, WELTATROShenZhiJingUnit>();

    public int YuanShenLevel
    {
        get { return m_YuanShenLevel; }
        set { m_YuanShenLevel = value; }
    }

    public long YuanShenExp
    {
        get { return m_YuanShenExp; }
        set { m_YuanShenExp = value; }
    }

    public int YuanShenServerLevel
    {
        get { return m_YuanShenServerLevel; }
        set { m_YuanShenServerLevel = value; }
    }

    public void InitYuanShenData(WELTATROYuanShenData vData)
    {
        if (vData == null)
            return;
        m_YuanShenLevel = vData.YuanShenLevel;
        m_YuanShenExp = vData.YuanShenExp;
    }

    public void InitShenZhiJingData(WELTATROShenZhiJingData vData)
    {
        m_BallUnits.Clear();
        if (vData == null)
            return;
        for (int i = 0; i < vData.ShenZhiJingUnitList.Count; i++)
        {
            WELTATROShenZhiJingUnit unit = vData.ShenZhiJingUnitList[i];
            if (unit != null)
                m_BallUnits[unit.Id] = unit;
        }
    }

    public WELTATROShenZhiJingUnit GetBallUnitById(int nBallId)
    {
        WELTATROShenZhiJingUnit unit;
        return m_BallUnits.TryGetValue(nBallId, out unit) ? unit : null;
    }

    /// <summary>
    /// A ball levelled up: its unit replaces the one of the same id (or is added).
    /// </summary>
    public void UpdateBallUnit(WELTATROShenZhiJingUnit unit)
    {
        if (unit == null)
            return;
        m_BallUnits[unit.Id] = unit;
    }

    #region 红点
    /// <summary>
    /// The level-up page: a next level exists and the stored exp covers the current level's cost.
    /// </summary>
    public bool CanShowYuanShenRedPoint()
    {
        Tab_YuanShenBase curCfg = DataInstance<Tab_YuanShenBase>.Instance.GetDataById(m_YuanShenLevel);
        if (curCfg == null)
            return false;
        if (DataInstance<Tab_YuanShenBase>.Instance.GetDataById(m_YuanShenLevel + 1) == null)
            return false;
        return m_YuanShenExp >= curCfg.Exp;
    }

    /// <summary>
    /// Any ball of the ShenZhiJing table can level up.
    /// </summary>
    public bool CanShowShenZhiJingRedPoint()
    {
        foreach (int nBallId in DataInstance<Tab_ShenZhiJingBase>.Instance.GetData().Keys)
        {
            if (CanShowBallUnitRedPoint(nBallId))
                return true;
        }
        return false;
    }

    /// <summary>
    /// A ball can level up: its level row (ball id + level) has a next row, the yuan shen level
    /// reaches the row's limit, the ball it depends on is at the needed level, and the bag holds
    /// the cost items (the same checks as ShenZhiJingPanel shows).
    /// </summary>
    public bool CanShowBallUnitRedPoint(int nBallId)
    {
        if (nBallId < 0)
            return false;
        int nLevel = 0;
        WELTATROShenZhiJingUnit unit = GetBallUnitById(nBallId);
        if (unit != null)
            nLevel = unit.Level;

        Tab_ShenZhiJingItemLevelUp curUp = DataInstance<Tab_ShenZhiJingItemLevelUp>.Instance.GetDataById(nBallId + nLevel);
        if (curUp == null || curUp.CostItemId < 0)
            return false;
        if (DataInstance<Tab_ShenZhiJingItemLevelUp>.Instance.GetDataById(nBallId + nLevel + 1) == null)
            return false;
        if (curUp.HuaShenLevelLimit > m_YuanShenLevel)
            return false;
        if (curUp.UnlockId > 0)
        {
            WELTATROShenZhiJingUnit unlockUnit = GetBallUnitById(curUp.UnlockId);
            int nUnlockValue = unlockUnit != null ? unlockUnit.Level : 0;
            if (curUp.UnlockValue > nUnlockValue)
                return false;
        }
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curUp.CostItemId) >= curUp.CostItemNum;
    }
    #endregion

    #region 元神经验显示
    /// <summary>
    /// Whether yuan shen exp shows. -1 asks about the exp row itself; an item id asks whether the
    /// item is shown in a reward list (the yuan shen exp potions only once yuan shen is open).
    /// </summary>
    public bool CheckShowHuaShenExp(int nItemId = -1)
    {
        if (nItemId == -1)
            return m_YuanShenLevel > 0;
        if (HuaShenExpItemIds.Contains(nItemId))
            return m_YuanShenLevel > 0;
        return true;
    }

    /// <summary>
    /// The YuanShenShowExp row of the player's level: the row with the highest PlayerLv not above
    /// it; -1 when there is none.
    /// </summary>
    public int GetYuanShenShowExpId()
    {
        int nPlayerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        int nId = -1;
        int nBestLv = int.MinValue;
        List<Tab_YuanShenShowExp> list = DataInstance<Tab_YuanShenShowExp>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            Tab_YuanShenShowExp row = list[i];
            if (row.PlayerLv <= nPlayerLevel && row.PlayerLv > nBestLv)
            {
                nBestLv = row.PlayerLv;
                nId = row.ID;
            }
        }
        return nId;
    }

    /// <summary>
    /// The MissionRoundLevel row of the yuan shen level: the row with the highest PlayerLv not
    /// above it; -1 when there is none.
    /// </summary>
    public int GetMissionRoundLevelIdByYuanShenLevel()
    {
        int nId = -1;
        int nBestLv = int.MinValue;
        List<Tab_MissionRoundLevel> list = DataInstance<Tab_MissionRoundLevel>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            Tab_MissionRoundLevel row = list[i];
            if (row.PlayerLv <= m_YuanShenLevel && row.PlayerLv > nBestLv)
            {
                nBestLv = row.PlayerLv;
                nId = row.Id;
            }
        }
        return nId;
    }
    #endregion
}
