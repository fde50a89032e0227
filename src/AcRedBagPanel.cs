/*
 * Drives the heaven-sent red envelope activity panel from ServerCfg. It shows the activity date
 * range, loads the promotional texture, shows the next reward refresh time and counts down to the
 * activity end. Awake runs InitVar, InitInspector, OnEnable and Init in that order: InitInspector
 * needs the effect name from InitVar, and Init writes to labels that InitInspector binds. While
 * enabled the panel listens for Event_SetAcRedBagNextStartTime and marks itself as seen; on
 * disable it recomputes the activity red point and reports it.
 */
using System;
using Garrevex;
using UnityEngine;

/// <summary>
///  天赐红包玩法界面
/// </summary>
public class AcRedBagPanel : ComponentBase
{
    private GameObject m_LabTimeSTitle;

    private GameObject m_LabTimeSClose;

    private UITexture m_TexAcRedBag;    //活动宣传图

    private UILabel m_LabTime2; //活动倒计时
    
    private UILabel m_LabLabTimeDur;    //活动具体时间

    private UILabel m_LabTimeStart; //下次奖励刷新时间(可能是在下次刷新前没有任何领取操作，那么本次奖励就没有了，table表中没有刷新次数的话，取关服(17:00))

    private bool IsActiveTime;   //是否开启倒计时

    private double m_fResidueTime;

    private DateTime m_EndTime;

    private int m_lastSecond;   //避免在remainTime不变的情况下一直显示倒计时
    private float m_SecondUpdate;
    private string m_EffectName;    //标题处的特效
    private string m_EffectGroupName;   //标题处的特效的组名

