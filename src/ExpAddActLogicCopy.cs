/*
 * Runs a timed experience-bonus panel driven by the second set of server-config fields:
 * ExpAddStartTime2, ExpAddEndTime2 and ActivityIdExpAdd2. Awake assigns the widgets, writes the
 * description from table row 43 and the date range, prepares the icon, then creates an update
 * timer. Update keeps the remaining-time label current. The button leads to BattlePassUI and
 * raises an activity-jump event for id 41. The widget fields are shared by every method and are
 * only valid after InitInspector has run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;


public class ExpAddActLogicCopy : ComponentBase
{
    private UILabel m_TimeLable;
    private UILabel m_DayInfo;
    private UILabel m_Dic;
    private UISprite m_Icon;

    /// <summary>
    /// Widgets come from fixed list indices: label 0 shows time, label 1 the day range, label 2 the
    /// description. Sprite 0 is the icon and button 0 is the exchange button.
    /// </summary>
    void InitInspector()
    {
        AttributeList attr = GetAttrList();
        List<UILabel> labels = attr.m_lstLabel;
        m_TimeLable = labels[0];
        m_DayInfo = labels[1];
        m_Dic = labels[2];

        m_Icon = attr.m_lstSprite[0];

        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickEchange));
    }

    /// <summary>
    /// Tests one bit of the EMD_DragonBoatFestivalSignInAward2 value and reports true while that
    /// bit is zero. For example, with value 6 (binary 110), Index 0 gives 6 &amp; 1 = 0, so true,
    /// and Index 1 gives 6 &amp; 2 = 2, so false.
    /// </summary>
    public bool GetTreasureRecord(int Index)
    {
        int BitFlag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DragonBoatFestivalSignInAward2);

        if ((BitFlag & (1 << Index)) == 0)
        {
            return true;
        }

        return false;
    }

    public override void Update()
    {
        CountDown();
    }

    public override void Awake()
    {
        InitInspector();
        InitInfo();
        InitIcon();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Starts at -1, which no seconds value of a positive span matches, so the first CountDown
    /// always fills the label.
    /// </summary>
    private int nTime1 = -1;

    public void CountDown()
    {
        DateTime endTime = GameManager.gameManager.ServerCfg.ExpAddEndTime2;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();

        if (curTime < endTime)
        {
            TimeSpan timeSpan = endTime - curTime;
            // The text is rebuilt only when the seconds component differs from the last one
            // stored, so calls within the same second skip the string work.
            if (nTime1 != timeSpan.Seconds)
            {
                nTime1 = timeSpan.Seconds;

                StringBuilder s = MyStrBuilder.Get();
                // Only the two largest units appear: 1 day 7 hours 4 minutes prints days and
                // hours, 7 hours 4 minutes prints hours and minutes, and 4 minutes prints minutes
                // alone.
                if (timeSpan.Days != 0)
                {
                    s.Append(timeSpan.Days);
                    s.Append(Utils.Day);
                    s.Append(timeSpan.Hours);
                    s.Append(Utils.Hour);
                }
                else if (timeSpan.Hours != 0)
                {
                    s.Append(timeSpan.Hours);
                    s.Append(Utils.Hour);
                    s.Append(timeSpan.Minutes);
                    s.Append(Utils.Minute);
                }
                else
                {
                    s.Append(timeSpan.Minutes);
                    s.Append(Utils.Minute);
                }
                string str = s.ToString();
                MyStrBuilder.Recycle(s);
                m_TimeLable.text = str;
            }
        }
        else
        {
            m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001); //已结束
        }
    }


    public void InitIcon()
    {
        ServerConfig config = GameManager.gameManager.ServerCfg;
        Tab_SYHFestivalDic buffDic = DataInstance<Tab_SYHFestivalDic>.Instance.GetDataById(config.ActivityIdExpAdd2);
        if (buffDic == null)
        {
            m_Icon.gameObject.SetActive(false);
            return;
        }
        // A missing row or a null icon name hides the sprite. A non-null name is assigned and
        // shown, and the effect is added only when the name is non-empty and not "Nil".
        if (buffDic.ActivityIcon != null)
        {
            m_Icon.spriteName = buffDic.ActivityIcon;
            m_Icon.gameObject.SetActive(true);
            if (!string.IsNullOrEmpty(buffDic.ActivityIcon) && !buffDic.ActivityIcon.Equals("Nil"))
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_JCHD_01", m_Icon.gameObject, 0, "ActivityIconEffect", -1, null, false);
            }
        }
        else
        {
            m_Icon.gameObject.SetActive(false);
        }
    }

    bool CheckFunctionOpen()
    {
        bool open = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (uint)EFunctionModuleType.FMT_ExpAddActivity);
        if (!open)
        {
            Tab_FunctionBase data = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int)EFunctionModuleType.FMT_ExpAddActivity);
            if (data != null)
            {
                MessageTipManager.ShowTips(data.LockedTipsID);
            }
        }

        return open;
    }

    public void OnClickEchange()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EActivitySoundType.EAST_OnEnter);

        // The sound plays before any check, so it is heard even when row 41 is missing or
        // ActivityLimit returns false. The jump event is raised from the ShowUI callback.
        Tab_ActivityBase activity = DataInstance<Tab_ActivityBase>.Instance.GetDataById(41);
        if (activity != null)
        {
            if (ActivityUtils.ActivityLimit(activity, true))
            {
                UIManager.ShowUI(UIInfo.BattlePassUI, (b, o) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, 41);
                });
            }
        }
    }

    public void SetLingQu()
    {

    }

    public void InitInfo()
    {
        Tab_SYHXianYuShengHuiBase activity = DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(43);
        if (activity == null)
            return;
        m_Dic.text = StrDictionary.GetClientDictionaryString(activity.DicId);
        // The end date is moved back one day before formatting, so the label shows the last day
        // before ExpAddEndTime2 rather than the end instant's own day.
        DateTime endTime = GameManager.gameManager.ServerCfg.ExpAddEndTime2.AddDays(-1);
        DateTime startTime = GameManager.gameManager.ServerCfg.ExpAddStartTime2;
        m_DayInfo.text = StrDictionary.GetClientDictionaryString(170041, startTime.Month, startTime.Day, endTime.Month, endTime.Day);
    }

    List<Tab_SYHXianYuShengHuiAward> GetAwardList()
    {
        List<Tab_SYHXianYuShengHuiAward> newList = new List<Tab_SYHXianYuShengHuiAward>();
        List<Tab_SYHXianYuShengHuiAward> srcList = DataInstance<Tab_SYHXianYuShengHuiAward>.Instance.ListData;
        for (int i = 0; i < srcList.Count; i++)
        {
            var data = srcList[i];
            newList.Add(data);
        }

        return newList;
    }
}
