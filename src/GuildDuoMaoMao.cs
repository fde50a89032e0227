/*
 * Shows a guild panel with two daily counters, two scene counters, a guild point total and two
 * mm:ss countdowns, all read from GameManager's player data pool and mission data. Awake binds
 * seventeen labels from the attribute list by fixed index and then calls OnEnable. OnEnable writes
 * the dictionary texts, subscribes UpdateInfo to Event_UpdateDuoMaoMaoInfo and fills the numbers
 * once. Update redraws a countdown only when its seconds value changes. OnDisable removes the
 * subscription so the event stops reaching a disabled panel.
 */
using Garrevex;
using System;
using System.Text;
using UnityEngine;

public class GuildDuoMaoMao : ComponentBase
{
    public UILabel TitleLabel;
    public UILabel HighLabel;
    public UILabel LowLabel;
    public UILabel HighNum;
    public UILabel LowNum;
    public UILabel Label_1;
    public UILabel SceneHighLabel;
    public UILabel SceneLowLabel;
    public UILabel SceneHighNum;
    public UILabel SceneLowNum;
    public UILabel DicStr;
    public UILabel GuildPointLabel;
    public UILabel GuildPointNum;
    public UILabel HighTimeLabel;
    public UILabel HighTimeNum;
    public UILabel LowTimeNum;
    public UILabel LowTimeLabel;
    /// <summary>
    /// Last seconds value drawn for each countdown. A non-negative span always has Seconds from 0
    /// to 59, so -1 never matches and the first Update that reaches the formatting always draws.
    /// </summary>
    int m_lastLowSecond = -1;
    int m_lastHighSecond = -1;
    /// <summary>
    /// Set once the low countdown has been drawn as 00:00, so the expired text is written only
    /// once. It is cleared again whenever the span turns non-negative.
    /// </summary>
    private bool bEnd = false;

    public override void Awake()
    {
        AttributeList attrlist = this.GetAttrList();
        TitleLabel = attrlist.m_lstLabel[0];
        HighLabel = attrlist.m_lstLabel[1];
        LowLabel = attrlist.m_lstLabel[2];
        HighNum = attrlist.m_lstLabel[3];
        LowNum = attrlist.m_lstLabel[4];
        Label_1 = attrlist.m_lstLabel[5];
        SceneHighLabel = attrlist.m_lstLabel[6];
        SceneLowLabel = attrlist.m_lstLabel[7];
        SceneHighNum = attrlist.m_lstLabel[8];
        SceneLowNum = attrlist.m_lstLabel[9];
        DicStr = attrlist.m_lstLabel[10];
        GuildPointLabel = attrlist.m_lstLabel[11];
        GuildPointNum = attrlist.m_lstLabel[12];
        HighTimeLabel = attrlist.m_lstLabel[13];
        HighTimeNum = attrlist.m_lstLabel[14];
        LowTimeNum = attrlist.m_lstLabel[15];
        LowTimeLabel = attrlist.m_lstLabel[16];
        // OnEnable writes to the labels, so it can only run after they are bound above.
        this.OnEnable();
        this.CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        DicStr.text = StrDictionary.GetClientDictionaryString(2357);
        TitleLabel.text = StrDictionary.GetClientDictionaryString(2358);
        HighLabel.text = StrDictionary.GetClientDictionaryString(2351);
        LowLabel.text = StrDictionary.GetClientDictionaryString(2352);
        Label_1.text = StrDictionary.GetClientDictionaryString(2353);
        SceneHighLabel.text = StrDictionary.GetClientDictionaryString(2354);
        SceneLowLabel.text = StrDictionary.GetClientDictionaryString(2355);
        GuildPointLabel.text = StrDictionary.GetClientDictionaryString(2356);
        HighTimeLabel.text = StrDictionary.GetClientDictionaryString(2363);
        LowTimeLabel.text = StrDictionary.GetClientDictionaryString(2364);
        // UpdateInfo stays registered until OnDisable. The direct call after it fills the numbers
        // without waiting for the first event.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateDuoMaoMaoInfo, UpdateInfo);
        UpdateInfo();
    }

