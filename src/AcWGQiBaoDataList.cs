/*
 * Holds the state for one activity: the server mission list with statuses and progress, the level
 * reward list, and the current experience and level. Level values can carry an offset of 1000, so
 * levels are compared modulo 1000 while CurLevelBaseId keeps the raw number. Before each exp or
 * level update, the previous values go to OldExp and OldLevel unless IsSliderPlaying is set;
 * SetOldLvAndExp(false) catches them up afterwards. A mission progress update spreads to every
 * mission of the same subclass through a lookup built lazily from the mission table. The red-point
 * checks read these values together with backpack item counts.
 */
using Garrevex;
using System.Collections.Generic;

public class AcWGQiBaoDataList
{
    /// <summary>
    /// Mission table rows grouped by SubClassID, using lists taken from MyListPool. The map is
    /// built on the first progress update that needs it.
    /// </summary>
    private Dictionary<int, List<Tab_ActWanGuMissionBase>> m_TabMBaseBySubClass;
    //主界面小红点数据
    public int AcWGQiBaoId { get; private set; }
    public int BaoXiangId { get; private set; }
    public int BaoXiangNum { get; private set; }
    //成就界面数据
    public List<WanGuMissionUnitData> AcQBStepMissionDataList { get; private set; }
    //晋升相关界面数据
    public int OldExp { get; private set; }
    public int OldLevel { get; set; }
    public int CurWorldLv { get; private set; }
    public int CurExp { get; private set; }
    public int CurLevel { get; private set; }
    public int CurLevelBaseId { get; private set; }
    public List<int> CriticalCount { get; private set; }
    public int MoneyCost { get; private set; }
    public bool IsQuick { get; private set; }
    public bool IsSeniorOpened { get; set; }
    public bool IsCheckSelected { get; set; }
    public bool IsSliderPlaying { get; set; }//动画播放过程中，不断更新exp的值需要缓存
    public List<WanGuPropLevelData> AcQBLevelAwDataList { get; private set; }

    public AcWGQiBaoDataList()
    {
        if (AcQBStepMissionDataList == null)
        {
            AcQBStepMissionDataList = new List<WanGuMissionUnitData>();
        }
        if (AcQBLevelAwDataList == null)
        {
            AcQBLevelAwDataList = new List<WanGuPropLevelData>();
        }

        // Leaving the map null defers its build until a mission progress update needs it.
        m_TabMBaseBySubClass = null;
        CleanUp();
    }

    #region Data
    public WanGuMissionUnitData GetQBStepMissionDataById(int mMiBaseId)
    {
        if (AcQBStepMissionDataList == null)
        {
            return null;
        }

        WanGuMissionUnitData mData;
        for (int i = 0; i < AcQBStepMissionDataList.Count; i++)
        {
            mData = AcQBStepMissionDataList[i];
            if (mData != null && mData.Id == mMiBaseId)
            {
                return mData;
            }
        }
        return null;
    }

    public int GetQBStepMissionBoxCount()
    {
        if (AcQBStepMissionDataList == null)
        {
            return 0;
        }
        return AcQBStepMissionDataList.Count;
    }

    public List<int> GetAcQBPropLevelAwIds()
    {
        // The returned list comes from MyListPool<int>.Get rather than a fresh allocation.
        List<int> mAwIds = MyListPool<int>.Get();
        int mAwIndex = -1;
        List<Tab_ActWanGuPropLevelBase> datas = DataInstance<Tab_ActWanGuPropLevelBase>.Instance.ListData;
        Tab_ActWanGuPropLevelBase item;
        for (int i = 0; i < datas.Count; i++)
        {
            item = datas[i];
            if (item != null && item.ActWanGuId == AcWGQiBaoId)
            {
                // The tier index is computed from the first matching row's level limits and then
                // applied to every later row.
                if (mAwIndex == -1)
                {
                    //随世界Lv设置档次
                    mAwIndex = GetAwIndexByWorldLv(item.LevelLimitList);
                }
                // Each matching row contributes the reward ID at that tier position of its
                // LevelRewardList.
                mAwIds.Add(item.LevelRewardList[mAwIndex]);
            }
        }
        return mAwIds;
    }

    public WanGuPropLevelData GetAcQBLevelAwDataItem(int mlv)
    {
        if (AcQBLevelAwDataList == null)
        {
            return null;
        }

        for (int i = 0; i < AcQBLevelAwDataList.Count; i++)
        {
            //排除万鬼附体，等级数据包含万鬼附体1000
            if (AcQBLevelAwDataList[i].Level % 1000 == mlv)
            {
                return AcQBLevelAwDataList[i];
            }
        }
        return null;
    }

    public Tab_ActWanGuPropLevelBase GetTabActWanGuPropLevelBase(int mLv)
    {
        List<Tab_ActWanGuPropLevelBase> datas = DataInstance<Tab_ActWanGuPropLevelBase>.Instance.ListData;
        Tab_ActWanGuPropLevelBase item;
        for (int i = 0; i < datas.Count; i++)
        {
            item = datas[i];
            // This matches the raw Level with no modulo, so callers pass the full level value.
            if (item != null && item.ActWanGuId == AcWGQiBaoId && item.Level == mLv)
            {
                return item;
            }
        }
        return null;
    }

