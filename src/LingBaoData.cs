/*
 * Holds the player's lingbao snapshot and answers questions about it: which units are unlocked,
 * what each is worth in combat power, and whether a red-point hint should show. FillLingBaoData
 * swaps in a whole snapshot, and UnLockLingBaoUnit and UpdateLingBaoUnit patch its unit list in
 * place. Every per-unit check starts from GetLingBaoUnitById. Combat power and the hints join that
 * list with config tables. Level rows are keyed by lingbao id times 1000 plus level, and type rows
 * by lingbao id divided by 10. The Can methods run the per-unit checks across the list.
 */
using Garrevex;
using System;
using System.Collections.Generic;
using Games.Item;
using UnityEngine;

public class LingBaoData 
{
    /// <summary>
    /// The constructor creates an empty snapshot, so the point properties can be read before
    /// FillLingBaoData runs. FillLingBaoData replaces the snapshot outright and does not merge into
    /// it.
    /// </summary>
    private WELTATROLingBaoData m_LingBaoData;

    public int ItemSelectId = -1;

    public bool AutoSelectLevelUp;
    public bool AutoSelectQiLing;

    /// <summary>
    /// This is null only when the snapshot itself is null, which happens if FillLingBaoData was
    /// given null. Every method below that walks the list checks for this first.
    /// </summary>
    public List<WELTATROLingBaoUnit> LingBaoList
    {
        get
        {
            if (m_LingBaoData != null)
            {
                return m_LingBaoData.LingBaoList;
            }
            return null;
        }
        
    }

    public int LingBaoPointPurple
    {
        get { return m_LingBaoData.LingBaoPointPurple; }
    }

    public int LingBaoPointOragne
    {
        get { return m_LingBaoData.LingBaoPointOrange; }
    }

    public int LingBaoPointRed
    {
        get { return m_LingBaoData.LingBaoPointRed; }
    }

    public int LingBaoPointGold
    {
        get { return m_LingBaoData.LingBaoPointGold; }
    }

    public LingBaoData()
    {
        m_LingBaoData = new WELTATROLingBaoData();
    }

    public void FillLingBaoData(WELTATROLingBaoData data)
    {
        m_LingBaoData = data;
    }

    /// <summary>
    /// Sorts items by descending quality. When unit1 has the higher quality it returns -1 and sorts
    /// first; equal or lower quality returns 1.
    /// </summary>
    public int CompareTo(CItem unit1, CItem unit2)
    {
        if (unit1.GetQuality() <= unit2.GetQuality())
        {
            return 1;
        }
        else
        {
            return -1;
        }
    }

    /// <summary>
    /// Adds a newly unlocked unit unless the list is missing or List.Contains already finds it, so
    /// a repeated unlock does not add it twice.
    /// </summary>
    public void UnLockLingBaoUnit(WELTATROLingBaoUnit nUnit)
    {
        if (LingBaoList == null)
        {
            return;
        }

        if (LingBaoList.Contains(nUnit))
        {
            return;
        }

        LingBaoList.Add(nUnit);
    }

    /// <summary>
    /// Replaces every entry whose Id matches, instead of stopping at the first match. An Id that is
    /// not in the list changes nothing and is not appended.
    /// </summary>
    public void UpdateLingBaoUnit(WELTATROLingBaoUnit nUnit)
    {
        if (LingBaoList == null || LingBaoList.Count == 0)
        {
            return;
        }
        for (int i = 0; i < LingBaoList.Count; i++)
        {
            WELTATROLingBaoUnit akUnit = LingBaoList[i];
            // Null entries are skipped, so units after them are still reached.
            if (akUnit == null)
            {
                continue;
            }

            if (akUnit.Id == nUnit.Id)
            {
                LingBaoList[i] = nUnit;
            }
        }
    }

    /// <summary>
    /// A linear search that returns the first unit with the id, or null when that id is not
    /// unlocked. The power and red-point checks use this null to tell a locked lingbao from an
    /// unlocked one.
    /// </summary>
    public WELTATROLingBaoUnit GetLingBaoUnitById(int nId)
    {
        if (LingBaoList == null || LingBaoList.Count == 0)
        {
            return null;
        }
        for (int i = 0; i < LingBaoList.Count; i++)
        {
            WELTATROLingBaoUnit akUnit = LingBaoList[i];
            // As in UpdateLingBaoUnit, null entries are skipped.
            if (akUnit == null)
            {
                continue;
            }

            if (akUnit.Id == nId)
            {
                return akUnit;
            }
        }
        return null;
    }

