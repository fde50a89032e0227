/*
 * Drives a status bar that shows ping, network type, battery level, battery state and the server
 * clock. Awake binds the labels, slider and sprite from the attribute list, registers for ping
 * events and fills in the network and battery display. It then installs a repeating timer whose
 * UpdateMessage callback does all polling. Each display pairs a change check, which stores the
 * last value seen, with an update method that writes that value to the UI, so widgets change only
 * when the stored value moves. Ping and network refreshes are gated by countdowns in SetPing and
 * SetNet, while clock and battery refreshes are gated by minute boundaries of server time.
 */
using System;
using Garrevex;
using UnityEngine;

#pragma warning disable 0649
public class PhoneInfoLogic : ComponentBase
{
    /// <summary>
    /// Countdown lowered by Time.deltaTime in SetNet; once it drops below zero, the network type is
    /// re-read and the countdown resets to 30.
    /// </summary>
    private float mNetRefreshFrequency = 30f;
    public UILabel m_PingLabel;
    public UILabel m_NetLabel;
    public UISlider m_BatterSlider;

    /// <summary>
    /// Last battery fraction (percent divided by 100) shown on the slider, compared at hundredths
    /// precision.
    /// </summary>
    private float mLatstBatteryPower = 0;
    public UILabel m_Time;
    /// <summary>
    /// Last server time seen as an HH:mm string; both TimeHaveChange and UpdateTime write it.
    /// </summary>
    private string mLastTime;
    private bool mHaveChangeTime;
    /// <summary>
    /// Starts at 0 so the first SetPing call opens the ping gate at once.
    /// </summary>
    private float mPingRefreshFrequency = 0;
    private bool RefreshPing;
    private bool RefreshNet;
    /// <summary>
    /// Starts at -1, which matches no reachability value, so the first UpdateNet always writes the
    /// label.
    /// </summary>
    private NetworkReachability netWorkType = (NetworkReachability)(-1);
    private GameObject mBatteryStateIcon;

    public UISprite mSignalSprite;
    /// <summary>
    /// Indexed by signal level minus one in UpdatePing.
    /// </summary>
    string[] signalLst = new string[]{"wifi_1","wifi_2","wifi_3","wifi_4",};
    const int PingLimit = 200;

    /// <summary>
    /// Minute-of-day stamps of the last trigger for each CheckRefreshTime type; because they start
    /// at 0, a first check at exactly 00:00 does not fire.
    /// </summary>
    int nLastRefreshTime = 0;
    int nLastRefreshBatteryPower = 0;

    int nLastRefreshBatterState = 0;
    /// <summary>
    /// Starts at -1 so the first BatteryStateHaveChange call reports a change unless the state
    /// itself reads -1.
    /// </summary>
    int mLastBatteryStatus = -1;
    private ServerTimeHelper m_ServerTimeHelper;
    private PhoneInfoLogicHelper m_Helper;

    void Start()
    {
        SetStartNet();
        CheckBatteryPower();
        CheckBatteryState();
    }

