/*
 * Holds the player's wing progress on the client: the big and small level, the experience, the
 * matching Tab_WingBase row, the equipped look id, and the collection of owned wing looks. Server
 * replies come in through InitData, Pratise, Break, WingChange, UpdateWingUnit and
 * SetWingStarLevelList. Each one updates this state, then fires CEventManager events and shows
 * tips so the UI and red-point hints can refresh. The hint checks compare the current level row,
 * and the Tab_WingTransmog rows, against the player's level and backpack item counts. Owned looks
 * are kept both in a list and in a dictionary keyed by Id, and AddWingUnit and RemoveWingUnit keep
 * the two in step.
 */
using Garrevex;
using System.Collections.Generic;
using static FittingManager;
using System;

public class WingData 
{
    /// <summary>
    /// How a wing look unlocks (the UnlockType column): 0 when the wing reaches the base row UnlockID;
    /// 1 is a fashion look.
    /// </summary>
    public enum eWingUnlockType
    {
        CondWingLvlUp = 0,
    }

    #region 属性
    public int Exp;
    /// <summary>
    /// Compared as an int against GetMaxLevel; an INVALID value after CleanUp has no matching table
    /// row.
    /// </summary>
    public eWingBigLevel WingBigLevel;
    public eWingSmallLevel WingSmallLevel;
    /// <summary>
    /// Row for the current big and small level; null until the level is set or when no row matches,
    /// and the Wing* properties then return -1.
    /// </summary>
    public Tab_WingBase WinBaseData;
    private int m_WingId;           // 当前使用的ID
    private List<WELTATROWingUnit> m_WingList = new List<WELTATROWingUnit>();   // 已获得翅膀列表
    /// <summary>
    /// Same units as m_WingList keyed by Id, used for lookups; both collections change only
    /// together.
    /// </summary>
    private Dictionary<int, WELTATROWingUnit> m_WingDict = new Dictionary<int, WELTATROWingUnit>();
    /// <summary>
    /// Cache for GetMaxLevel; -1 means not computed yet, and CleanUp leaves it as it is.
    /// </summary>
    private int m_MaxLevel = -1;      // 最大级别
    #endregion
    #region 共有方法
    /// <summary>
    /// Returns the live list, so changes made by callers bypass the dictionary.
    /// </summary>
    public List<WELTATROWingUnit> GetWingLst()
    {
        return m_WingList;
    }
    public int WingId
    {
        get { return m_WingId; }
        // Setting the id also pushes it to FittingManager as the equipped wing, so every
        // assignment through this property, including the one in InitData, updates the fitting
        // display.
        set
        {
            m_WingId = value;
            Singleton<FittingManager>.Instance.SetEquipId(EFittingType.Wing, m_WingId);
        }
    }

    public int SelectedWingId { get; set; }

    public int WingPowerMax
    {
        get
        {
            if (null != this.WinBaseData)
            {
                return this.WinBaseData.WingPowerMax;
            }
            return -1;
        }
    }

    public int WingPowerRecover
    {
        get
        {
            if (null != this.WinBaseData)
            {
                return this.WinBaseData.WingPowerRecover;
            }
            return -1;
        }
    }

    public float WingFlySpeed
    {
        get
        {
            if (null != this.WinBaseData)
            {
                return this.WinBaseData.FlySpeed;
            }
            return -1f;
        }
    }

    public float WingQuickenFlySpeed
    {
        get
        {
            if (null != this.WinBaseData)
            {
                return this.WinBaseData.QuickenFlySpeed;
            }
            return -1f;
        }
    }

    /// <summary>
    /// 清除数据
    /// </summary>
    public void CleanUp()
    {
        Exp = 0;
        WingBigLevel = eWingBigLevel.INVALID;
        WingSmallLevel = eWingSmallLevel.INVALID;
        WinBaseData = null;
        SelectedWingId = -1;

        if (m_WingDict != null)
            m_WingDict.Clear();

        if (m_WingList != null)
            m_WingList.Clear();
    }

