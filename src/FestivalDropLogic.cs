/*
 * Shows a festival drop activity panel. Awake binds the widgets, fills the icon, description and
 * date range from the tables selected by ServerCfg.ActivityIdDrop and base record 7, calls
 * OnEnable and starts a timer. Each Update call redraws the countdown to FestivalDropEnd when its
 * seconds part changes. The single button plays a sound and opens another UI only if function bit
 * 84 is set for the player.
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

public class FestivalDropLogic : ComponentBase
{
    private UILabel m_DayInfo;
    private UILabel m_Dic;
    private UILabel m_TimeLable;
    private UISprite m_Icon;
    private UISprite m_DicInfo;
    /// <summary>
    /// Seconds part of the last countdown drawn; -1 makes the first CountDown call always draw.
    /// </summary>
    private int nTime1 = -1;

    /// <summary>
    /// Returns true when bit Index of the sign-in award mission value is clear. Since &lt;&lt;
    /// binds tighter than &amp;, a value of 5 (binary 101) gives false for Index 2 and true for
    /// Index 1.
    /// </summary>
    public bool GetTreasureRecord(int Index)
    {
        if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DragonBoatFestivalSignInAward) & 1 << Index) == 0)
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
    /// The sprite, label and button lists are read by position, so the prefab must keep that order.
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
    /// The label is rebuilt only when the seconds part differs from nTime1, and the days part is
    /// left out when it is zero. For example, 1 day 2 h 3 m 4 s gives "1", Day, "2", Hour, "3",
    /// Minute, "4", Second. Once the server time reaches the end, a fixed dictionary string is
    /// written on every call.
    /// </summary>
    public void CountDown()
    {
        DateTime Time = GameManager.gameManager.ServerCfg.FestivalDropEnd;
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
    /// Reads bit 84 of the player's FunctionOpen flags. When the bit is clear, it shows the locked
    /// tip from the matching table row if that row exists.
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
    /// A missing activity row hides both sprites. An icon that is empty or "Nil" still sets the
    /// sprite and shows the object but gets no effect.
    /// </summary>
    public void InitInfo()
    {
        ServerConfig ConfigInfo = GameManager.gameManager.ServerCfg;
        Tab_SYHFestivalDic Data = DataInstance<Tab_SYHFestivalDic>.Instance.GetDataById(ConfigInfo.ActivityIdDrop);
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

        Tab_SYHXianYuShengHuiBase BaseData = DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(7);
        // Without base record 7, the description and date labels keep their prefab text.
        if (BaseData == null) return;
        // The shown end date is one day before FestivalDropEnd, so an end at midnight on the 10th
        // is shown as the 9th.
        DateTime EndDate = GameManager.gameManager.ServerCfg.FestivalDropEnd.AddDays(-1);
        DateTime Star = GameManager.gameManager.ServerCfg.FestivalDropStart;
        m_Dic.text = StrDictionary.GetClientDictionaryString(BaseData.DicId, Array.Empty<object>());

        m_DayInfo.text = StrDictionary.GetClientDictionaryString(170041, new object[] { Star.Month, Star.Day, EndDate.Month, EndDate.Day });
    }

    /// <summary>
    /// Returns a new list holding every award row in table order; changes to it do not touch the
    /// table's own list.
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