    public override void Awake()
    {
        // Created before Start runs, because the iOS battery getters fall back to 0 while it is
        // null.
        this.m_Helper = new PhoneInfoLogicHelper();

        mBatteryStateIcon = transform.Find("bg/BatteryStateIcon").gameObject;
        AttributeList so = this.GetAttrList();
        var lst = so.m_lstLabel;
        m_PingLabel = lst[0];
        m_NetLabel = lst[1];
        m_BatterSlider = so.m_lstGameObj[0].GetComponent<UISlider>();
        m_Time = lst[2];

        mSignalSprite = so.m_lstSprite[0];

        // Called by hand so the ping listener and the first network and battery display exist
        // before the first timer tick.
        OnEnable();

        Start();

        // Needed by CheckRefreshTime and TimeHaveChange's caller, both of which first run from the
        // timer below.
        m_ServerTimeHelper = new ServerTimeHelper();
        CreateAndAddTimer(0, 0.2f, -1, false, UpdateMessage);
    }
    

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdatePing, UpdatePing);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdatePing, UpdatePing);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    void CheckBatteryPower()
    {
        if (BattertyPowerHaveChange())
        {
            UpdateBatterPower();
        }
    }

    void CheckBatteryState()
    {
        if (BatteryStateHaveChange())
        {
            UpdateBatteryState();
        }
    }

    /// <summary>
    /// In the clock test, &amp;&amp; short-circuits, so TimeHaveChange runs only on the first tick
    /// of a new minute. IsUpdateBatteryStateNow forces both battery checks past their minute gates
    /// and is cleared at the end, so an outside request is served on one tick.
    /// </summary>
    void UpdateMessage(object o)
    {
        SetPing();
        SetNet();
        UpdateNet();
        if (CheckRefreshTime(1, 1) && TimeHaveChange())
        {
            UpdateTime();
        }
        if (GameManager.gameManager.IsUpdateBatteryStateNow || CheckRefreshTime(3, 2))
        {
            CheckBatteryPower();
        }

        if (GameManager.gameManager.IsUpdateBatteryStateNow || CheckRefreshTime(1, 3))
        {
            CheckBatteryState();
        }
        GameManager.gameManager.IsUpdateBatteryStateNow = false;
    }

    /// <summary>
    /// Converts server time to minute of day and fires when that minute is a multiple of
    /// nTriggerTime and differs from the stamp kept for the type. Example: 14:03 is 843 minutes;
    /// with nTriggerTime 3, 843 % 3 == 0, so the first tick returns true and stores 843, and later
    /// ticks in 14:03 return false. A type outside 1 to 3, or nTriggerTime 0, never fires.
    /// </summary>
    public bool CheckRefreshTime(int nTriggerTime,int type)//1 time,2 power,3state
    {
        bool flag = false;
        int nTimeHourInMin = m_ServerTimeHelper.GetCurHour() * 60;
        int nTimeTotalMin = nTimeHourInMin + m_ServerTimeHelper.GetCurMinute();

        if (nTriggerTime != 0 && nTimeTotalMin % nTriggerTime == 0)
        {
            if (type == 1 && nTimeTotalMin != this.nLastRefreshTime)
            {
                this.nLastRefreshTime = nTimeTotalMin;
                flag = true;
            }
            if (type == 2 && nTimeTotalMin != this.nLastRefreshBatteryPower)
            {
                this.nLastRefreshBatteryPower = nTimeTotalMin;
                flag = true;
            }
            if (type == 3 && nTimeTotalMin != this.nLastRefreshBatterState)
            {
                this.nLastRefreshBatterState = nTimeTotalMin;
                flag = true;
            }
        }

        return flag;
    }

    #region Ping
    /// <summary>
    /// Only raises the flag; UpdatePing consumes it, so ping events that arrive while the flag is
    /// clear are dropped.
    /// </summary>
    void SetPing()
    {
        mPingRefreshFrequency -= Time.deltaTime;
        if (mPingRefreshFrequency < 0)
        {
            RefreshPing = true;
            mPingRefreshFrequency = 1f;
        }
    }

    void SetNet()
    {
        mNetRefreshFrequency -= Time.deltaTime;
        if (mNetRefreshFrequency < 0)
        {
            RefreshNet = true;
            mNetRefreshFrequency = 30f;
        }
    }

    /// <summary>
    /// Thresholds: up to 50 is Full, 51 to 100 Good, 101 to 150 Mid, anything higher Low; for
    /// example, 120 ms picks the sprite at signalLst[(int)Mid - 1].
    /// </summary>
    void UpdatePing(int pingTime)
    {
        if(!RefreshPing)
            return;
        RefreshPing = false;

        int ping = pingTime;
        m_PingLabel.text = string.Format("[ffffff]{0}ms",ping);

        SignalLevelType level;
        if (ping <= 50)
            level = SignalLevelType.Full;
        else if (ping > 50 && ping <= 100)
            level = SignalLevelType.Good;
        else if (ping > 100 && ping <= 150)
            level = SignalLevelType.Mid;
        else
            level = SignalLevelType.Low;

        mSignalSprite.spriteName = signalLst[(int)level-1];
    }

    /// <summary>
    /// Forces one read at startup instead of waiting for the 30-unit countdown.
    /// </summary>
    void SetStartNet()
    {
        RefreshNet = true;
        UpdateNet();
    }

    void UpdateNet()
    {
        if (!RefreshNet)
            return;
        RefreshNet = false;

        // Leaves the label alone when reachability has not changed; an unhandled value leaves
        // netWorkType as it was, so that value is tried again on the next refresh.
        if (netWorkType == Application.internetReachability)
            return;

        switch (Application.internetReachability)
        {
            case NetworkReachability.NotReachable:
                netWorkType = NetworkReachability.NotReachable;
                m_NetLabel.text = "None";
                break;
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                netWorkType = NetworkReachability.ReachableViaLocalAreaNetwork;
                m_NetLabel.text = "Wifi";
                break;
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                netWorkType = NetworkReachability.ReachableViaCarrierDataNetwork;
                m_NetLabel.text = "4G";
                break;
            default:
                break;
        }
    }
    #endregion

    #region Battery
    bool BatteryStateHaveChange()
    {
        // GetBatteryState is queried twice: once to compare and once to store.
        if (mLastBatteryStatus != GetBatteryState())
        {
            mLastBatteryStatus = GetBatteryState();            
            return true;
        }

        return false;
    }

    bool BattertyPowerHaveChange()
    {
        // Compared as whole hundredths: 0.756 and 0.759 both truncate to 75, so they count as
        // unchanged.
        if ((int)(mLatstBatteryPower * 100) != (int)(GetBatteryPower() * 100))
        {
            mLatstBatteryPower = GetBatteryPower();
            return true;
        }

        return false;
    }

    int GetBatteryState()
    {
        // The editor always reports 0; UpdateBatteryState shows the state icon only for 1.
        if (EnvUtils.IsUnity_Editor())
            return 0;

        if (EnvUtils.IsUNITY_IPHONE() || EnvUtils.IsUNITY_IOS())
        {
            return this.iOSBatteryState;
        }
        else
        {
            return GetAndroidBatteryState();
        }
    }

    /// <summary>
    /// Turns a percent into the slider's 0-to-1 range; the Android failure value -1 becomes -0.01,
    /// and the editor gives 0.
    /// </summary>
    float GetBatteryPower()
    {
        float power = 0.0f;
        if (EnvUtils.IsUnity_Editor())
            return power;

        if (EnvUtils.IsUNITY_IPHONE() || EnvUtils.IsUNITY_IOS())
        {
            power = (float)(this.iOSBatteryLevel / 100f);
            return power;
        }
        else
        {
            power = (float)(GetBatteryLevel() / 100f);
            return power;
        }

    }

    private int GetAndroidBatteryState()
    {
        // Any exception from the native call is swallowed and reported as state 0.
        try
        {
            int state = 0;
            if (EnvUtils.IsUNITY_ANDROID()  && !EnvUtils.IsUnity_Editor())
            {
                state = AndroidFuction.CallUnityPlayerActivityMethod<int>("getBatteryState");
            }
            return state;
        }
        catch (System.Exception)
        {
        }

        return 0;
    }

    private float GetBatteryLevel()
    {
        // Gives -1 when the native call throws, but 0 when not running on an Android device.
        try
        {
            int level = 0;
            if (EnvUtils.IsUNITY_ANDROID() && !EnvUtils.IsUnity_Editor())
            {
                level = AndroidFuction.CallUnityPlayerActivityMethod<int>("getBatteryPercent");
            }
            return level;
        }
        catch (System.Exception)
        {

        }

        return -1;
    }

    void UpdateBatterPower()
    {
        float value = mLatstBatteryPower;
        m_BatterSlider.value = value;
    }

    void UpdateBatteryState()
    {
        mBatteryStateIcon.gameObject.SetActive(mLastBatteryStatus == 1);
    }

    float iOSBatteryLevel
    {
        get
        {
            if (this.m_Helper != null)
            {
                return this.m_Helper.GetiOSBatteryLevel();
            }

            return 0;
        }
    }

    int iOSBatteryState
    {
        get
        {
            if (this.m_Helper != null)
            {
                return this.m_Helper.GetiOSBatteryState();
            }

            return 0;
        }
    }
    #endregion


    #region Time

    /// <summary>
    /// Builds DateTime ticks from server milliseconds, formats them as HH:mm, parses that string
    /// and the previous one back to DateTime, and reports a change only when the new time is later.
    /// Example: 09:14 followed by 09:15 gives true. On the first call mLastTime is null, which
    /// Convert.ToDateTime turns into DateTime.MinValue, so that comparison is true.
    /// </summary>
    bool TimeHaveChange()
    {
        long ticks = ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond;
        DateTime startTime = new DateTime(ticks);
        string newTime = startTime.ToString("HH:mm");

        DateTime time = Convert.ToDateTime(newTime);
        DateTime lastTime = Convert.ToDateTime(mLastTime);
        if (time > lastTime)
        {
            mHaveChangeTime = true;
        }
        else
        {
            mHaveChangeTime = false;
        }
        mLastTime = newTime;

        return mHaveChangeTime;
    }

    /// <summary>
    /// Writes the label and clears mHaveChangeTime; it runs only after TimeHaveChange returned
    /// true.
    /// </summary>
    void UpdateTime()
    {
        long ticks = ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond;
        DateTime startTime = new DateTime(ticks);
        mLastTime = startTime.ToString("HH:mm");
        m_Time.text = startTime.ToString("HH:mm");
        mHaveChangeTime = false;
    }

    #endregion
}
