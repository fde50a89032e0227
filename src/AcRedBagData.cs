/*
 * Tracks a timed red-packet activity: the packets synced from the server, the config row for
 * today's activity day, and the next send slot as an HHMM time. SyncAcRedBagDataList and
 * SyncAddAcRedBagDataItem refresh the list and recompute the next slot through SetNextStartTime,
 * which picks the first unsent slot whose window has not ended. CheckStartSendRedBagState runs the
 * first-login send once, then compares server time with NextStartTime to send at once or arm
 * second countdowns. CheckDurOneMinuteDo decrements those countdowns on each call and sends or
 * closes the share UI when they reach zero. NextStartTime, m_NextTimeIndex and m_LastSecSendTime
 * are shared by all of these paths.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class AcRedBagData
{
    public int AwItemId { get; private set; }
    public int AwItemNum { get; private set; }

    /// <summary>
    /// Start of the next send slot as hour*100+minute, taken from ShowTimeList; -1 when no slot is
    /// scheduled.
    /// </summary>
    public int NextStartTime { get; private set; }

    public WELTATROTianCiHongFuData CurAcRedbagData { get; set; }

    public List<WELTATROTianCiHongFuData> AcRedbagDataList { get; private set; }

    #region 私有变量
    private List<Tab_TianCiHongFuBase> m_TabTianCiHongFuBase;

    private Tab_TianCiHongFuBase m_curTabTianCiHongFuBase;

    /// <summary>
    /// Matched against each config row's actType, and used as the tens part of the config ID for
    /// the current day.
    /// </summary>
    private int AcRedBagType;

    /// <summary>
    /// Lead time in seconds: the share UI is closed this many seconds before NextStartTime.
    /// </summary>
    private float m_LastSecCloseTipTime;
    /// <summary>
    /// Seconds left before a send, counted down by CheckDurOneMinuteDo; -1 means no countdown is
    /// armed.
    /// </summary>
    private float m_LastSecSendTime;
    private float m_LastSecCloseTip;

    /// <summary>
    /// Set once SetNextStartTime has run, so CheckStartSendRedBagState does not recompute when no
    /// slot was found.
    /// </summary>
    private bool m_IsSetNextTime;
    private bool IsSeeRedBagPanel;
    private bool IsSeeRedBagNext;
    private bool m_IsFirstLoginReq;

    /// <summary>
    /// Index into ShowTimeList and ContinueTimeList of the scheduled slot; it is also the index
    /// sent to the server.
    /// </summary>
    private int m_NextTimeIndex;
    #endregion

    public AcRedBagData()
    {
        CleanUp();
    }

    public Tab_TianCiHongFuBase GetTab_TianCiHongFuBase()
    {
        return m_curTabTianCiHongFuBase;
    }

    public bool IsRedCanShowMain()
    {
        // && binds tighter than ||, so this is true when the panel has not been seen, or when a
        // next slot exists and has not been seen since it was set.
        if (!IsSeeRedBagPanel || NextStartTime != -1 && !IsSeeRedBagNext)
        {
            return true;
        }

        return false;
    }

    public bool IsNoOpenRedBag()
    {
        if (AcRedbagDataList != null)
        {
            int length = AcRedbagDataList.Count;
            for (int i = 0; i < length; i++)
            {
                WELTATROTianCiHongFuData mData = AcRedbagDataList[i];
                // Status 0 is the value before SyncAcRedBagDataState sets it to 1.
                if (mData != null && mData.RedPackageStatu == 0)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 每次是否显示红包进入主界面时调用
    /// </summary>
    public void CheckStartSendRedBagState()
    {
        // 每次是否显示红包进入主界面时调用
        CheckFirstLogin();
        // Recompute only when no slot is known and no attempt has been made yet; a failed attempt
        // leaves m_IsSetNextTime true, which stops repeated scans.
        if (NextStartTime == -1 && !m_IsSetNextTime)
        {
            SetNextStartTime();
        }

        if (m_NextTimeIndex == -1)
        {
            return;
        }

        System.DateTime vNowTime = ServerTimeHelper.GetCurDateTime();
        // Seconds from now until NextStartTime. Example: NextStartTime 1230 gives 12*3600+30*60 =
        // 45000; at 12:29:20 the current time is 44960, so the result is 40.
        float vCheckSecone = (NextStartTime / 100) * 3600 + (NextStartTime % 100) * 60 - (vNowTime.Hour * 3600 + vNowTime.Minute * 60 + vNowTime.Second);
        // Within the last minute a countdown is armed for CheckDurOneMinuteDo; only an exact zero
        // sends here.
        if (vCheckSecone > 0 && vCheckSecone < 60)
        {
            m_LastSecSendTime = vCheckSecone;
        }
        else if (vCheckSecone == 0)
        {
            if (IsCanAdd(m_NextTimeIndex))
            {
                CG_AddRedPackageHandler.Execute(m_NextTimeIndex);
                UIManager.CloseUI((int)EUIID.UICATZShare);
                // Clearing both values disarms the countdown, so the same slot is not sent twice.
                m_LastSecSendTime = -1;
                m_NextTimeIndex = -1;
            }
            else
            {
                SetNextStartTime();
            }
        }

        // Same test, offset by the lead time. With 40 seconds left and a lead of 3, the close
        // countdown becomes 37.
        if (vCheckSecone - m_LastSecCloseTipTime > 0 && vCheckSecone - m_LastSecCloseTipTime < 60)
        {
            m_LastSecCloseTip = vCheckSecone - m_LastSecCloseTipTime;
        }
        else if (vCheckSecone - m_LastSecCloseTipTime == 0)
        {
            UIManager.CloseUI((int)EUIID.UICATZShare);
        }
    }

    /// <summary>
    /// 每一分钟检查是不是可以发红包
    /// </summary>
    public void CheckDurOneMinuteDo()
    {
        // Each call subtracts one, so the send happens on the call that finds the countdown at
        // exactly 0.
        if (m_curTabTianCiHongFuBase != null && m_LastSecSendTime != -1)
        {
            if (0 == m_LastSecSendTime && m_NextTimeIndex != -1)
            {
                if (IsCanAdd(m_NextTimeIndex))
                {
                    CG_AddRedPackageHandler.Execute(m_NextTimeIndex);

                    m_NextTimeIndex = -1;
                }

                else
                {
                    SetNextStartTime();
                }
            }

            m_LastSecSendTime--;
        }

        // After it closes the UI at 0, the decrement to -1 disarms this countdown.
        if (m_curTabTianCiHongFuBase != null && m_LastSecCloseTip != -1)
        {
            if (m_LastSecCloseTip == 0)
            {
                UIManager.CloseUI((int)EUIID.UICATZShare);
            }

            m_LastSecCloseTip--;
        }

    }

    /// <summary>
    /// Does not reset the cached config row, which is reselected the next time InitCurTabInfo runs.
    /// </summary>
    public void SetAcRedBagType(int acType)
    {
        AcRedBagType = acType;
    }

    public void SetSeePanel(bool isSee)
    {
        IsSeeRedBagPanel = isSee;
        IsSeeRedBagNext = isSee;
    }

    #region UnitySync

    internal void SyncAcRedBagDataList(List<WELTATROTianCiHongFuData> mData)
    {
        // When the activity's function bit is off, the call is ignored and the old list and
        // schedule stay as they were.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)FunctionOpenType.FunctionOpenType_Act_TianCiHongFu))
        {
            return;
        }

        // Keeps the caller's list object itself, so later Add calls change that same list.
        AcRedbagDataList = mData;
        ResetNextTime();
    }

    internal void SyncAddAcRedBagDataItem(WELTATROTianCiHongFuData mItemData)
    {
        CurAcRedbagData = mItemData;
        if (AcRedbagDataList != null)
        {
            AcRedbagDataList.Add(mItemData);
        }
        // Clearing these flags lets the icon show again and forces a fresh slot search. The new
        // packet now counts toward MaxNum and, through IsReqRedBagReLogin, marks its slot as used.
        m_IsSetNextTime = false;
        IsSeeRedBagNext = false;
        SetNextStartTime();
    }

    internal void SyncAcRedBagDataState(int mIndex)
    {
        if (CurAcRedbagData != null)
        {
            CurAcRedbagData.GetRedPackageIndex = mIndex;
            CurAcRedbagData.RedPackageStatu = 1;
        }

        if (AcRedbagDataList != null)
        {
            int length = AcRedbagDataList.Count;
            for (int i = 0; i < length; i++)
            {
                WELTATROTianCiHongFuData mData = AcRedbagDataList[i];
                // Only the first packet with this index is marked.
                if (mData != null && mData.GetRedPackageIndex == mIndex)
                {
                    AcRedbagDataList[i].RedPackageStatu = 1;
                    return;
                }
            }
        }
    }

    internal void SyncAcRedBagItemIdAndNum(int itemId, int itemNum)
    {
        AwItemId = itemId;
        AwItemNum = itemNum;
    }
    #endregion

    #region private method
    /// <summary>
    /// 清理当前数据
    /// </summary>
    private void CleanUp()
    {
        AcRedBagType = -1;
        NextStartTime = -1;

        AwItemId = -1;
        AwItemNum = -1;

        // Three seconds of lead time; m_IsFirstLoginReq, set below, makes the next state check run
        // the first-login send.
        m_LastSecCloseTipTime = 3;
        m_LastSecCloseTip = -1;
        m_IsSetNextTime = false;
        IsSeeRedBagPanel = false;
        IsSeeRedBagNext = false;
        m_LastSecSendTime = -1;
        m_curTabTianCiHongFuBase = null;

        if (m_TabTianCiHongFuBase == null)
        {
            m_TabTianCiHongFuBase = new List<Tab_TianCiHongFuBase>();
        }
        else
        {
            m_TabTianCiHongFuBase.Clear();
        }

        if (AcRedbagDataList == null)
        {
            AcRedbagDataList = new List<WELTATROTianCiHongFuData>();
        }
        else
        {
            AcRedbagDataList.Clear();
        }
        m_IsFirstLoginReq = true;
        m_NextTimeIndex = -1;
    }

    /// <summary>
    /// 初始化所有的本周的活动配置
    /// </summary>
    private void InitCurTabInfo()
    {
        m_TabTianCiHongFuBase.Clear();
        m_curTabTianCiHongFuBase = null;
        ServerConfig vConfig = GameManager.gameManager.ServerCfg;
        System.DateTime vNowTime = ServerTimeHelper.GetCurDateTime();

        int mDayDiff = -1;
        // mDayDiff stays -1 outside the activity window, which the next check treats as no config.
        if (vNowTime >= vConfig.AcRedBagStart && vNowTime < vConfig.AcRedBagEnd)
        {
            mDayDiff = (vNowTime - vConfig.AcRedBagStart).Days;
        }

        if (mDayDiff < 0)
        {
            LogModule.WarningLog("mDayDiff < 0, vNowTime  " + vNowTime.ToString() + " vConfig.AcRedBagStart  " + vConfig.AcRedBagStart.ToString() + "  vConfig.AcRedBagEnd  " + vConfig.AcRedBagEnd.ToString() + " mDayDiff  " + mDayDiff.ToString() + "  AcRedBagType  " + AcRedBagType.ToString());
            return;
        }

        List<Tab_TianCiHongFuBase> mAllConfigs = DataInstance<Tab_TianCiHongFuBase>.Instance.ListData;
        for (int i = 0; i < mAllConfigs.Count; i++)
        {
            Tab_TianCiHongFuBase mConfig = mAllConfigs[i];
            if (mConfig.actType == AcRedBagType)
            {
                m_TabTianCiHongFuBase.Add(mConfig);
                // Config IDs are type*10 + day number, starting from 1. Example: type 3 on the
                // second day (mDayDiff 1) selects ID 32.
                if ((AcRedBagType * 10 + mDayDiff + 1) == mConfig.ID)
                {
                    m_curTabTianCiHongFuBase = mConfig;
                }
            }
        }

        if (m_curTabTianCiHongFuBase == null)
        {
            LogModule.WarningLog("No found tabinfo In TabTianCiHongFuBase。 vNowTime.Month  " + vNowTime.Month.ToString() + "  vNowTime.Day " + vNowTime.Day.ToString()
                + "  vNowTime.Hour " + vNowTime.Hour.ToString() + "  vNowTime.Minute " + vNowTime.Minute.ToString()
                + " sTart_____  Start.Month " + vConfig.AcRedBagStart.Month.ToString() + "  Start.Day " + vConfig.AcRedBagStart.Day.ToString()
                + "  End.Month " + vConfig.AcRedBagEnd.Month.ToString() + "  End.Day " + vConfig.AcRedBagEnd.Day.ToString());
        }
    }

    /// <summary>
    /// 检查是不是在要求的次数以内
    /// </summary>
    /// <returns></returns>
    private bool IsInNumAndInWorld()
    {
        // Loads the config lazily; if it is still null afterwards, this returns false.
        if (m_curTabTianCiHongFuBase == null)
        {
            InitCurTabInfo();
        }

        // Example: with MaxNum 3 and three packets already in the list, no more may be added.
        if (AcRedbagDataList == null || m_curTabTianCiHongFuBase == null || AcRedbagDataList.Count >= m_curTabTianCiHongFuBase.MaxNum)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 检查某个时间段是不是重连发包过一次
    /// </summary>
    /// <param name="mIndex"></param>
    /// <returns></returns>
    private bool IsReqRedBagReLogin(int mIndex)
    {
        // A slot counts as used when any synced packet carries its index.
        if (AcRedbagDataList == null || AcRedbagDataList.Count == 0)
        {
            return false;
        }

        for (int i = 0; i < AcRedbagDataList.Count; i++)
        {
            if (AcRedbagDataList[i].GetRedPackageIndex == mIndex)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 检查是不是第一次上线发，时间是否符合要求
    /// </summary>
    private void CheckFirstLogin()
    {
        //不是第一次了不在判断
        if (m_IsFirstLoginReq)
        {
            // Reloads today's config before looking for a slot that is open right now.
            InitCurTabInfo();
            int mTime = SetFirstLoginTime();
            if (mTime != -1)
            {
                CG_AddRedPackageHandler.Execute(mTime);
                mTime = -1;
            }

            m_IsFirstLoginReq = false;
        }
    }

    /// <summary>
    /// 设置第一次登录时符合要求并且该发的红包
    /// </summary>
    private int SetFirstLoginTime()
    {
        if (!IsInNumAndInWorld())
        {
            return -1;
        }

        ServerConfig vConfig = GameManager.gameManager.ServerCfg;
        System.DateTime vNowTime = ServerTimeHelper.GetCurDateTime();
        if (vNowTime >= vConfig.AcRedBagStart && vNowTime < vConfig.AcRedBagEnd)
        {
            if (m_curTabTianCiHongFuBase != null)
            {
                List<int> mDateTimes = m_curTabTianCiHongFuBase.ShowTimeList;
                // Times are compared as HHMM integers. Example: ShowTime 1200 plus ContinueTime 30
                // gives an end of 1230, and 12:15 gives 1215, which falls inside that window.
                int mCurHourAndMinute = vNowTime.Hour * 100 + vNowTime.Minute;
                int length = mDateTimes.Count;
                for (int i = 0; i < length; i++)
                {
                    int vEndTime = mDateTimes[i] + m_curTabTianCiHongFuBase.ContinueTimeList[i];
                    int vNextTime = (i + 1) < length ? mDateTimes[i + 1] : -1;
                    // The slot must contain now, start before the next slot, and not have been
                    // sent already; the first slot that qualifies is returned.
                    if (mCurHourAndMinute >= mDateTimes[i] && mCurHourAndMinute < vEndTime
                        && (vNextTime == -1 || (vNextTime != -1 && mCurHourAndMinute < vNextTime)) && !IsReqRedBagReLogin(i))
                    {
                        return i;
                    }
                }
            }
        }

        return -1;
    }

    /// <summary>
    /// //登录时候是不是可以发包
    /// </summary>
    /// <returns></returns>
    private bool IsCanAdd(int mTime)
    {
        // Repeats the SetFirstLoginTime window test for one given slot, so a send is dropped when
        // the window has passed or the slot was already used.
        if (mTime == -1 || !IsInNumAndInWorld())
        {
            return false;
        }


        ServerConfig vConfig = GameManager.gameManager.ServerCfg;
        System.DateTime vNowTime = ServerTimeHelper.GetCurDateTime();
        if (vNowTime >= vConfig.AcRedBagStart && vNowTime < vConfig.AcRedBagEnd)
        {
            if (m_curTabTianCiHongFuBase != null)
            {
                List<int> mDateTimes = m_curTabTianCiHongFuBase.ShowTimeList;
                int mCurHourAndMinute = vNowTime.Hour * 100 + vNowTime.Minute;


                int vEndTime = mDateTimes[mTime] + m_curTabTianCiHongFuBase.ContinueTimeList[mTime];
                int vNextTime = (mTime + 1) < mDateTimes.Count ? mDateTimes[mTime + 1] : -1;
                if (mCurHourAndMinute >= mDateTimes[mTime] && mCurHourAndMinute < vEndTime
                    && (vNextTime == -1 || (vNextTime != -1 && mCurHourAndMinute < vNextTime)) && !IsReqRedBagReLogin(mTime))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 设置下一个发包时间，目的是显示红包Icon
    /// </summary>
    private void SetNextStartTime()
    {
        // All schedule values are cleared first, so an early return leaves nothing scheduled.
        m_IsSetNextTime = true;
        NextStartTime = -1;
        m_NextTimeIndex = -1;
        m_LastSecSendTime = -1;


        //不满足设置的规则 不需要设置，否则会造成一分钟计时器 i++,消耗时间
        if (!IsInNumAndInWorld())
        {
            return;
        }

        ServerConfig vConfig = GameManager.gameManager.ServerCfg;
        System.DateTime vNowTime = ServerTimeHelper.GetCurDateTime();
        if (vNowTime >= vConfig.AcRedBagStart && vNowTime < vConfig.AcRedBagEnd)
        {
            if (m_curTabTianCiHongFuBase != null)
            {
                List<int> mDateTimes = m_curTabTianCiHongFuBase.ShowTimeList;
                int length = mDateTimes.Count;
                for (int i = 0; i < length; i++)
                {
                    // Picks the first unsent slot whose end has not passed. Example: with
                    // ShowTimeList [1200, 1800], ContinueTimeList [30, 30] and now 13:00, 1300 is
                    // not below 1230 but is below 1830, so slot 1 at 1800 is chosen.
                    if ((vNowTime.Hour * 100 + vNowTime.Minute) < (mDateTimes[i] + m_curTabTianCiHongFuBase.ContinueTimeList[i]) && !IsReqRedBagReLogin(i))
                    {
                        NextStartTime = mDateTimes[i];
                        m_NextTimeIndex = i;
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 重新设置是不是第一次登录，检查是不是可以登录有没有达到时间点
    /// </summary>
    private void ResetNextTime()
    {
        //上线的时候检查是不是当前就是可以发红包的时间段
        m_IsFirstLoginReq = true;
        // Marks first-login as pending, so the next CheckStartSendRedBagState may send for a
        // window that is already open.
        m_IsSetNextTime = false;
        SetNextStartTime();
    }
    #endregion
}
