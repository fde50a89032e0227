/*
 * Runs a timed recharge activity panel. Awake binds the widgets, then InitGift sets the banner
 * sprite from the festival table. While the activity window is open, InitGift also fills the
 * reward grid from the award row picked by the server's award index and world level, then calls
 * SetBtnState. SetBtnState chooses the claim button, the claimed marks or the not-claimable button
 * from the EMD_ActivityOne mission value, and runs again on Event_UpdateXianYuRecharge. Update
 * runs CountDown for the end-time label, and the two buttons send a claim request or open another
 * UI.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

public class ReChargeActLogic : ComponentBase
{
    #region 变量
    private UIGrid m_RewardGrid;
    private GameObject m_RewardObj;
    private GameObject m_YiLingQuBtn;
    private GameObject m_NoLingQuBtn;
    private GameObject m_LingQuBtn;
    private GameObject m_EffReCharge;
    private GameObject m_EffLingQu;

    private UILabel m_TimeLable;
    private UISprite m_DicInfo;

    /// <summary>
    /// Set true when CountDown finds the end time passed; reset to false in Awake.
    /// </summary>
    private bool m_isTimeOut;
    private int   nTime1 = -1;
    #endregion

    /// <summary>
    /// 事件绑定
    /// </summary>
    public void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateXianYuRecharge, SetBtnState);
    }
    /// <summary>
    /// 函数销毁
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateXianYuRecharge, SetBtnState);
    }
    /// <summary>
    /// 更新
    /// </summary>
    public override void Update()
    {
        CountDown();
    }

    /// <summary>
    /// 是否开启活动
    /// </summary>
    public bool IsOpenActivityReCharge()
    {
        // The window is half-open: open from ActivityRechargeStart, closed from
        // ActivityRechargeEnd on.
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
        DateTime now = ServerTimeHelper.GetCurDateTime();
        if (now >= serverConfig.ActivityRechargeStart && now < serverConfig.ActivityRechargeEnd)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 倒计时
    /// </summary>
    public void CountDown()
    {
        DateTime endTime = GameManager.gameManager.ServerCfg.ActivityRechargeEnd;
        DateTime now = ServerTimeHelper.GetCurDateTime();
        if (now < endTime)
        {
            TimeSpan ts1 = endTime - now;
            // The label is rebuilt only when the seconds component changes. It shows days and
            // hours, hours and minutes, or minutes only, depending on the span.
            if (nTime1 != ts1.Seconds)
            {
                nTime1 = ts1.Seconds;
                StringBuilder builder = MyStrBuilder.Get();
                if (ts1.Days != 0)
                {
                    builder.Append(ts1.Days); builder.Append(Utils.Day); builder.Append(ts1.Hours); builder.Append(Utils.Hour);
                }
                else if (ts1.Hours != 0)
                {
                    builder.Append(ts1.Hours); builder.Append(Utils.Hour); builder.Append(ts1.Minutes); builder.Append(Utils.Minute);
                }
                else
                {
                    builder.Append(ts1.Minutes); builder.Append(Utils.Minute);
                }
                string strOut = builder.ToString();
                MyStrBuilder.Recycle(builder);
                m_TimeLable.text = strOut;
            }
        }
        else
        {
            m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001);
            m_isTimeOut = true;
        }
    }
    #region 函数

    /// <summary>
    /// Awake是第一个执行的函数
    /// </summary>
    public override void Awake()
    {
        // Order matters: InitInspector binds the widgets that InitGift and SetBtnState use, and
        // the event is registered after the first SetBtnState call inside InitGift.
        m_isTimeOut = false;
        InitInspector();
        InitGift();
        HandlerOnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// 初始化属性
    /// </summary>
    private void InitInspector()
    {
        // Indices in the AttributeList must match the prefab; the two buttons are bound to claim
        // and recharge.
        AttributeList attr = transform.GetComponent<AttributeList>();
        List<GameObject> lstGameObj = attr.m_lstGameObj;
        m_RewardGrid = lstGameObj[0].GetComponent<UIGrid>();
        m_RewardObj = lstGameObj[1];
        m_YiLingQuBtn = lstGameObj[2];
        m_NoLingQuBtn = lstGameObj[3];
        m_LingQuBtn = lstGameObj[4];
        m_EffReCharge = lstGameObj[5];
        m_EffLingQu = lstGameObj[6];

        List<UISprite> lstSprite = attr.m_lstSprite;
        m_DicInfo = lstSprite[0];

        List<UILabel> lstLable = attr.m_lstLabel;
        m_TimeLable = lstLable[0];

        List<UIButton> btn = attr.m_lstUIButton;
        btn[0].onClick.Add(new EventDelegate(LingQuOnClick));
        btn[1].onClick.Add(new EventDelegate(OnRechargeBtnClick));
    }

    /// <summary>
    /// 初始化开服礼包
    /// </summary>
    public void InitGift()
    {
        /// 检测是否需要更改贴图
        ServerConfig srcConfig = GameManager.gameManager.ServerCfg;
        // With no festival row, the current sprite is kept and shown. A row with a sprite name
        // replaces the sprite. A row whose ActivityDic is null hides the banner.
        Tab_SYHFestivalDic festivalInfo = DataInstance<Tab_SYHFestivalDic>.Instance.GetDataById(srcConfig.ActivityIdRecharge);
        if (festivalInfo == null)
        {
            m_DicInfo.gameObject.SetActive(true);
        }
        else if (festivalInfo.ActivityDic != null)
        {
            m_DicInfo.spriteName = festivalInfo.ActivityDic;
            m_DicInfo.gameObject.SetActive(true);
        }
        else
        {
            m_DicInfo.gameObject.SetActive(false);
        }

        // 开服礼包显示
        ServerConfig rserverConfig = GameManager.gameManager.ServerCfg;
        // Rewards and button state are set up here only if base row 1 exists and the activity is
        // open. Otherwise SetBtnState is not run here and waits for the event.
        if (DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(1) == null)
            return;

        if (!IsOpenActivityReCharge())
            return;

        int worldLvl = rserverConfig.ActivityRechargeWorldLvl;
        int awardIndex = rserverConfig.ActivityRechargeAwardIndex;
        List<Tab_SYHXianYuShengHuiAward> awardlist = GetAwardList();
        Tab_SYHXianYuShengHuiAward vInfo = null;
        // Among rows with the server's award index and XianYuId 1, the last row whose LevelLimit
        // does not exceed the world level wins, and the loop stops at the first row that does
        // exceed it. Rows are therefore expected in rising LevelLimit order: limits 1, 50, 100
        // with world level 70 pick the 50 row.
        for (int i = 0; i < awardlist.Count; ++i)
        {
            if (awardlist[i].ParmSec == awardIndex && awardlist[i].XianYuId == 1)
            {
                if (worldLvl < awardlist[i].LevelLimit)
                {
                    break;
                }
                else
                {
                    vInfo = awardlist[i];
                }
            }
        }

        if (vInfo == null) return;

        int awardId = vInfo.AwardIdex;
        Tab_SYHBonusByStage tabAward = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(awardId);
        if (tabAward == null) return;

        // ItemNumList is read at the same index as ItemIDList, and ids of 0 or less are skipped.
        // AddChild appends, so each call adds a new set of items.
        for (int i = 0; i < tabAward.ItemIDList.Count; i++)
        {
            if (tabAward.ItemIDList[i] > 0)
            {
                GameObject rewardItem = NGUITools.AddChild(m_RewardGrid.gameObject, m_RewardObj, false);
                UIItemCtrl comp = CheckAndAddComp<UIItemCtrl>(rewardItem);
                Games.Item.CItem item = new Games.Item.CItem();
                item.ItemShowGetPath = false;
                item.ItemId = tabAward.ItemIDList[i];
                item.ItemCount = tabAward.ItemNumList[i];
                item.BindFlag = true;
                comp.ChangeItem(item);
                comp.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            m_RewardGrid.Reposition();
        }
        SetBtnState();
    }

    public void YiSetLingQu(bool IsLingQu)
    {
        for (int i = 0; i < m_RewardGrid.GetChildList().Count; i++)
        {
            // Each reward item must have a child named YiLingQu, since the Find result is used
            // directly.
            m_RewardGrid.GetChildList()[i].transform.Find("YiLingQu").gameObject.SetActive(IsLingQu);
        }
    }
    public void SetBtnState()
    {
        // Effects are created only when their holder is empty, so repeated calls do not stack
        // them.
        if (m_EffReCharge.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01_pop", m_EffReCharge, 0, "BG_FirstEffect");
        }

        // Mission value 1 with the window open means claimable, and 2 means claimed. Any other
        // value, or a closed window, shows the not-claimable button.
        int nMissionDataId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ActivityOne);
        bool IsOpen = IsOpenActivityReCharge();
        if (nMissionDataId == 1 && IsOpen)
        {
            m_LingQuBtn.SetActive(true);
            if (m_EffLingQu.transform.childCount == 0)
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01_pop", m_EffLingQu, 0, "BG_FirstEffect");
            }

            m_NoLingQuBtn.SetActive(false);
            YiSetLingQu(false);
        }
        else if (nMissionDataId == 2 && IsOpen)
        {
            m_LingQuBtn.SetActive(false);
            m_NoLingQuBtn.SetActive(true);
            YiSetLingQu(true);
        }
        else
        {
            m_LingQuBtn.SetActive(false);
            m_NoLingQuBtn.SetActive(true);
            YiSetLingQu(false);
        }
    }

    public void LingQuOnClick()
    {
        // The claim request carries only activity id 1; no ReqType is set.
        CG_TimeLimitActivity_Ask req = new CG_TimeLimitActivity_Ask();
        req.TimeLimitActivityId = 1;
        NetworkSystem.Instance.SendMessage(req);
    }

    public void OnRechargeBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        // The recharge UI is opened only if it is not already shown, and AddCacheUIInfo(0) runs in
        // its open callback.
        if (UIManager.GetUIByUIInfo(881) == null)
        {
            UIManager.ShowUI(881, delegate (bool bSync, object[] vParam) 
            {
                UIManager.AddCacheUIInfo(0);
            });
        }
    }

    /// <summary>
    /// 获取奖励列表
    /// </summary>
    /// <returns></returns>
    private List<Tab_SYHXianYuShengHuiAward> GetAwardList()
    {
        // Copies the table list into a new list, so changes to the result do not alter the table's
        // own list.
        List<Tab_SYHXianYuShengHuiAward> result = new List<Tab_SYHXianYuShengHuiAward>();
        List<Tab_SYHXianYuShengHuiAward> list = DataInstance<Tab_SYHXianYuShengHuiAward>.Instance.ListData;   //仙愿成就列表
        for (int i = 0; i < list.Count; ++i)
        {
            Tab_SYHXianYuShengHuiAward data = list[i];
            result.Add(data);

        }
        return result;
    }
    #endregion
}