    //是否满足解锁条件
    public bool CanUnLockLingBao(int nId, bool bIsShowTip)
    {
        // Negative ids, and ids with no Tab_LingBaoBase row, fail without showing a tip.
        if (nId < 0)
        {
            return false;
        }

        Tab_LingBaoBase headLingBaoBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nId);
        if (headLingBaoBase == null)
        {
            return false;
        }

        int unlockType = headLingBaoBase.UnlockType;
        // Type 0 never unlocks, and types 1 and 2 are checked below. Any other type falls through
        // to true. A tip appears only for a level or item shortfall, and only when bIsShowTip is
        // set.
        if (unlockType == 0)
        {
            return false;
        }
        else if (unlockType == 1)//前置器灵等级
        {
            int preLingbaoID = headLingBaoBase.UnlockParam;
            int preLingbaoLevel = headLingBaoBase.UnlockParamSec;

            WELTATROLingBaoUnit akUnit = GetLingBaoUnitById(preLingbaoID);
            // A missing prerequisite unit fails without a tip. For example, UnlockParam 12 and
            // UnlockParamSec 5, with unit 12 at level 3, fails on the level check instead.
            if (akUnit == null)
            {
                return false;
            }

            if (akUnit.Level < preLingbaoLevel)
            {
                if (bIsShowTip)
                {
                    MessageTipManager.ShowTips(11427);
                }
                return false;
            }
        }
        else if (unlockType == 2)//消耗道具
        {
            int needItemId= headLingBaoBase.UnlockParam;
            int needItemCount = headLingBaoBase.UnlockParamSec;
            if (needItemId < 0 || needItemCount < 0)
            {
                return false;
            }

            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(needItemId) < needItemCount)
            {
                if (bIsShowTip)
                {
                    MessageTipManager.ShowTips(11647);
                }
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Passing true means a unit with no rolled attributes adds nothing. A locked id therefore
    /// yields only its level-1 base power.
    /// </summary>
    public long GetLingBaoCombatPower(int nId)
    {
        return GetBaseCombatPower(nId) + GetQiLingCombatPower(nId,true);
    }

    /// <summary>
    /// Each term is a level-row attribute value times (1 + PowerUpPercent/10000) times that
    /// attribute's Tab_AttrPowerBase ratio, truncated to long and then summed. A locked id uses its
    /// level-1 row with no bonus, so id 12 reads row 12001. Unit 12 unlocked at level 7 reads row
    /// 12007.
    /// </summary>
    public long GetBaseCombatPower(int nId)
    {
        WELTATROLingBaoUnit akUnit = GetLingBaoUnitById(nId);
        Tab_LingBaoLevelUp tabInfo = null;
        int PowerUpPercent = 0;
        if (akUnit == null)//灵宝没解锁的情况
        {
            tabInfo = DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(nId * 1000 + 1);
            if (tabInfo == null)
            {
                return 0;
            }

        }
        else//灵宝已解锁的情况
        {
            Tab_LingBaoBase tabLingBaoBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(akUnit.Id);
            if (tabLingBaoBase == null)
            {
                return 0;
            }

            tabInfo = DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(akUnit.Id * 1000 + akUnit.Level);
            if (tabInfo == null)
            {
                return 0;
            }

            //灵宝基础战力
            if (akUnit.AttrList.Count > 0)
            {
                for (int i = 0; i < akUnit.AttrList.Count; i++)
                {
                    int AttrId = akUnit.AttrList[i].AttrId;
                    if (AttrId >= 0)
                    {
                        for (int j=0;j<tabLingBaoBase.AttrIdList.Count;j++)
                        {
                            if (AttrId == tabLingBaoBase.AttrIdList[j])
                            {
                                // Only a rolled attribute with id 3 that also appears in the base
                                // row sets the bonus, and a later match overwrites an earlier one.
                                // For example, Rate 15000 on a base value of 2000 gives
                                // PowerUpPercent 3000, which scales every level attribute below by
                                // 1.3.
                                if (AttrId == 3)
                                {
                                    PowerUpPercent = (int)(((float)akUnit.AttrList[i].Rate / 10000f) * tabLingBaoBase.AttrValueList[j]);
                                }     
                            }
                        }    
                    }
                }
            }

        }

        long nLingBaoPower = 0;
        for (int i = 0; i < tabInfo.AttrIdList.Count; i++)
        {
            // For example, a value of 100 with multiplier 1.3 and ratio 2 adds 260.
            float baseCombatPower = (tabInfo.AttrValueList[i] * (1 + (PowerUpPercent / 10000f))) * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(tabInfo.AttrIdList[i]).Ratio;
            nLingBaoPower += (long)baseCombatPower;
        }
        return nLingBaoPower;
    }

    /// <summary>
    /// Counts power from rolled attributes only. Locked ids, or a missing base or qiling row, give
    /// 0. With bActualCombat false, a unit with no rolls reports a preview instead: the smallest
    /// power among its base attributes at the qiling row's DefaultAttrValue rate.
    /// </summary>
    public long GetQiLingCombatPower(int nId, bool bActualCombat)
    {
        //已解锁的器灵只会在这里计算
        WELTATROLingBaoUnit akUnit = GetLingBaoUnitById(nId);
        if (akUnit == null)
        {
            return 0;
        }

        Tab_LingBaoBase tabLingBaoBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(akUnit.Id);
        if (tabLingBaoBase == null)
        {
            return 0;
        }

        Tab_LingBaoQiLing tabLingBaoQiLing = DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(tabLingBaoBase.Type);
        if (tabLingBaoQiLing == null)
        {
            return 0;
        }

        //当前计算战力
        float powerValue = 0;
        if (akUnit.AttrList.Count == 0)
        {
            if (bActualCombat)
            {
                return 0;
            }
            //未强化加的战力为最小战力
            for (int i = 0; i < tabLingBaoBase.AttrIdList.Count; i++)
            {
                int _attrId = tabLingBaoBase.AttrIdList[i];
                if (_attrId >= 0)
                {
                    int DefaultValue = tabLingBaoQiLing.DefaultAttrValue;
                    if (DefaultValue >= 0)
                    {
                        // For example, base value 500 at DefaultAttrValue 5000 gives 250, which is
                        // truncated to int before CalcCombatPowerByAdd.
                        float AttrPowerPercent = (tabLingBaoBase.AttrValueList[i] * DefaultValue / 10000f);
                        float _powerValue = MyUtility.CalcCombatPowerByAdd((int)AttrPowerPercent, _attrId);
                        if(i==0)
                        {
                            powerValue = _powerValue;
                        }
                        else if(i>0)
                        {
                            powerValue = Mathf.Min(powerValue, _powerValue);
                        }
                    }
                }
            }

            return (long)powerValue;
        }
        long nQiLingCombatPower = 0;
        // Each rolled attribute that matches a base attribute adds CalcCombatPowerByAdd of base
        // value times Rate/10000, truncated to int. For example, base 400 at Rate 12500 gives 500.
        // Rolled ids that are not in the base row add nothing.
        for (int iCounter1 = 0; iCounter1 < akUnit.AttrList.Count; ++iCounter1)
        {
            int _AttrId = akUnit.AttrList[iCounter1].AttrId;
            if (_AttrId >= 0)
            {
                for (int iCounter2 = 0; iCounter2 < tabLingBaoBase.AttrIdList.Count; ++iCounter2)
                {
                    if (_AttrId == tabLingBaoBase.AttrIdList[iCounter2])
                    {
                        //已经强化, 计算战力
                        powerValue = MyUtility.CalcCombatPowerByAdd((int)(tabLingBaoBase.AttrValueList[iCounter2] * akUnit.AttrList[iCounter1].Rate / 10000f), _AttrId);
                        nQiLingCombatPower += (long)powerValue;
                    }
                }
            }
        }
        return nQiLingCombatPower;
    }


    /// <summary>
    /// The hint for a lingbao that is still locked but whose condition is already met. Unlike
    /// CanUnLockLingBao, it shows no tips. It also requires a Tab_LingBaoType row at nId/10
    /// (integer division, so 123 looks up 12) and a base row for the prerequisite. It returns false
    /// for any unlock type other than 1 or 2.
    /// </summary>
    public bool CheckUnLockRedPoint(int nId)
    {
        //已解锁
        if (GetLingBaoUnitById(nId) != null)
        {
            return false;
        }

        Tab_LingBaoBase headLingBaoBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nId);
        if (headLingBaoBase == null)
        {
            return false;
        }

        if (DataInstance<Tab_LingBaoType>.Instance.GetDataById(nId / 10) == null)
        {
            return false;
        }

        int unlockType = headLingBaoBase.UnlockType;
        if (unlockType == 1)//前置器灵等级
        {
            int preLingbaoID = headLingBaoBase.UnlockParam;
            if (DataInstance<Tab_LingBaoBase>.Instance.GetDataById(preLingbaoID) == null)
            {
                return false;
            }

            WELTATROLingBaoUnit preUnit = GetLingBaoUnitById(headLingBaoBase.UnlockParam);
            if (preUnit == null)
            {
                return false;
            }

            if (preUnit.Level < headLingBaoBase.UnlockParamSec)
            {
                return false;
            }

            return true;


        }
        else if (unlockType == 2)//消耗道具
        {
            // An UnlockParamSec of 0 passes even when none of the item is held.
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(headLingBaoBase.UnlockParam) < headLingBaoBase.UnlockParamSec)
            {
                return false;
            }
            return true;
        }