    /// <summary>
    /// 根据等级取翅膀数据
    /// </summary>
    /// <param name="bigLevel"></param>
    /// <param name="smallLevel"></param>
    /// <returns></returns>
    public static Tab_WingBase GetWingDataByLevel(eWingBigLevel bigLevel, eWingSmallLevel smallLevel)
    {
        List<Tab_WingBase> tabList = DataInstance<Tab_WingBase>.Instance.ListData;
        for (int i = 0; i < tabList.Count; i++)
        {
            Tab_WingBase tabData = tabList[i];

            if (tabData.StateLevel == (int)bigLevel && tabData.FloorLevel == (int)smallLevel)
            {
                return tabData;
            }
        }
        return null;
    }
    /// <summary>
    /// 初始化翅膀基本数据
    /// </summary>
    /// <param name="bigLevel"></param>
    /// <param name="smallLevel"></param>
    /// <param name="exp"></param>
    /// <param name="wingId"></param>
    public void InitData(eWingBigLevel bigLevel, eWingSmallLevel smallLevel, int exp, int wingId)
    {
        WingBigLevel = bigLevel;
        WingSmallLevel = smallLevel;
        Exp = exp;
        WingId = wingId;

        // The row is looked up after the levels are stored, so WinBaseData always matches the
        // levels passed in here.
        WinBaseData = GetWingDataByLevel(bigLevel, smallLevel);
    }

    /// <summary>
    /// Applies a practise result: the levels are always overwritten, and the tip, the base row
    /// refresh and the red-point checks happen only when the big or small level actually changed.
    /// </summary>
    public void Pratise(int nType, eWingBigLevel bigLevel, eWingSmallLevel smallLevel, int exp, int addExp)
    {
        eWingBigLevel tempBigWingLevel = WingBigLevel;
        eWingSmallLevel tempSmallWingLevel = WingSmallLevel;

        WingBigLevel = bigLevel;
        WingSmallLevel = smallLevel;

        // When nType is 4, no level-up tip is shown, although the data and events below still
        // update.
        if (nType != 4)
        {
            if (tempBigWingLevel != WingBigLevel || tempSmallWingLevel != WingSmallLevel)
            {
                MessageTipManager.ShowTips(eTipMsgId.WING_UP_LEVEL);
            }
        }

        // The row is also reloaded when WinBaseData is null, so a first call fills it even when
        // the levels did not change.
        if (WinBaseData == null ||
            tempBigWingLevel != WingBigLevel ||
            tempSmallWingLevel != WingSmallLevel)
        {
            WinBaseData = GetWingDataByLevel(WingBigLevel, WingSmallLevel);
            if (Singleton<ObjManager>.GetInstance().MainPlayer != null)
            {
                Singleton<ObjManager>.GetInstance().MainPlayer.BaseAttr.WingId = WingId;
            }
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnWingBtn, CheckWingBreakBtnHint());
            GameManager.gameManager.UpAndRedPointManager.CheckWingLevelUp();
        }

