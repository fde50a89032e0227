/*
 * Holds the player's talent state on the client: the unspent point count and the list of owned
 * talent units with their levels. Init, LevelUpTianFu, SetUnusePoint and ResetTianFu overwrite
 * that state, and each takes the point count as given rather than working it out. The Can* checks
 * read this state together with the Tab_TianFuBase table rows from DataInstance. They decide
 * whether a talent can be unlocked or raised, and they can show a tip explaining why not.
 * GetTypePoint sums unit levels per table Type, and CanUnlock's TianFuType condition relies on
 * that sum.
 */
using System.Collections.Generic;
using Garrevex;

public class TianFuData
{
    /// <summary>
    /// Unspent talent points; every Can* check fails while this is zero or negative.
    /// </summary>
    private int m_UnusePoint;
    public int UnusePoint
    {
        get
        {
            return this.m_UnusePoint;
        }
    }
    /// <summary>
    /// Owned talents, one unit per Id when filled through LevelUpTianFu; the list is exposed
    /// directly, so callers can change it.
    /// </summary>
    private List<WELTATROTianFuUnit> m_TianFuList = new List<WELTATROTianFuUnit>();
    public List<WELTATROTianFuUnit> TianFuList
    {
        get
        {
            return m_TianFuList;
        }
    }

    public TianFuData()
    {
        this.CleanUp();
    }

    /// <summary>
    /// Private reset shared by the constructor, Init and ResetTianFu so each starts from zero
    /// points and no units.
    /// </summary>
    void CleanUp()
    {
        this.m_UnusePoint = 0;
        this.m_TianFuList.Clear();
    }

    /// <summary>
    /// Replaces, not merges: the earlier list is cleared first, so calling Init twice leaves only
    /// the second list.
    /// </summary>
    public void Init(int nUnuse, List<WELTATROTianFuUnit> list)
    {
        this.CleanUp();
        this.m_UnusePoint = nUnuse;
        this.m_TianFuList.AddRange(list);
    }

    public void SetUnusePoint(int nPoint)
    {
        this.m_UnusePoint = nPoint;
    }

    /// <summary>
    /// Sets the talent to an absolute level and appends a new unit when the Id is not owned yet,
    /// then overwrites the unspent count with nPoint instead of subtracting.
    /// </summary>
    public void LevelUpTianFu(int nId, int nLevel, int nPoint)
    {
        WELTATROTianFuUnit unit = this.GetTianFuUnit(nId);
        if (null != unit)
        {
            unit.Level = nLevel;
        }
        else
        {
            unit = new WELTATROTianFuUnit();
            unit.Id = nId;
            unit.Level = nLevel;
            this.m_TianFuList.Add(unit);
        }
        this.m_UnusePoint = nPoint;
    }

    /// <summary>
    /// Linear search that returns the first unit with a matching Id, or null when none is owned.
    /// </summary>
    public WELTATROTianFuUnit GetTianFuUnit(int nId)
    {
        WELTATROTianFuUnit unit = null;
        for (int i = 0; i < this.m_TianFuList.Count; i++)
        {
            if (m_TianFuList[i].Id == nId)
            {
                unit = m_TianFuList[i];
                break;
            }
        }
        return unit;
    }

    /// <summary>
    /// Drops every owned unit, so later GetTianFuUnit calls return null and CanLevelUp falls back
    /// to CanUnlock.
    /// </summary>
    public void ResetTianFu(int nPoint)
    {
        CleanUp();
        this.m_UnusePoint = nPoint;
    }

    /// <summary>
    /// Sums unit levels whose table row has this Type; units without a table row are skipped.
    /// Example: owned units of type 1 at levels 3 and 2, plus one of type 2 at level 4, give
    /// GetTypePoint(1) = 5.
    /// </summary>
    public int GetTypePoint(int nType)
    {
        Tab_TianFuBase tabTianFu;
        int nPoint = 0;
        for (int i = 0; i < m_TianFuList.Count; i++)
        {
            WELTATROTianFuUnit unit = m_TianFuList[i];
            tabTianFu = DataInstance<Tab_TianFuBase>.Instance.GetDataById(unit.Id);
            if (null != tabTianFu && tabTianFu.Type == nType)
            {
                nPoint += unit.Level;
            }
        }
        return nPoint;
    }

