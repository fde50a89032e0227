/*
 * Shows a festival drop activity panel bound to the third set of drop settings. Awake binds the
 * widgets, fills the icon, description and dates from ServerCfg.ActivityIdDrop3 and base record
 * 45, calls OnEnable and starts a timer. On each Update, the countdown label is redrawn against
 * FestivalDropEnd3 whenever its seconds part changes. The button is gated on function bit 84
 * before it opens another UI.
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

public class FestivalDropLogicCopy2 : ComponentBase
{
    private UILabel m_DayInfo;
    private UILabel m_Dic;
    private UILabel m_TimeLable;
    private UISprite m_Icon;
    private UISprite m_DicInfo;
    /// <summary>
    /// Last drawn seconds value of the countdown; -1 guarantees the first call writes the label.
    /// </summary>
    private int nTime1 = -1;

    /// <summary>
    /// Reads the second sign-in award mission value, the same mission as the second panel, and
    /// reports true when bit Index is clear. For example, a value of 1 gives false for Index 0 and
    /// true for Index 3.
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
    /// Fields are filled by list position, so the prefab's order must match these indices.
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
    /// The label changes only when the seconds part moves away from nTime1, and a zero day count is
    /// left out. For example, 2 days 0 h 0 m 9 s yields "2", Day, "0", Hour, "0", Minute, "9",
    /// Second. Past FestivalDropEnd3, the fixed dictionary string is written instead.
    /// </summary>
    public void CountDown()
    {
        DateTime Time = GameManager.gameManager.ServerCfg.FestivalDropEnd3;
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
    /// A clear bit 84 in FunctionOpen shows the row's locked tip, if the row exists, and returns
    /// false.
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
    /// A missing activity row hides both sprites. An icon of "" or "Nil" leaves the sprite visible
    /// but creates no effect on it.
    /// </summary>
    public void InitInfo()
    {
        ServerConfig ConfigInfo = GameManager.gameManager.ServerCfg;
        Tab_SYHFestivalDic Data = DataInstance<Tab_SYHFestivalDic>.Instance.GetDataById(ConfigInfo.ActivityIdDrop3);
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

        Tab_SYHXianYuShengHuiBase BaseData = DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(45);
        // If base record 45 is missing, the description and date labels are not set.
        if (BaseData == null) return;
        // One day is taken off FestivalDropEnd3, so an end at midnight on the 20th is shown as the
        // 19th.
        DateTime EndDate = GameManager.gameManager.ServerCfg.FestivalDropEnd3.AddDays(-1);
        DateTime Star = GameManager.gameManager.ServerCfg.FestivalDropStart3;
        m_Dic.text = StrDictionary.GetClientDictionaryString(BaseData.DicId, Array.Empty<object>());

        m_DayInfo.text = StrDictionary.GetClientDictionaryString(170041, new object[] { Star.Month, Star.Day, EndDate.Month, EndDate.Day });
    }

    /// <summary>
    /// Returns a new list with every award row in the table's order.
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