    public void OnShow()
    {
        // Skips the refresh until the base reports IsInited, which keeps it from running before
        // Awake has bound the labels.
        if (IsInited)
        {
            UpdateInfo();
        }
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateDuoMaoMaoInfo, UpdateInfo);
    }

    public override void Update()
    {
        // Both times must be set. A zero in either leaves both countdown labels as they are.
        if (GameManager.gameManager.PlayerDataPool.GuildDuoMaoMaoLowTime == 0 || GameManager.gameManager.PlayerDataPool.GuildDuoMaoMaoHighTime == 0)
        {
            return;
        }
        // The stored value is read as milliseconds and turned into DateTime ticks
        // (TicksPerMillisecond is 10000). It is then shifted by a fixed 1200000000 ticks before
        // being compared with the server clock.
        DateTime dt = new DateTime(GameManager.gameManager.PlayerDataPool.GuildDuoMaoMaoLowTime * TimeSpan.TicksPerMillisecond + 1200000000L);
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        TimeSpan ts = dt - curDateTime;
        // The sign of the whole span decides whether the countdown has passed.
        int LowSecond = ts.Seconds;
        if (ts.Ticks < 0)
        {
            if (bEnd == false)
            {
                bEnd = true;
                LowTimeNum.text = "00:00";
            }
        }
        else
        {
            bEnd = false;
            // The label is rebuilt only when the seconds component changes, not on every call.
            if (m_lastLowSecond != LowSecond)
            {
                // Builders come from MyStrBuilder and are handed back with Recycle once ToString
                // has copied the text.
                StringBuilder sb = MyStrBuilder.Get();
                // Only Minutes and Seconds are formatted, each zero-padded to two digits. For
                // example, 3 min 7 s gives 03:07; any hours part of the span is not included.
                if (ts.Minutes < 10)
                {
                    sb.Append("0");
                }
                sb.Append(ts.Minutes);
                sb.Append(":");
                if (ts.Seconds < 10)
                {
                    sb.Append("0");
                }
                sb.Append(ts.Seconds);
                string lowTimeText = sb.ToString();
                MyStrBuilder.Recycle(sb);
                LowTimeNum.text = lowTimeText;
                m_lastLowSecond = LowSecond;
            }
        }
        // Once the high countdown has passed, the span is held at zero so "00:00" is drawn.
        DateTime dt2 = new DateTime(GameManager.gameManager.PlayerDataPool.GuildDuoMaoMaoHighTime * TimeSpan.TicksPerMillisecond + 1200000000L);
        ts = dt2 - curDateTime;
        if (ts.Ticks < 0)
        {
            ts = TimeSpan.Zero;
        }
        int HighSecond = ts.Seconds;
        if (m_lastHighSecond != HighSecond)
        {
            StringBuilder sb = MyStrBuilder.Get();
            if (ts.Minutes < 10)
            {
                sb.Append("0");
            }
            sb.Append(ts.Minutes);
            sb.Append(":");
            if (ts.Seconds < 10)
            {
                sb.Append("0");
            }
            sb.Append(ts.Seconds);
            string highTimeText = sb.ToString();
            MyStrBuilder.Recycle(sb);
            HighTimeNum.text = highTimeText;
            m_lastHighSecond = HighSecond;
        }
    }

    public void UpdateInfo()
    {
        // Each scene counter gets an NGUI colour tag: green ([00C200]) when non-zero, red
        // ([ff0a0a]) when zero.
        string HighStr = "";
        if (GameManager.gameManager.PlayerDataPool.DuoMaoMaoSceneHighNum != 0)
        {
            HighStr = "[00C200]";
        }
        else
        {
            HighStr = "[ff0a0a]";
        }
        SceneHighNum.text = HighStr + GameManager.gameManager.PlayerDataPool.DuoMaoMaoSceneHighNum.ToString();
        if (GameManager.gameManager.PlayerDataPool.DuoMaoMaoSceneLowNum != 0)
        {
            HighStr = "[00C200]";
        }
        else
        {
            HighStr = "[ff0a0a]";
        }
        SceneLowNum.text = HighStr + GameManager.gameManager.PlayerDataPool.DuoMaoMaoSceneLowNum.ToString();
        GuildPointNum.text = GameManager.gameManager.PlayerDataPool.GuildDuoMaoMaoPoint.ToString();
        // Rows 261 and 262 of Tab_GroupPoint drive the high and low counters. If row 261 is
        // missing, the method returns early and LowNum is also left untouched.
        Tab_GroupPoint pointTab = DataInstance<Tab_GroupPoint>.Instance.GetDataById(261);
        if (pointTab == null)
            return;
        DateTime dateTime = ServerTimeHelper.GetCurDateTime();
        // Builds today as a yymmdd number: year % 100 * 10000 + month * 100 + day.
        int year = dateTime.Year % 100 * 10000 + dateTime.Month * 100 + dateTime.Day;
        // The mission value at LimitIndex + 685 packs a count above 1000000 and a yymmdd date
        // below it. For example, 3000000 plus today's code means a count of 3 today. A stored date
        // other than today is shown as 0.
        if (year == GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(pointTab.LimitIndex + 685)) % 1000000)
        {
            StringBuilder sb = MyStrBuilder.Get();
            // Red once the count has reached LimitNum, green while it is below. The text reads
            // count/LimitNum.
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(pointTab.LimitIndex + 685)) / 1000000 >= pointTab.LimitNum)
            {
                sb.Append("[ff0a0a]");
            }
            else
            {
                sb.Append("[00C200]");
            }
            sb.Append(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(pointTab.LimitIndex + 685)) / 1000000);
            sb.Append("/");
            sb.Append(pointTab.LimitNum);
            string highNumText = sb.ToString();
            MyStrBuilder.Recycle(sb);
            HighNum.text = highNumText;
        }
        else
        {
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("[00C200]0/");
            sb.Append(pointTab.LimitNum);
            string highNumText = sb.ToString();
            MyStrBuilder.Recycle(sb);
            HighNum.text = highNumText;
        }
        Tab_GroupPoint pointTab_Low = DataInstance<Tab_GroupPoint>.Instance.GetDataById(262);
        if (pointTab_Low == null)
            return;
        // The low counter uses the same packing and colouring but shows only the count, with no
        // limit.
        if (year == GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(pointTab_Low.LimitIndex + 685)) % 1000000)
        {
            StringBuilder sb = MyStrBuilder.Get();
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(pointTab_Low.LimitIndex + 685)) / 1000000 >= pointTab_Low.LimitNum)
            {
                sb.Append("[ff0a0a]");
            }
            else
            {
                sb.Append("[00C200]");
            }
            sb.Append(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(pointTab_Low.LimitIndex + 685)) / 1000000);
            string lowNumText = sb.ToString();
            MyStrBuilder.Recycle(sb);
            LowNum.text = lowNumText;
        }
        else
        {
            LowNum.text = "[00C200]0";
        }
    }
}
