/*
 * Tracks main-line chapter progress as one packed int, where chapter = value / 1000 and percent =
 * value % 1000. Claimed chapter rewards are a byte bitmask, with bit i for chapter i + 1. The
 * properties derive the current chapter, its percent, whether the chapter has no reward row, and
 * the lowest claimable chapter. UpdateMissionProc applies a new progress value to the player
 * pool's instance and fires events that refresh reward display or play the chapter progress
 * effect. ClearData sets the start state.
 */
using Garrevex;

public class MissionSectionData
{
    /// <summary>
    /// A value of 2035 means chapter 2 at 35 percent.
    /// </summary>
    private int m_missionSectionProc;                   // 章节任务进度
    private byte[] m_missionSectionReward;              // 章节任务奖励情况
    public byte[] MissionSectionReward
    {
        get { return m_missionSectionReward; }
        set { m_missionSectionReward = value; }
    }
    public int MissionSectionProc
    {
        get { return m_missionSectionProc; }
        set { m_missionSectionProc = value; }
    }

    // 删除玩家数据
    public void ClearData()
    {
        // 10 bytes give 80 reward bits, and 1000 decodes to chapter 1 at 0 percent.
        m_missionSectionReward = new byte[10];
        m_missionSectionProc = 1000;
    }

    /// <summary>
    /// 获取尚未领取的最小未完成章节（可领奖章节）,只考虑奖励上限开放的情况
    /// </summary>
    public int MissionSectionIdOfUnGetReward
    {
        get
        {
            // Scans chapters 1 up to the current one, or the whole reward table once all are
            // complete, and returns the first with its bit unset. If all are set, it returns the
            // current chapter when that is at 100 percent, else -1. With chapter 3 current,
            // chapter 1 claimed and chapter 2 not, it returns 2.
            int maxSectionID;
            int currentSecId = MissionSectionId;
            if( IsAllSectionComplete )
            {
                maxSectionID = DataInstance<Tab_MissionSectionReward>.Instance.ListData.Count;
            }
            else
            {
                maxSectionID = currentSecId;
            }

            for (int i = 0; i < maxSectionID; ++i)
            {
                if (!BitOperator.GetBitFlag(m_missionSectionReward, i))
                {
                    return i + 1;
                }
            }
            // 当前章节的任务奖励已经领取,且当前章节任务完成的情况下
            if (MissionSectionPercent == 100)
            {
                return currentSecId;
            }
            return -1;
        }
    }
    /// <summary>
    /// 检查现在有章节奖励可领取
    /// </summary>
    public bool IsCanGetSectionReward()
    {
        // Once all chapters are complete, any unclaimed chapter inside the table counts.
        int nMinNotGetSectionReward = MissionSectionIdOfUnGetReward;

        if (IsAllSectionComplete)
        {
            var vectMissionSecRewardData = DataInstance<Tab_MissionSectionReward>.Instance.ListData;

            if (nMinNotGetSectionReward > 0 && nMinNotGetSectionReward <= vectMissionSecRewardData.Count)
            {
                return true;
            }
            return false;
        }
        // Otherwise an unclaimed earlier chapter counts, as does a current chapter at 100 percent,
        // even if that chapter is already claimed.
        return (nMinNotGetSectionReward > 0 && nMinNotGetSectionReward < MissionSectionId) || (MissionSectionPercent == 100);
    }
    /// <summary>
    /// 当前章节ID
    /// </summary>
    public int MissionSectionId
    {
        get { return m_missionSectionProc / 1000; }
    }
    /// <summary>
    /// 当前章节百分比
    /// </summary>
    public int MissionSectionPercent
    {
        get { return m_missionSectionProc % 1000; }
    }
    /// <summary>
    /// 全部章节任务都已完成
    /// </summary>
    public bool IsAllSectionComplete
    {
        get
        {
            // True when no reward row exists for the current chapter id, meaning progress is past
            // the last configured chapter.
            Tab_MissionSectionReward tabMissionSecRewardData = DataInstance<Tab_MissionSectionReward>.Instance.GetDataById(MissionSectionId);
            return tabMissionSecRewardData == null;
        }
    }
    /// <summary>
    /// 更新任务主线进度
    /// </summary>
    public void UpdateMissionProc(bool bIsInit, bool bIsMissionCompelete, int nMissionSectionProc)
    {
        // Works on the player pool's shared instance, which may differ from this object.
        MissionSectionData missionSectionData = GameManager.gameManager.PlayerDataPool.MissionSectionData;
        // 초기화시
        if (bIsInit)
        {
            // On init the stored progress may only stay the same or rise; a lower value is logged
            // and ignored.
            if (nMissionSectionProc >= missionSectionData.MissionSectionProc)
            {
                missionSectionData.MissionSectionProc = nMissionSectionProc;
                return;
            }
            else
            {
                LogModule.ErrorLog("章節進度錯誤:" + nMissionSectionProc.ToString());
                return;
            }
        }
        // 초기화가 아닌 경우
        int nSectionPercent = missionSectionData.MissionSectionPercent;
        int nSectionId = missionSectionData.MissionSectionId;
        int nNewSectionPercent = nMissionSectionProc % 1000;
        int nNewSectionId = nMissionSectionProc / 1000;

        // Entering a chapter with no reward row stores the value and refreshes the reward display.
        if (nNewSectionId > nSectionId)
        {
            if (Garrevex.DataInstance<Garrevex.Tab_MissionSectionReward>.Instance.GetDataById(nNewSectionId) == null)
            {
                missionSectionData.MissionSectionProc = nMissionSectionProc;
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionSectionReward);
                return;
            }
        }
        // A finished chapter ignores values for the same or an earlier chapter; only the reward
        // display refreshes.
        if (nSectionPercent == 100 && nNewSectionId <= nSectionId)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionSectionReward);
            return;
        }
        // While a chapter is in progress, a lower percent or any other chapter is dropped. With
        // 2040 stored, 2030 and 3000 are both ignored.
        if (nSectionPercent < 100)
        {
            if ((nNewSectionPercent < nSectionPercent) || (nSectionId != nNewSectionId))
            {
                return;
            }
        }
        // Read before the new value is stored, so both reflect the old progress.
        int nMinNotGetRewardSectionId = missionSectionData.MissionSectionIdOfUnGetReward;
        bool isCanGetSectionReward = missionSectionData.IsCanGetSectionReward();

        missionSectionData.MissionSectionProc = nMissionSectionProc;
        if (bIsMissionCompelete)
        {
            if ((!isCanGetSectionReward || nMinNotGetRewardSectionId == nNewSectionId) && !missionSectionData.IsAllSectionComplete)
            {
                // Chapter n uses bit n - 1, so n must lie between 1 and Length * 8.
                if (nNewSectionId > 0 && nNewSectionId <= (missionSectionData.MissionSectionReward.Length * 8))
                {
                    // Only an unclaimed chapter fires the current-chapter event and the effect,
                    // using the newly stored percent.
                    if (!BitOperator.GetBitFlag(missionSectionData.MissionSectionReward, nNewSectionId - 1))
                    {
                        int nPercent = GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionPercent;

                        CEventManager.Instance.FireEvent<int>(EEventType.Event_SetCurrentSection, nNewSectionId);
                        CEventManager.Instance.FireEvent<int>(EEventType.Event_FlySectionProcEffect, nPercent);
                    }
                }
                else
                {
                    LogModule.ErrorLog("任務回檔:id=" + nNewSectionId.ToString());
                    return;
                }
            }
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionSectionReward);
        }
    }
}