    /// <summary>
    /// Fails first on zero points, then on a missing table row, and then checks each unlock
    /// condition in order, stopping at the first one that fails.
    /// </summary>
    public bool CanUnlock(int nId, bool isShowTips = false)
    {
        if (this.m_UnusePoint <= 0)
        {
            if (isShowTips)
            {
                MessageTipManager.ShowTips(eTipMsgId.TIANFU_POINT_UNUSE_IS_ZERO);
            }
            return false;
        }

        Tab_TianFuBase tabTianFu = DataInstance<Tab_TianFuBase>.Instance.GetDataById(nId);
        if (null == tabTianFu)
        {
            return false;
        }
        // 其他天赋解锁条件
        for (int i = 0; i < tabTianFu.UnLockTypeList.Count; i++)
        {
            // The three condition lists are read in parallel, so only the first min(type, id,
            // value) count entries are checked and any surplus entries are ignored.
            if (i >= tabTianFu.UnLockIdList.Count ||
            i >= tabTianFu.UnLockValueList.Count)
            {
                break;
            }
            // A type of zero or below marks an empty slot; a positive value not handled by the
            // switch passes without any check.
            if (tabTianFu.UnLockTypeList[i] > 0)
            {
                switch ((ETianFuUnlockType)tabTianFu.UnLockTypeList[i])
                {
                    // 同一天赋系下天赋点要达到指定数量
                    case ETianFuUnlockType.TianFuType:
                        int nType = tabTianFu.UnLockIdList[i];
                        // Example: with UnLockIdList[i] = 1 and UnLockValueList[i] = 10, the check
                        // fails while the talents of type 1 total fewer than 10 levels.
                        int nPoint = this.GetTypePoint(nType);
                        if (nPoint < tabTianFu.UnLockValueList[i])
                        {
                            if (isShowTips)
                            {
                                // The tip text names the talent branch: one dictionary string when
                                // nType is 1 and another for any other type.
                                string desc = StrDictionary.GetClientDictionaryString(nType == 1 ? 1672018 : 1672019);
                                MessageTipManager.ShowTips(eTipMsgId.TIANFU_LOCK_TYPE_LIMIT, desc);
                            }
                            return false;
                        }
                        break;

                    // 与指定天赋的等级要达到指定数量
                    case ETianFuUnlockType.TianFuFront:
                        // The prerequisite talent must be owned and at least the required level;
                        // an unowned prerequisite fails just like one that is too low.
                        WELTATROTianFuUnit unit = GetTianFuUnit(tabTianFu.UnLockIdList[i]);
                        if (null == unit ||
                            unit.Level < tabTianFu.UnLockValueList[i])
                        {
                            if (isShowTips)
                            {
                                MessageTipManager.ShowTips(eTipMsgId.TIANFU_LOCK_LEVEL_LIMIT);
                            }
                            return false;
                        }
                        break;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// For a talent not yet owned, levelling up means unlocking it, so the unlock rules decide; for
    /// an owned one, only the point check and the MaxLevel cap apply.
    /// </summary>
    public bool CanLevelUp(int nId, bool isShowTips = false)
    {
        if (this.m_UnusePoint <= 0)
        {
            if (isShowTips)
            {
                MessageTipManager.ShowTips(eTipMsgId.TIANFU_POINT_UNUSE_IS_ZERO);
            }
            return false;
        }

        WELTATROTianFuUnit unit = GetTianFuUnit(nId);
        if (null == unit)
        {
            return CanUnlock(nId, isShowTips);
        }

        Tab_TianFuBase tabTianFu = DataInstance<Tab_TianFuBase>.Instance.GetDataById(nId);
        if (null == tabTianFu)
        {
            return false;
        }
        if (unit.Level >= tabTianFu.MaxLevel)
        {
            if (isShowTips)
            {
                MessageTipManager.ShowTips(eTipMsgId.TIANFU_MAX_LEVEL);
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Tries every talent row without tips and stops at the first one that can be raised; an empty
    /// table gives false.
    /// </summary>
    public bool CanAnyLevelUp()
    {
        bool canLevelUp = false;
        for (int i = 0; i < DataInstance<Tab_TianFuBase>.Instance.ListData.Count; i++)
        {
            if (this.CanLevelUp(DataInstance<Tab_TianFuBase>.Instance.ListData[i].ID))
            {
                canLevelUp = true;
                break;
            }
        }
        return canLevelUp;
    }

    public bool CanShowCombatUpBtn()//是否显示一键反哺按钮
    {
        bool canLevelUp = false;
        for (int i = 0; i < DataInstance<Tab_TianFuBase>.Instance.ListData.Count; i++)
        {
            if (this.CanLevelUp(DataInstance<Tab_TianFuBase>.Instance.ListData[i].ID))
            {
                canLevelUp = true;
                break;
            }
        }
        // Same scan as CanAnyLevelUp, but the button also needs at least 5 unspent points; with 4
        // points it stays hidden even when a talent is raisable.
        return canLevelUp && UnusePoint >= 5;
    }
}
