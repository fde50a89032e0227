/*
 * Keeps the player's spent and unspent points, per-node levels and per-system points for the
 * ShenShi nodes. Init, LevelUpShenShi and ResetShenShi store a used-point count given by the
 * caller. Unspent points are derived as YuanShenLevel + 9 - used, or 0 while that level is 0 or
 * below. CanUnlock and CanLevelUp check points, the Tab_ShenShiBase row, the menpai and the unlock
 * requirements, and can show a tip. CanAnyLevelUp and CanShowCombatUpBtn scan every table row, but
 * only when the function-open flag is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garrevex;

public class ShenShiData
{
    /// <summary>
    /// Apart from CleanUp, m_UnusePoint is only ever recomputed from YuanShenLevel and m_UsedPoint,
    /// so it stays out of date after a level change until UpdateShenShiPoint runs.
    /// </summary>
    private int m_UnusePoint = 0;
    private int m_UsedPoint = 0;

    public int UnusePoint { get { return m_UnusePoint; } }
    public int UsedPoint { get { return m_UsedPoint; } }
    /// <summary>
    /// The getters return the live lists, so a caller that changes them changes this object's
    /// state.
    /// </summary>
    public List<WELTATROShenShiUnit> ShenShiList { get { return m_ShenShiList; } }
    public List<WELTATROShenShiSystemPoint> ShenShgiSystemPointList { get { return m_ShenShiSystemPointList; } }

    /// <summary>
    /// 玩家元神数据
    /// </summary>
    private YuanShenData PlayerYuanShenData { get { return GameManager.gameManager.PlayerDataPool.YuanShenData; } }

    private List<WELTATROShenShiUnit> m_ShenShiList = new List<WELTATROShenShiUnit>();
    private List<WELTATROShenShiSystemPoint> m_ShenShiSystemPointList = new List<WELTATROShenShiSystemPoint>();

    public ShenShiData()
    {
        CleanUp();
    }

    private void CleanUp()
    {
        m_UnusePoint = 0;
        m_UsedPoint = 0;
        m_ShenShiList.Clear();
        m_ShenShiSystemPointList.Clear();
    }

    public void Init(int usedPoint, List<WELTATROShenShiUnit> list, List<WELTATROShenShiSystemPoint> systemPointList)
    {
        CleanUp();

        m_UsedPoint = usedPoint;
        if (PlayerYuanShenData.YuanShenLevel > 0)
        {
            // For example, YuanShenLevel 3 with 5 used gives 3 + 9 - 5 = 7 unspent. The result
            // goes negative if used exceeds level + 9, and the Can... checks treat that as having
            // no points.
            m_UnusePoint = PlayerYuanShenData.YuanShenLevel + 9 - usedPoint;
        }
        else
        {
            m_UnusePoint = 0;
        }
        // Because the state is cleared first, a repeated Init replaces it. Both lists must be
        // non-null, since AddRange throws on null.
        m_ShenShiList.AddRange(list);
        m_ShenShiSystemPointList.AddRange(systemPointList);
    }

    /// <summary>
    /// Call this after YuanShenLevel changes, since nothing here reacts to that change.
    /// </summary>
    public void UpdateShenShiPoint()
    {
        if (PlayerYuanShenData.YuanShenLevel > 0)
        {
            m_UnusePoint = PlayerYuanShenData.YuanShenLevel + 9 - m_UsedPoint;
        }
        else
        {
            m_UnusePoint = 0;
        }
    }

    public void LevelUpShenShi(int nId, int nLevel, int nUsedPoint, int systemId, int systemPoint)
    {
        // Applies one level-up result. It updates or creates the node entry, stores the new used
        // count, recomputes unspent points, then updates or creates the point entry for systemId.
        WELTATROShenShiUnit vUnit = GetShenShiUnit(nId);
        if (vUnit != null)
        {
            vUnit.Level = nLevel;
        }
        else
        {
            // A node that is not yet listed is added here, which is how a first unlock enters the
            // list.
            vUnit = new WELTATROShenShiUnit();
            vUnit.Id = nId;
            vUnit.Level = nLevel;
            m_ShenShiList.Add(vUnit);
        }
        m_UsedPoint = nUsedPoint;
        if (PlayerYuanShenData.YuanShenLevel > 0)
        {
            m_UnusePoint = PlayerYuanShenData.YuanShenLevel + 9 - nUsedPoint;
        }
        else
        {
            m_UnusePoint = 0;
        }

        WELTATROShenShiSystemPoint spoint = GetShenShiSystemPoint(systemId);
        if(spoint != null)
        {
            spoint.Point = systemPoint;
        }
        else
        {
            spoint = new WELTATROShenShiSystemPoint();
            spoint.Id = systemId;
            spoint.Point = systemPoint;
            m_ShenShiSystemPointList.Add(spoint);
        }
    }



    public WELTATROShenShiUnit GetShenShiUnit(int nId)
    {
        WELTATROShenShiUnit vUnit = null;
        // Returns the first entry with a matching Id, or null when none matches.
        for (int i = 0; i < m_ShenShiList.Count; ++i)
        {
            if (m_ShenShiList[i].Id == nId)
            {
                vUnit = m_ShenShiList[i];
                break;
            }
        }
        return vUnit;
    }

    /// <summary>
    /// 获取神识系统点数
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public WELTATROShenShiSystemPoint GetShenShiSystemPoint(int nId)
    {
        WELTATROShenShiSystemPoint vPointUnit = null;
        for (int i = 0; i < m_ShenShiSystemPointList.Count; ++i)
        {
            if (m_ShenShiSystemPointList[i].Id == nId)
            {
                vPointUnit = m_ShenShiSystemPointList[i];
                break;
            }
        }
        return vPointUnit;
    }

    public void ResetShenShi(int nUsedPoint)
    {
        // Clears all node levels and system points and keeps only the new used count; the lists
        // stay empty until later LevelUpShenShi calls fill them.
        CleanUp();

        m_UsedPoint = nUsedPoint;
        if (PlayerYuanShenData.YuanShenLevel > 0)
        {
            m_UnusePoint = PlayerYuanShenData.YuanShenLevel + 9 - nUsedPoint;
        }
        else
        {
            m_UnusePoint = 0;
        }
    }

    public int GetSystemPoint(int systemId)
    {
        int nValue = 0;
        // There is no break, so a duplicated Id gives the last matching entry's Point; an unknown
        // system gives 0.
        for (int i = 0; i < m_ShenShiSystemPointList.Count; ++i)
        {
            WELTATROShenShiSystemPoint vSP = m_ShenShiSystemPointList[i];
            if (vSP.Id == systemId)
            {
                nValue = vSP.Point;
            }
        }

        return nValue;
    }

    public bool CanUnlock(int nId, bool isShowTips = false)
    {
        //没有剩余神识点
        if (m_UnusePoint <= 0)
        {
            // The checks run in this order: unspent points, table row, menpai, then each unlock
            // requirement. The first failure returns false and shows its tip when isShowTips is
            // set. A missing row or a menpai mismatch fails without a tip.
            if (isShowTips)
            {
                MessageTipManager.ShowTips(195507);
            }

            return false;
        }

        Tab_ShenShiBase vBase = DataInstance<Tab_ShenShiBase>.Instance.GetDataById(nId);
        if (vBase == null)
            return false;
        //门派是不是开
        if (vBase.MenPai > 0)
        {
            // A row MenPai of 0 or below allows every menpai; a positive value must equal the
            // player's.
            if (vBase.MenPai != GameManager.gameManager.PlayerDataPool.AttrData.MenPai)
            {
                return false;
            }
        }

        for (int i=0;i<vBase.UnLockTypeList.Count;++i)
        {
            // The three lists are read in parallel, so checking stops at the shortest one. For
            // example, 3 types with only 2 ids checks just the first two.
            if (i >= vBase.UnLockIdList.Count || i >= vBase.UnLockValueList.Count)
            {
                break;
            }

            // A type of 0 or below means no requirement at this position, and a type that matches
            // neither case adds none either.
            if(vBase.UnLockTypeList[i] > 0)
            {
                switch((EShenShiUnLockType)vBase.UnLockTypeList[i])
                {
                    case EShenShiUnLockType.ShenShiSystemPoint:
                        int systemId = vBase.UnLockIdList[i];
                        // The player's points in system UnLockIdList[i] must reach
                        // UnLockValueList[i].
                        if (GetSystemPoint(systemId) < vBase.UnLockValueList[i])
                        {
                            if (isShowTips)
                            {
                                // nSecIndex selects a per-menpai string offset. For example,
                                // MenPai 20 gives 1, so system 1 reads string 195001. System Ids
                                // outside 1–8 leave the tip text empty.
                                int nSecIndex = Singleton<ObjManager>.Instance.MainPlayer.MenPai / 10 - 1;
                                string nSysStr = "";
                                switch (systemId)
                                {
                                    case 1:
                                        nSysStr = StrDictionary.GetClientDictionaryString(195000 + nSecIndex);
                                        break;
                                    case 2:
                                        nSysStr = StrDictionary.GetClientDictionaryString(195020 + nSecIndex);
                                        break;
                                    case 3:
                                        nSysStr = StrDictionary.GetClientDictionaryString(195100 + nSecIndex);
                                        break;
                                    case 4:
                                        nSysStr = StrDictionary.GetClientDictionaryString(195120 + nSecIndex);
                                        break;
                                    case 5:
                                        nSysStr = StrDictionary.GetClientDictionaryString(195200 + nSecIndex);
                                        break;
                                    case 6:
                                        nSysStr = StrDictionary.GetClientDictionaryString(195220 + nSecIndex);
                                        break;
                                    case 7:
                                        nSysStr = StrDictionary.GetClientDictionaryString(195300 + nSecIndex);
                                        break;
                                    case 8:
                                        nSysStr = StrDictionary.GetClientDictionaryString(195320 + nSecIndex);
                                        break;
                                }
                                MessageTipManager.ShowTips(195506, nSysStr);
                            }
                            return false;
                        }
                        break;
                    case EShenShiUnLockType.ShenShiFront:
                        // The prerequisite node UnLockIdList[i] must already be listed and have
                        // reached level UnLockValueList[i].
                        WELTATROShenShiUnit vUnit = GetShenShiUnit(vBase.UnLockIdList[i]);
                        if (vUnit == null || vUnit.Level < vBase.UnLockValueList[i])
                        {
                            if (isShowTips)
                            {
                                MessageTipManager.ShowTips(195505);
                            }
                            return false;
                        }
                        break;
                }
            }
        }
        return true;
    }

    public bool CanLevelUp(int nId, bool isShowTips = false)
    {
        //没有剩余神识点
        if (m_UnusePoint <= 0)
        {
            if (isShowTips)
            {
                MessageTipManager.ShowTips(195507);
            }

            return false;
        }

        WELTATROShenShiUnit vUnit = GetShenShiUnit(nId);
        // A node that is not listed is not unlocked yet, so the unlock rules decide instead of the
        // max-level check.
        if (vUnit == null)
        {
            return CanUnlock(nId, isShowTips);
        }

        Tab_ShenShiBase vBase = DataInstance<Tab_ShenShiBase>.Instance.GetDataById(nId);
        if (vBase == null)
            return false;

        // A listed node only has to be below MaxLevel, since the point check has already passed
        // above.
        if (vUnit.Level >= vBase.MaxLevel)
        {
            if (isShowTips)
            {
                MessageTipManager.ShowTips(195508);
            }
            return false;
        }

        return true;
    }

    public bool CanAnyLevelUp()
    {
        // Returns false while the ShenShi bit in FunctionOpen is not set, without looking at any
        // node.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EOpenFunctionIndex.ShenShi))
        {
            return false;
        }

        bool bFlag = false;

        List<Tab_ShenShiBase> list = DataInstance<Tab_ShenShiBase>.Instance.ListData;
        // Stops at the first table row that can level up, with tips turned off.
        for (int i = 0; i < list.Count; ++i)
        {
            if (CanLevelUp(list[i].ID, false))
            {
                bFlag = true;
                break;
            }
        }

        return bFlag;
    }

    public bool CanShowCombatUpBtn()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EOpenFunctionIndex.ShenShi))
        {
            return false;
        }

        bool bFlag = false;

        List<Tab_ShenShiBase> list = DataInstance<Tab_ShenShiBase>.Instance.ListData;
        for (int i = 0; i < list.Count; ++i)
        {
            if (CanLevelUp(list[i].ID, false))
            {
                bFlag = true;
                break;
            }
        }

        if (bFlag)
        {
            // Uses the same scan as CanAnyLevelUp, but also needs at least 5 unspent points. For
            // example, 4 points with a node that can level still returns false.
            if (UnusePoint < 5)
            {
                return false;
            }
            return true;
        }
        return bFlag;
    }
}
