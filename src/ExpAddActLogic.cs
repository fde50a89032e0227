/*
 * Drives a panel for a timed experience-bonus activity. Awake binds the widgets, fills the
 * description and date-range labels from table row 17 and the server config, sets up the icon, and
 * starts an update timer. Each Update call refreshes the remaining-time label against
 * ServerCfg.ExpAddEndTime. The button plays a sound, opens BattlePassUI, and fires an
 * activity-jump event with id 41. InitInspector must run before the other setup calls because they
 * write to the widgets it assigns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;


public class ExpAddActLogic : ComponentBase
{
    private UILabel m_TimeLable;
    private UILabel m_DayInfo;
    private UILabel m_Dic;
    private UISprite m_Icon;

    /// <summary>
    /// Binds widgets by list position, so the AttributeList must hold at least three labels
    /// (remaining time, day range, description), one sprite and one button, in that order.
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
    /// Returns true when bit Index of the mission value is clear. For example, with value 5 (binary
    /// 101) and Index 1, 5 &amp; 2 = 0, so the result is true; with Index 2, 5 &amp; 4 = 4, so the
    /// result is false.
    /// </summary>
    public bool GetTreasureRecord(int Index)
    {
        int BitFlag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DragonBoatFestivalSignInAward);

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
    /// Holds the last seconds component written. For a future end time that component is 0 to 59,
    /// so the starting -1 makes the first call always write the label.
    /// </summary>
    private int nTime1 = -1;

    public void CountDown()
    {
        DateTime endTime = GameManager.gameManager.ServerCfg.ExpAddEndTime;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();

        if (curTime < endTime)
        {
            TimeSpan timeSpan = endTime - curTime;
            if (nTime1 != timeSpan.Seconds)
            {
                nTime1 = timeSpan.Seconds;

                StringBuilder s = MyStrBuilder.Get();
                // Shows the two largest units: days and hours when Days is nonzero, hours and
                // minutes when under a day, and minutes alone when under an hour. For example, 2d
                // 5h 30m shows days and hours, 3h 12m shows hours and minutes, and 45m shows
                // minutes only.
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
        Tab_SYHFestivalDic buffDic = DataInstance<Tab_SYHFestivalDic>.Instance.GetDataById(config.ActivityIdExpAdd);
        if (buffDic == null)
        {
            m_Icon.gameObject.SetActive(false);
            return;
        }
        // A null icon hides the widget. An empty string or the literal "Nil" still shows the
        // widget with that sprite name, but the attached effect is not created.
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
        // When the player's unlock bit is unset, the locked tip from the table row is shown if
        // that row exists, and false is returned in both cases.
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
        Tab_SYHXianYuShengHuiBase activity = DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(17);
        if (activity == null)
            return;
        m_Dic.text = StrDictionary.GetClientDictionaryString(activity.DicId);
        // Subtracting one day makes the shown range end on the day before ExpAddEndTime. The
        // format arguments are start month, start day, end month and end day.
        DateTime endTime = GameManager.gameManager.ServerCfg.ExpAddEndTime.AddDays(-1);
        DateTime startTime = GameManager.gameManager.ServerCfg.ExpAddStartTime;
        m_DayInfo.text = StrDictionary.GetClientDictionaryString(170041,startTime.Month,startTime.Day,endTime.Month,endTime.Day);
    }

    List<Tab_SYHXianYuShengHuiAward> GetAwardList()
    {
        // Builds a new list holding the same row objects. Adding or removing entries leaves
        // ListData unchanged, but edits to a row are seen through both lists.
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