        // The progress and unlock-check events fire on every call, whether or not the level
        // changed.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateWingPromoteProgress, WingBigLevel, WingSmallLevel, addExp);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckUnLockWing);
    }

    /// <summary>
    /// 当前是否可以进阶
    /// </summary>
    /// <returns></returns>
    public bool IsCanBreak()
    {
        if (WinBaseData == null)
        {
            return false;
        }

        // A break is offered once the small level reaches 5; it needs a loaded base row but does
        // not check the big level cap, which IsAllFullLevel handles.
        return (int)WingSmallLevel >= 5;
    }

    /// <summary>
    /// 进阶
    /// </summary>
    /// <param name="vMsg"></param>
    public void Break(GC_WingPractise_Ret vMsg)
    {
        if (vMsg.result == (int)OpResultType.OPRESULT_SUCC)
        {
            WingBigLevel = (eWingBigLevel)vMsg.wingBigLevel;
            WingSmallLevel = (eWingSmallLevel)vMsg.wingSmallLevel;
            Exp = vMsg.exp;

            WinBaseData = GetWingDataByLevel(WingBigLevel, WingSmallLevel);

            GameManager.gameManager.SoundManager.PlaySoundEffect(22024, 1.0f);
            //翅膀进阶特效
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateWingPromoteLevel, WingBigLevel, WingSmallLevel, false);
            CEventManager.Instance.FireEvent(EEventType.Event_WingPanelPlayBreakEffect);

            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnWingBtn, CheckWingBreakBtnHint());
            GameManager.gameManager.UpAndRedPointManager.CheckWingLevelUp();
        }
        else
        {
            // Result codes starting at 1 map onto consecutive tip ids; for example, a result of 3
            // shows WING_BREAK_RES1 + 2.
            MessageTipManager.ShowTips(eTipMsgId.WING_BREAK_RES1 + vMsg.result - 1);
        }
    }

    /// <summary>
    /// 翅膀切换
    /// </summary>
    /// <param name="vMsg"></param>
    public void WingChange(GC_WingChange_Ret vMsg)
    {
        if (vMsg.result == (int)OpResultType.OPRESULT_SUCC)
        {
            // Type 0 equips the look named in the reply; any other type is treated as an
            // activation, which leaves WingId unchanged and only refreshes the panels and the
            // unlock hint.
            if (vMsg.type == 0)
            {//翅膀切换
                WingId = vMsg.wingId;
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateWingChange, vMsg.wingId);

                Tab_WingTransmog tabData = DataInstance<Tab_WingTransmog>.Instance.GetDataById(vMsg.wingId);
                if (tabData != null)
                {
                    MessageTipManager.ShowTips(eTipMsgId.WING_CHANGE_SUCCESS_ITEM, tabData.Name);
                }

                if (Singleton<ObjManager>.GetInstance().MainPlayer != null)
                {
                    Singleton<ObjManager>.GetInstance().MainPlayer.BaseAttr.WingId = WingId;
                }
            }
            else
            {
                //翅膀激活
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateWingChange, WingId);

                CEventManager.Instance.FireEvent(EEventType.Event_ShowActivateWingPanel, vMsg.wingId);

                CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnFantacyWingTabBtn, CheckUnLockWingBtnHint());
            }
            
        }
        else
        {
            // Failure tips use the same offset scheme as Break: result n shows WING_CHANGE_RSULT1
            // + n - 1.
            MessageTipManager.ShowTips(eTipMsgId.WING_CHANGE_RSULT1 + vMsg.result - 1);
        }
    }

    /// <summary>
    /// 是否大小级都满级了
    /// </summary>
    /// <returns></returns>
    public bool IsAllFullLevel()
    {
        // Fully levelled means the big level has reached the table-derived maximum and the small
        // level is at least 5.
        return ((int)WingBigLevel >= GetMaxLevel() && (int)WingSmallLevel >= 5);
    }

    /// <summary>
    /// 翅膀升级道具检查
    /// </summary>
    public void OnItemChange()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateWingPromoteItemCost, true);

        bool isShowUnLockBtn = CheckUnLockWingBtnHint();

        CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnWingBtn, CheckWingBreakBtnHint() || isShowUnLockBtn);

        if (GameManager.gameManager.UpAndRedPointManager != null)
        {
            GameManager.gameManager.UpAndRedPointManager.CheckWingLevelUp();
        }

        CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnFantacyWingTabBtn, isShowUnLockBtn);
    }

    /// <summary>
    /// 更新翅膀单元
    /// </summary>
    /// <param name="vWingUnit"></param>
    public void UpdateWingUnit(WELTATROWingUnit vWingUnit)
    {
        int nId = vWingUnit.Id;
        // Worked out before the removal below, so only an Id never seen before counts as a first
        // unlock.
        bool isFirstUnlock = false;
        if (!m_WingDict.ContainsKey(nId))
        {
            isFirstUnlock = true;
        }

        if (m_WingDict.ContainsKey(nId))
        {
            RemoveWingUnit(nId);
        }
        AddWingUnit(vWingUnit);
        Tab_WingTransmog transmogData = DataInstance<Tab_WingTransmog>.Instance.GetDataById(nId);
        // Looks unlocked by item either open the new-model window, when it is not already showing,
        // or refresh the already open panels through events.
        if (transmogData != null && transmogData.UnlockType == (int)eFittingUnlockType.Item)
        {
            if (UIManager.GetUIByUIInfo(EUIID.GetNewModelUILogic) == null)
            {
                UIManager.ShowUI(EUIID.GetNewModelUILogic, (bool b, object[] param) =>{CEventManager.Instance.FireEvent<int, Games.GlobeDefine.GetNewModelType, GetNewModelUILogic.VoidDel>(EEventType.Event_ShowGetNewModelUI, nId, Games.GlobeDefine.GetNewModelType.NewModel_Wing, null);});
            }
            else
            {
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateWingChange, nId);
                CEventManager.Instance.FireEvent(EEventType.Event_ShowActivateWingPanel, nId);
                CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnFantacyWingTabBtn, CheckUnLockWingBtnHint());
            }
        }

        if (isFirstUnlock)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_FittingUnLock, nId);
        }
    }

    /// <summary>
    /// 删除翅膀单元
    /// </summary>
    /// <param name="nId"></param>
    public void DelWingUnit(int nId)
    {
        if (m_WingDict.ContainsKey(nId))
        {
            RemoveWingUnit(nId);
        }
    }

    /// <summary>
    /// Duplicate Ids are ignored, which keeps the list and the dictionary holding the same units.
    /// </summary>
    private void AddWingUnit(WELTATROWingUnit vUnit)
    {
        if (!m_WingDict.ContainsKey(vUnit.Id))
        {
            m_WingList.Add(vUnit);
            m_WingDict.Add(vUnit.Id, vUnit);
        }
    }

    public void InitWingUnits(List<WELTATROWingUnit> vList)
    {
        // A null or empty list returns before the clear, so the units already held stay in place.
        if ((null == vList) || (vList.Count <= 0)) return;
        m_WingList.Clear();
        m_WingDict.Clear();
        for (int i = 0; i < vList.Count; i++)
        {
            WELTATROWingUnit vWing = vList[i];
            AddWingUnit(vWing);
        }
    }

    public WELTATROWingUnit GetWingUnit(int nId)
    {
        WELTATROWingUnit vData;
        if (m_WingDict.TryGetValue(nId, out vData))
        {
            return vData;
        }

        return null;
    }

    /// <summary>
    /// Precondition: the Id must be present, since the dictionary indexer throws otherwise; both
    /// callers check ContainsKey first.
    /// </summary>
    private void RemoveWingUnit(int nId)
    {
        WELTATROWingUnit vWingUnit = m_WingDict[nId];
        m_WingList.Remove(vWingUnit);
        m_WingDict.Remove(nId);
    }


    /// <summary>
    /// 翅膀升阶提示
    /// </summary>
    /// <returns></returns>
    public bool CheckWingBreakBtnHint()
    {
        if (IsAllFullLevel())
        {
            return false;
        }

        if (IsCanBreak())
        {
            if (WinBaseData.BreakItemID == 0)
            {
                return true;
            }
            // Looks up the same level row again, so a null result here returns false instead of
            // reading the break requirements.
            Tab_WingBase tabData = GetWingDataByLevel(WingBigLevel, WingSmallLevel);
            if (tabData == null)
            {
                return false;
            }

            if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= tabData.LevelLimit)
            {
                if (GameManager.gameManager.PlayerDataPool.m_oBackPack.GetItemCountByDataId(tabData.BreakItemID) >= tabData.BreakItem)
                {
                    return true;
                }
            }

            return false;
        }

        if (WinBaseData != null &&
            GameManager.gameManager.PlayerDataPool.m_oBackPack.GetItemCountByDataId(WinBaseData.PayItemID) >= WinBaseData.PayItem)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Description:检测解锁翅膀按钮
    /// </summary>
    public bool CheckUnLockWingBtnHint()
    {
        List<Tab_WingTransmog> tabList = DataInstance<Tab_WingTransmog>.Instance.ListData;

        for (int i = 0; i < tabList.Count; i++)
        {
            Tab_WingTransmog tabData = tabList[i];
            if (!tabData.IsShowOnUI)
            {
                continue;
            }
            if (tabData.UnlockType == (int)eFittingUnlockType.Item &&
                GetWingUnit(tabData.ID) == null &&
                GameManager.gameManager.PlayerDataPool.m_oBackPack.GetItemCountByDataId(tabData.UnLockItemId) >= tabData.UnLockItemNum)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 最大级别 BigLevel = Level/5
    /// </summary>
    /// <returns></returns>
    public int GetMaxLevel()
    {
        if (m_MaxLevel < 0)
        {
            int nLevel = 1;
            List<Tab_WingBase> tabList = DataInstance<Tab_WingBase>.Instance.ListData;
            for (int i = 0; i < tabList.Count; i++)
            {
                Tab_WingBase tabData = tabList[i];

                if (tabData.StateLevel > 0)
                {
                    nLevel++;
                }
            }
            m_MaxLevel = (nLevel - 1) / 5;
        }
        return m_MaxLevel;
    }

    /// <summary>
    /// Copies the star-level fields from the reply into the owned unit; a null reply or an unowned
    /// AvatarId changes nothing.
    /// </summary>
    public void SetWingStarLevelList(GC_FittingLevelUp_Ret vMsg)
    {
        if (vMsg == null) return;
        WELTATROWingUnit pMountData = GetWingUnit(vMsg.AvatarId);
        if (pMountData == null) return;
        pMountData.LevelUpId = vMsg.LevelID;
        pMountData.SmallLevel = vMsg.SmallLevel;
        pMountData.SmallTotalLevel = vMsg.SmallTotalLevel;
    }

    /// <summary>
    /// The per-look getters below return -1 when the look is not owned.
    /// </summary>
    public int GetWingUnitLevelUpId(int nId)
    {
        var unit = GetWingUnit(nId);
        if (unit != null)
            return unit.LevelUpId;
        return -1;
    }

    public int GetWingUnitSmallLevel(int nId)
    {
        var unit = GetWingUnit(nId);
        if (unit != null) return unit.SmallLevel;
        return -1;
    }
    public int GetWingUnitSmallTotalLevel(int nId)
    {
        var unit = GetWingUnit(nId);
        if (unit != null) return unit.SmallTotalLevel;
        return -1;
    }
    #endregion
}