    public override void Awake()
    {
        InitVar();
        InitInspector();
        OnEnable();
        Init();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetAcRedBagNextStartTime,SetNextStartTime);
        GameManager.gameManager.PlayerDataPool.AcRedBagData.SetSeePanel(true);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetAcRedBagNextStartTime,SetNextStartTime);
        bool mIsRedShow = GameManager.gameManager.UpAndRedPointManager.CheckAcRedBag();
        CEventManager.Instance.FireEvent(EEventType.Event_CloseActivityMenuRedPoint,GameManager.gameManager.ServerCfg.AcRedBagId,mIsRedShow);
    }

    public override void OnDestroy()
    {
        ResetInspector();
        ResetVar();
    }

    public override void Update()
    {
        if (!IsActiveTime)
        {
            return;
        }
        // m_fResidueTime is a deadline on the Time.time clock, set by InitTime, so this compares
        // elapsed game time rather than server time.
        if (Time.time < m_fResidueTime)
        {
            FormatTime();
            // While 60 seconds or fewer remain, Event_LimitActivityTimeOutReset fires on every
            // Update pass, not just once.
            if (m_fResidueTime-Time.time <= 60)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_LimitActivityTimeOutReset);
            }
        }
        else
        {
            m_LabTime2.text = StrDictionary.GetClientDictionaryString(1667049);
            // Passing -1 shows the closed indicator instead of a refresh time, and clearing
            // IsActiveTime makes later Update calls return at once.
            SetNextStartTime(-1);
            IsActiveTime = false;
        }
    }

    public void Init()
    {
        ServerConfig mConfig = GameManager.gameManager.ServerCfg;
        DateTime mStartDate = mConfig.AcRedBagStart;
        DateTime mEndDate = mConfig.AcRedBagEnd;
        // The end date is displayed one day earlier, so an activity ending on 10 May reads as
        // ending on 9 May; InitTime still counts down to the unadjusted end.
        mEndDate = mEndDate.AddDays(-1);
        Tab_TianCiHongFuBase mTab = GameManager.gameManager.PlayerDataPool.AcRedBagData.GetTab_TianCiHongFuBase();

        m_LabLabTimeDur.text = StrDictionary.GetClientDictionaryString(30004001, mStartDate.Month, mStartDate.Day, mEndDate.Month, mEndDate.Day);
        if (mTab != null)
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/AcRedBag/" + mTab.BeiJing, m_TexAcRedBag));
        }
        //下次奖励时间显示
        SetNextStartTime();
        InitTime();
    }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        var lstGameObject = attrList. m_lstGameObj;
        m_LabTimeSTitle = lstGameObject[0];
        m_LabTimeSClose = lstGameObject[1];
        m_TexAcRedBag = attrList.m_lstTexture[0];
        m_LabTime2 = attrList.m_lstLabel[0];
        m_LabLabTimeDur = attrList.m_lstLabel[1];
        m_LabTimeStart = attrList.m_lstLabel[2];

        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        EffectManager.Instance.CreateEffect(m_EffectName, m_TexAcRedBag.gameObject, 0, m_EffectGroupName);
    }

    private void InitVar()
    {
        IsActiveTime = false;
        m_fResidueTime = 0;
        m_lastSecond = -1;
        m_EffectName = "WSUIeffect/WS_UI_xshongbaoyu_01";
        m_EffectGroupName = "EffectAcRedTitle";
    }

    private void ResetInspector()
    {
        m_LabTimeSTitle = null;
        m_LabTimeSClose = null;
        m_TexAcRedBag = null;
        m_LabTime2 = null;
        m_LabLabTimeDur = null;
        m_LabTimeStart = null;
        // The effect group is removed here, before ResetVar empties m_EffectGroupName in
        // OnDestroy; swapping the two calls would pass an empty group name.
        EffectManager.Instance.RemoveByGroupName(m_EffectGroupName);
    }

    private void ResetVar()
    {
        IsActiveTime = false;
        m_fResidueTime = 0;
        m_lastSecond = -1;
        m_EffectName = "";
        m_EffectGroupName = "";
    }
    
    private void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(Sound_UI.Sound_Jinliang_18,
            SoundParam.s_SoundEffectRateDefault);
        UIManager.CloseUI(UIInfo.AcRedBagRoot, true);
    }

    private void InitTime()
    {
        IsActiveTime = true;
        DateTime mStartTime = ServerTimeHelper.GetCurDateTime();
        m_EndTime = GameManager.gameManager.ServerCfg.AcRedBagEnd;
        // The remaining server-side seconds plus the current Time.time give a Time.time deadline;
        // e.g. 3600 seconds left at Time.time 100 gives 3700.
        m_fResidueTime = (m_EndTime - mStartTime).TotalSeconds;
        m_fResidueTime += Time.time;
        FormatTime();
    }

    private void FormatTime()
    {
        DateTime mEndTime = ServerTimeHelper.GetCurDateTime();
        TimeSpan ts = m_EndTime - mEndTime;
        // The label is rewritten only when the seconds component of the remaining span changes;
        // m_lastSecond starts at -1, so the first call always writes.
        if (m_lastSecond != ts.Seconds)
        {
            // The two largest units are shown. For example, 1 day 5 hours 20 minutes shows days
            // and hours, and 2 hours 30 minutes shows hours and minutes. Under an hour only
            // minutes are shown, so 45 seconds left reads as 0 minutes.
            if (ts.Days != 0)
            {
                m_LabTime2.text = ts.Days.ToString() + Utils.Day + ts.Hours.ToString() + Utils.Hour;
            }
            else if (ts.Hours != 0)
            {
                m_LabTime2.text = ts.Hours.ToString() + Utils.Hour + ts.Minutes.ToString() + Utils.Minute;
            }
            else
            {
                m_LabTime2.text = ts.Minutes.ToString() + Utils.Minute;
            }
            m_lastSecond = ts.Seconds;
        }
    }

    private void SetNextStartTime()
    {
        int mNextSTime = GameManager.gameManager.PlayerDataPool.AcRedBagData.NextStartTime;
        SetNextStartTime(mNextSTime);
    }

    private void SetNextStartTime(int mNextSTime)
    {
        if (mNextSTime != -1)
        {
            // mNextSTime packs hours and minutes as HHMM, so 1705 yields "17" and "05".
            m_LabTimeStart.text = StrDictionary.GetClientDictionaryString(30004003,(mNextSTime/100).ToString("D2"),(mNextSTime%100).ToString("D2"));
            SetNextStartTimeState(false);
        }
        else
        {
            SetNextStartTimeState(true);
        }
    }
    //显示下次奖励时间状态
    private void SetNextStartTimeState(bool isEnd)
    {
        // The title and the closed object are kept opposite: isEnd false shows the title and hides
        // the closed object, true does the reverse.
        if (m_LabTimeSTitle != null && m_LabTimeSTitle.activeSelf == isEnd)
        {
            m_LabTimeSTitle.SetActive(!isEnd);
        }

        if (m_LabTimeSClose!=null&&m_LabTimeSClose.activeSelf != isEnd)
        {
            m_LabTimeSClose.SetActive(isEnd);
        }
    }
}
