/*
 * Shows a festival drop activity panel bound to the second set of drop settings. Awake binds the
 * widgets, fills the icon, description and dates from ServerCfg.ActivityIdDrop2 and base record
 * 42, calls OnEnable and starts a timer. Each Update call redraws the countdown to
 * FestivalDropEnd2 once its seconds part changes. The button opens another UI only while function
 * bit 84 is set.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;
using System.Timers;
using ProtoBuf;
using Games.GlobeDefine;
using Games.LogicObj;
using Lidgren.Network;
using Games.Mission;
using Games.Item;

public class FestivalDropLogicCopy : ComponentBase
{
    private UILabel m_DayInfo;
    private UILabel m_Dic;
    private UILabel m_TimeLable;
    private UISprite m_Icon;
    private UISprite m_DicInfo;
    /// <summary>
    /// Seconds part of the last countdown drawn; starting at -1 forces the first draw.
    /// </summary>
    private int nTime1 = -1;

    /// <summary>
    /// True when bit Index of the second sign-in award mission value is clear. Here &lt;&lt; binds
    /// before &amp;, so a value of 6 (binary 110) gives true for Index 0 and false for Index 1.
    /// </summary>
    public bool GetTreasureRecord(int Index)
    {
        if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DragonBoatFestivalSignInAward2) & 1 << Index) == 0)
        {
            return true;
        }
        return false;
    }
    public override void Update()
    {
        CountDown();
    }
    /// <summary>
    /// The prefab's list order decides which sprite, label and button each field receives.
    /// </summary>
    void InitInspector()
    {
        AttributeList m_Atb = transform.GetComponent<AttributeList>();
        List<GameObject> goList = m_Atb.m_lstGameObj;
        List<UISprite> spriteList = m_Atb.m_lstSprite;
        m_Icon = spriteList[0];
        m_DicInfo = spriteList[1];

        List<UILabel> lableList = m_Atb.m_lstLabel;
        m_DayInfo = lableList[0];
        m_Dic = lableList[1];
        m_TimeLable = lableList[2];

        List<UIButton> btnList = m_Atb.m_lstUIButton;         
        btnList[0].onClick.Add(new EventDelegate(OnClickEchange));
    }

    public override void Awake()
    {
        InitInspector();
        InitInfo();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    /// <summary>
    /// Skips the rebuild while the seconds part still equals nTime1, and drops the days part at
    /// zero. For example, 0 days 5 h 6 m 7 s yields "5", Hour, "6", Minute, "7", Second. After
    /// FestivalDropEnd2 is reached, the fixed dictionary string is written on every call.
    /// </summary>
    public void CountDown()
    {
        DateTime Time = GameManager.gameManager.ServerCfg.FestivalDropEnd2;
        DateTime CurSeverTime = ServerTimeHelper.GetCurDateTime();
        if (CurSeverTime < Time){
            TimeSpan a3 = Time - CurSeverTime;
            if (nTime1 != a3.Seconds){
                nTime1 = a3.Seconds;
                System.Text.StringBuilder sb = MyStrBuilder.Get();
                if (a3.Days != 0){
                    sb.Append(a3.Days);
                    sb.Append(Utils.Day);
                }
                sb.Append(a3.Hours);
                sb.Append(Utils.Hour);
                sb.Append(a3.Minutes);
                sb.Append(Utils.Minute);
                sb.Append(a3.Seconds);
                sb.Append(Utils.Second);
                string text = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_TimeLable.text = text;
            }
        }
        else{
            m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001, Array.Empty<object>());
        }
    }


    /// <summary>
    /// Checks bit 84 of FunctionOpen and, if it is clear, shows the row's locked tip when the row
    /// exists; the return value alone decides whether the button continues.
    /// </summary>
    private bool CheckFunctionOpen()
    {
        bool GetFlagMode = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 84);
        if (!GetFlagMode)
        {
            Tab_FunctionBase data = DataInstance<Tab_FunctionBase>.Instance.GetDataById(84);
            if (data != null)
            {
                MessageTipManager.ShowTips(data.LockedTipsID);
            }
        }
        return GetFlagMode;
    }
    public void OnClickEchange()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        if (!CheckFunctionOpen())
        {
            return;
        }
        UIManager.ShowUI(231, WorldBossUILogic.OnItemBtnClick,2);
    }

    public void SetLingQu()
    {

    }
    /// <summary>
    /// With no activity row both sprites are hidden. An empty or "Nil" icon name still shows the
    /// sprite but skips the attached effect.
    /// </summary>
    public void InitInfo()
    {
        ServerConfig ConfigInfo = GameManager.gameManager.ServerCfg;
        Tab_SYHFestivalDic Data = DataInstance<Tab_SYHFestivalDic>.Instance.GetDataById(ConfigInfo.ActivityIdDrop2);
        if (Data == null)
        {
            m_Icon.gameObject.SetActive(false);
            m_DicInfo.gameObject.SetActive(false);
        }
        else
        {
            if (Data.ActivityIcon != null)
            {
                m_Icon.spriteName = Data.ActivityIcon;
                m_Icon.gameObject.SetActive(true);
                if(!string.IsNullOrEmpty(Data.ActivityIcon) && !Data.ActivityIcon.Equals("Nil"))
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_JCHD_01", m_Icon.gameObject, 0, "ActivityIconEffect", -1, null, false);
                }
            }
            else
            {
                m_Icon.gameObject.SetActive(false);
            }

            if (Data.ActivityDic != null)
            {                
                m_DicInfo.spriteName = Data.ActivityDic;
                m_DicInfo.gameObject.SetActive(true);
            }
            else
            {
                m_DicInfo.gameObject.SetActive(false);
            }
        }

        Tab_SYHXianYuShengHuiBase BaseData = DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(42);
        // If base record 42 is missing, the text labels keep their prefab contents.
        if (BaseData == null) return;
        // The end shown is FestivalDropEnd2 minus one day; an end of midnight on the 3rd is
        // displayed as the 2nd.
        DateTime EndDate = GameManager.gameManager.ServerCfg.FestivalDropEnd2.AddDays(-1);
        DateTime Star = GameManager.gameManager.ServerCfg.FestivalDropStart2;
        m_Dic.text = StrDictionary.GetClientDictionaryString(BaseData.DicId, Array.Empty<object>());

        m_DayInfo.text = StrDictionary.GetClientDictionaryString(170041, new object[] { Star.Month, Star.Day, EndDate.Month, EndDate.Day });
    }

    /// <summary>
    /// Builds a fresh list copying the award table's rows in order.
    /// </summary>
    private List<Tab_SYHXianYuShengHuiAward> GetAwardList()
    {
        List<Tab_SYHXianYuShengHuiAward> Dic = new List<Tab_SYHXianYuShengHuiAward>();
        List<Tab_SYHXianYuShengHuiAward> List = DataInstance<Tab_SYHXianYuShengHuiAward>.Instance.ListData;
        for (int si = 0; si < List.Count; si++)
        {
            Tab_SYHXianYuShengHuiAward AllData = List[si];
            Dic.Add(AllData);
        }
        return Dic;
    }

}