        return false;
    }

    /// <summary>
    /// The hint that a unit can be rolled again. It is false if the unit is locked, if its base,
    /// type or qiling row is missing, or if every base attribute already has a roll at Rate 20000
    /// or above. Otherwise it needs at least ItemCount of the qiling row's ItemId in the backpack.
    /// </summary>
    public bool CheckQiLingRedPoint(int nId)
    {
        WELTATROLingBaoUnit akUnit = GetLingBaoUnitById(nId);
        if (akUnit == null)
        {
            return false;
        }

        Tab_LingBaoBase tabLingBaoBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(akUnit.Id);
        if (tabLingBaoBase == null)
        {
            return false;
        }

        if (DataInstance<Tab_LingBaoType>.Instance.GetDataById(akUnit.Id / 10) == null)
        {
            return false;
        }

        Tab_LingBaoQiLing tabLingBaoQiLing = DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(tabLingBaoBase.Type);
        if (tabLingBaoQiLing == null)
        {
            return false;
        }

        // The all-high check runs only when the counts match. For example, rolls at 20000, 21000
        // and 19000 count 2 of 3, so the item check still runs. With fewer rolls than base
        // attributes, this check is skipped.
        if (tabLingBaoBase.AttrIdList.Count == akUnit.AttrList.Count)
        {
            int count = 0;
            for (int i = 0; i < akUnit.AttrList.Count; i++)
            {
                if (akUnit.AttrList[i].Rate >= 20000)
                {
                    count++;
                }
            }

            if (count == akUnit.AttrList.Count)
            {
                return false;
            }
        }

        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabLingBaoQiLing.ItemId) < tabLingBaoQiLing.ItemCount)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// The hint that a unit can level up. Both the current-level row and the next-level row
    /// (id*1000 + level + 1) must exist, so a unit at its last configured level returns false. The
    /// player must also hold at least the current row's MoneyCost of its MoneyType.
    /// </summary>
    public bool CheckLevelUpRedPoint(int nId)
    {
        WELTATROLingBaoUnit akUnit = GetLingBaoUnitById(nId);
        if (akUnit == null)
        {
            return false;
        }

        if (DataInstance<Tab_LingBaoBase>.Instance.GetDataById(akUnit.Id) == null)
        {
            return false;
        }

        if (DataInstance<Tab_LingBaoType>.Instance.GetDataById(akUnit.Id / 10) == null)
        {
            return false;
        }

        Tab_LingBaoLevelUp tabcurrentLevelUp = DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(akUnit.Id * 1000 + akUnit.Level);
        if (tabcurrentLevelUp == null)
        {
            return false;
        }

        if (DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(akUnit.Id * 1000 + akUnit.Level + 1) == null)
        {
            return false;
        }
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(tabcurrentLevelUp.MoneyType) < tabcurrentLevelUp.MoneyCost)
        {
            return false;
        }
        return true;
    }

    //检查分解红点，由于分解属于灵宝赐福，因此只显示灵宝里的红点
    public bool CheckDecomposeRedPoint()
    {
        if (!CheckFunctionOpen())
        {
            return false;
        }

        List<CItem> ItemList = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        if (ItemList == null)
        {
            return false;
        }

        // Returns true on the first backpack item whose table id is one of the four listed. Null
        // items are skipped quietly, and items with no Tab_CommonItem row are skipped with a
        // warning.
        for (int i = 0; i < ItemList.Count; ++i)
        {
            Tab_CommonItem Tab_Item = ItemList[i] != null && ItemList[i].GetCommonItemTab != null ? ItemList[i].GetCommonItemTab : null;
            if (Tab_Item == null)
            {
                if (ItemList[i] != null)
                {
                    LogModule.WarningLog("LingBaoData CheckDecomposeRedPoint ItemID no found in tab,id is   "+ ItemList[i].ItemId);
                }
                continue;
            }
            if (Tab_Item.Id == 103000410 || Tab_Item.Id == 103000411 || Tab_Item.Id == 103000412 || Tab_Item.Id == 103000413)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns true as soon as one unit passes CheckLevelUpRedPoint. Null entries are skipped.
    /// </summary>
    public bool CanLevelUp()
    {
        bool bLeveUp = false;
        if (LingBaoList == null)
        {
            return false;
        }

        for (int i = 0; i < LingBaoList.Count; i++)
        {
            WELTATROLingBaoUnit akUnit = LingBaoList[i];
            if (akUnit==null)
            {
                continue;
            }

            if (CheckLevelUpRedPoint(akUnit.Id))
            {
                bLeveUp = true;
                break;
            }

        }
        return bLeveUp;
    }

    /// <summary>
    /// Same scan as CanLevelUp, using CheckQiLingRedPoint instead.
    /// </summary>
    public bool CanQiLing()
    {
        bool bQiLing = false;
        if (LingBaoList==null)
        {
            return false;
        }

        for (int i = 0; i < LingBaoList.Count; i++)
        {
            WELTATROLingBaoUnit akUnit = LingBaoList[i];
            if (akUnit == null)
            {
                continue;
            }

            if (CheckQiLingRedPoint(akUnit.Id))
            {
                bQiLing = true;
                break;
            }
        }
        return bQiLing;
    }

    /// <summary>
    /// ORs four hints: any unit can be rolled, any unit can level up, any row of the whole
    /// Tab_LingBaoBase table can be unlocked, or a decompose item is held. Each loop stops at its
    /// first hit, and the decompose check runs every time. A null list returns false before any of
    /// them.
    /// </summary>
    public bool CanShowLingBaoTabRedPoint()
    {
        bool bIsOpen = false;
        bool bQiLing = false;
        bool bLeveUp = false;
        bool bUnLock = false;

        if (LingBaoList == null)
        {
            return false;
        }

        for (int i = 0; i < LingBaoList.Count; i++)
        {
            WELTATROLingBaoUnit akUnit = LingBaoList[i];
            if (akUnit == null)
            {
                continue;
            }

            if (CheckQiLingRedPoint(akUnit.Id))
            {
                bQiLing = true;
                break;
            }

        }

        for (int i = 0; i < LingBaoList.Count; i++)
        {
            WELTATROLingBaoUnit akUnit = LingBaoList[i];
            if (akUnit == null)
            {
                continue;
            }

            if (CheckLevelUpRedPoint(akUnit.Id))
            {
                bLeveUp = true;
                break;
            }

        }

        // This scans every config row, not just unlocked ones. CheckUnLockRedPoint itself rejects
        // ids that are already unlocked.
        List<Tab_LingBaoBase> listData = DataInstance<Tab_LingBaoBase>.Instance.ListData;
        for (int i=0;i< listData.Count;i++)
        {
            if(CheckUnLockRedPoint(listData[i].Id))
            {
                bUnLock = true;
                break;
            }
        }

        bool bCanShowDecompose = CheckDecomposeRedPoint();

        return bQiLing | bLeveUp | bUnLock | bCanShowDecompose;
    }


    /// <summary>
    /// Returns true only when row nId unlocks by item (type 2) and that item is nItemId. A missing
    /// row gives false.
    /// </summary>
    public bool CheckUnLockItem(int nId,int nItemId)
    {
        Tab_LingBaoBase _tabLingBaoBase;
        _tabLingBaoBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nId);
        if (_tabLingBaoBase == null)
        {
            return false;
        }

        if (_tabLingBaoBase.UnlockType==2 && _tabLingBaoBase.UnlockParam == nItemId)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Reads bit 180 of the player's FunctionOpen flags through BitOperator.GetBitFlag. Within this
    /// class it gates only CheckDecomposeRedPoint.
    /// </summary>
    bool CheckFunctionOpen()
    {
        return BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 180);
    }

}