    #endregion

    public void SetOldLvAndExp(bool isPlaying)
    {
        // While the slider animates the Old values stay frozen. Passing false copies the current
        // values across at once.
        IsSliderPlaying = isPlaying;
        if (!isPlaying)
        {
            OldExp = CurExp;
            OldLevel = CurLevel;
        }
    }

    #region Red_Point
    //万鬼附体红点
    public bool CheckWGiBaoTotalRed()
    {
        if (CheckQBStepMissionRed())
        {
            return true;
        }
        return CheckQBLevelAwRed();
    }

    public bool CheckQBStepMissionRed()
    {
        // A Status of 1 counts as a pending mission reward for the dot.
        for (int i = 0; i < AcQBStepMissionDataList.Count; i++)
        {
            if (AcQBStepMissionDataList[i].Status == 1)
            {
                return true;
            }
        }
        return false;
    }

    public bool CheckQBStepMissionRedItem(int mClass, int mSubClass = -1)
    {
        WanGuMissionUnitData mData;
        Tab_ActWanGuMissionBase mTabData;
        for (int i = 0; i < AcQBStepMissionDataList.Count; i++)
        {
            mData = AcQBStepMissionDataList[i];
            mTabData = DataInstance<Tab_ActWanGuMissionBase>.Instance.GetDataById(mData.Id);
            // An mClass of -1 matches nothing, while an mSubClass of -1 matches every subclass
            // within the class.
            if (mTabData != null && mClass != -1 && mTabData.ClassID == mClass)
            {
                if (mSubClass == -1 || mTabData.SubClassID == mSubClass)
                {
                    if (mData.Status == 1)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public bool CheckQBLevelAwRed()
    {
        if (IsRedCanQBLevelUp())
        {
            return true;
        }
        return IsRedCanQBLevelAw();
    }

    public bool IsRedCanQBLevelUp()
    {
        // There is no dot once CurLevel reaches the last entry's level modulo 1000. Below that, a
        // dot shows while at least one PropLevelCostItemId item is held.
        if (AcQBLevelAwDataList != null && AcQBLevelAwDataList.Count > 0 && CurLevel >= AcQBLevelAwDataList[AcQBLevelAwDataList.Count - 1].Level % 1000)
        {
            return false;
        }
        Tab_ActWanGuConfig mTabData = DataInstance<Tab_ActWanGuConfig>.Instance.GetDataById(AcWGQiBaoId);
        if (mTabData == null)
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mTabData.PropLevelCostItemId) > 0;
    }

    private bool IsRedCanQBLevelAw()
    {
        WanGuPropLevelData mData;
        for (int i = 0; i < AcQBLevelAwDataList.Count; i++)
        {
            mData = AcQBLevelAwDataList[i];
            // Any reached level whose low reward has not been claimed raises the dot.
            if (!mData.LowRewardStatus && mData.Level % 1000 <= CurLevel)
            {
                return true;
            }
        }
        return false;
    }
    #endregion

    #region Sync
    internal void SyncAcQBMissionDataList(WELTATROWanGuQiBaoMissionData itemData)
    {
        AcWGQiBaoId = itemData.ActStartId;
        BaoXiangId = itemData.BaoXiangId;
        BaoXiangNum = itemData.BaoXiangNum;
        AcQBStepMissionDataList = itemData.MissionData;
    }
    internal void SyncAcQBLevelAwData(WELTATROWanGuQiBaoPropData itemData)
    {
        if (itemData == null)
        {
            return;
        }
        // Captures the values about to be overwritten, so an animation can run from the old values
        // to the new ones.
        SetOldInfo(CurExp, CurLevel);
        CurExp = itemData.CurExp;
        // Example: a raw level of 1012 stores CurLevel 12 and CurLevelBaseId 1012.
        CurLevel = itemData.CurLevel % 1000;
        CurLevelBaseId = itemData.CurLevel;
        AcQBLevelAwDataList = itemData.PropLevelData;
        IsSeniorOpened = itemData.OpenHightReward;
        CurWorldLv = itemData.ActStartWorldLvl;
    }

    internal void SyncAcQBMissionDataItem(int nAwId, EAcWGQiBaoAwType mState, int nProgress = -1)
    {
        if (AcQBStepMissionDataList == null)
        {
            return;
        }
        for (int i = 0; i < AcQBStepMissionDataList.Count; i++)
        {
            if (AcQBStepMissionDataList[i].Id == nAwId)
            {
                // The box count rises only when status moves from 0 to CanGet, so a repeated
                // CanGet update does not count twice. Only the first entry with a matching Id is
                // updated.
                if (AcQBStepMissionDataList[i].Status == 0 && mState == EAcWGQiBaoAwType.CanGet)
                {
                    BaoXiangNum++;
                }
                AcQBStepMissionDataList[i].Status = (int)mState;
                break;
            }
        }
        // -1 means the message carries no progress, so only the status changes.
        if (nProgress == -1)
        {
            return;
        }
        Tab_ActWanGuMissionBase mData = DataInstance<Tab_ActWanGuMissionBase>.Instance.GetDataById(nAwId);
        if (mData == null)
        {
            return;
        }
        if (m_TabMBaseBySubClass == null)
        {
            InitabMBaseBySubClass();
        }
        if (mData == null || m_TabMBaseBySubClass == null || !m_TabMBaseBySubClass.ContainsKey(mData.SubClassID))
        {
            return;
        }
        // Every mission sharing the updated mission's SubClassID, itself included, gets the same
        // progress value. Missions not in the list are skipped.
        List<Tab_ActWanGuMissionBase> datas = m_TabMBaseBySubClass[mData.SubClassID];
        for (int i = 0; i < datas.Count; i++)
        {
            SetQBMissionPropItem(datas[i].ID, nProgress);
        }
    }

    internal void SyncQBExpAndLv(GC_UpdateWanGuPropExp mProp)
    {
        SetOldInfo(CurExp, CurLevel);
        CurExp = mProp.CurExp;
        CurLevel = mProp.Level % 1000;
        CurLevelBaseId = mProp.Level;
        CriticalCount = mProp.CriticalCount;
        MoneyCost = mProp.MoneyCost;
        IsQuick = mProp.IsQuick;
    }

    internal void SyncAcQBLevelAwDataItem(int mAwId)
    {
        if (AcQBLevelAwDataList == null)
        {
            return;
        }
        for (int i = 0; i < AcQBLevelAwDataList.Count; i++)
        {
            // Compares the raw level with the award ID, with no modulo. The high reward is marked
            // only when IsSeniorOpened is set.
            if (AcQBLevelAwDataList[i].Level == mAwId)
            {
                if (IsSeniorOpened)
                {
                    AcQBLevelAwDataList[i].HighRewardStatus = true;
                }
                AcQBLevelAwDataList[i].LowRewardStatus = true;
                return;
            }
        }
    }

    private void CleanUp()
    {
        AcQBStepMissionDataList.Clear();
        AcQBLevelAwDataList.Clear();
        // Clearing the map means it is rebuilt from the table on the next progress update.
        m_TabMBaseBySubClass = null;
        IsCheckSelected = false;
        IsSliderPlaying = false;
    }

    private int GetAwIndexByWorldLv(List<int> lvs)
    {
        // Returns the highest index whose threshold is reached, ignoring -1 entries, and falls
        // back to 0. Example: thresholds [0, 50, 80, -1] with world level 60 give 1.
        for (int i = lvs.Count - 1; i >= 0; i--)
        {
            if (CurWorldLv >= lvs[i] && lvs[i] != -1)
            {
                return i;
            }
        }
        return 0;
    }

    private void InitabMBaseBySubClass()
    {
        if (m_TabMBaseBySubClass == null)
        {
            m_TabMBaseBySubClass = new Dictionary<int, List<Tab_ActWanGuMissionBase>>();
        }
        else
        {
            // A rebuild returns the previous grouped lists to the pool before clearing the map.
            foreach (int key in m_TabMBaseBySubClass.Keys)
            {
                MyListPool<Tab_ActWanGuMissionBase>.Recycle(m_TabMBaseBySubClass[key]);
            }
            m_TabMBaseBySubClass.Clear();
        }
        List<Tab_ActWanGuMissionBase> datas = DataInstance<Tab_ActWanGuMissionBase>.Instance.ListData;
        Tab_ActWanGuMissionBase item;
        int subClass;
        for (int i = 0; i < datas.Count; i++)
        {
            item = datas[i];
            if (item != null)
            {
                subClass = item.SubClassID;
                if (m_TabMBaseBySubClass.ContainsKey(subClass))
                {
                    m_TabMBaseBySubClass[subClass].Add(item);
                }
                else
                {
                    List<Tab_ActWanGuMissionBase> mList = MyListPool<Tab_ActWanGuMissionBase>.Get();
                    mList.Add(item);
                    m_TabMBaseBySubClass.Add(subClass, mList);
                }
            }
        }
    }

    private void SetQBMissionPropItem(int nAwId, int mProp)
    {
        if (AcQBStepMissionDataList == null)
        {
            return;
        }

        for (int i = 0; i < AcQBStepMissionDataList.Count; i++)
        {
            if (AcQBStepMissionDataList[i].Id == nAwId)
            {
                AcQBStepMissionDataList[i].Progress = mProp;
                return;
            }
        }
    }

    private void SetOldInfo(int exp, int lv)
    {
        // Skipped while the slider plays, so OldExp and OldLevel keep the starting point of the
        // running animation.
        if (!IsSliderPlaying)
        {
            OldExp = exp;
            OldLevel = lv;
        }
    }
    #endregion
}
