/*
 * Drives one row of the mission shortcut list. InitShortCutItem binds a MissionUnit from the
 * owning MissionShortCut, sorts it as common, branch or daily, fills the name, description, type
 * sprite, reward icon and travel button, then sizes the row to its text. For timed missions,
 * InitMissionTime reads the time limit from the failure tables, and a repeating timer calls
 * UpdateMissionTime until the countdown runs out; the row then asks its owner to reposition.
 * SetHighLight picks which mission, if any, gets the help highlight and hands it to the owner's
 * MissionHelpItem. Clicks route to path search, daily acceptance or another UI depending on the
 * item type, and the mission-complete event plays a finish effect for the bound mission.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using Garrevex;

/// <summary>
/// 任务信息Item
/// </summary>
public class MissionShortCutItem : ComponentBase
{
    #region Value
    private UILabel nameLabel;//任务名字
    private UILabel descLabel;//任务简介
    private GameObject m_HighLightEffect;
    private GameObject m_ShoeBtn;//任务追踪按钮
    private GameObject m_MissionInfos;//任务信息父节点
    /// <summary>
    /// Public anchor whose world position is stored as the manager's LastMissionItemPos when the
    /// row is clicked.
    /// </summary>
    public Transform m_Pos;
    private GameObject m_Group;
    private UIWidget m_GroupWidget;//按钮
    private GameObject m_EffectParent;//特效父节点
    private UISprite m_MissionTypeSprite;//任务类型
    private GameObject m_effectOnClick;//点击选中特效
    /// <summary>
    /// Template for the finish effect; the live copy is created lazily into m_EffectObj.
    /// </summary>
    private GameObject m_effectOnFinish;//领取任务流光
    private GameObject m_EffectObj;
    private UIButton m_MissionBtn;
    private MissionUnit m_MissionUnit;
    private MissionShortCut m_MissionShortCut;
    private UISprite m_BgSprite;
    private UIWidget m_Bg1;
    private UIWidget m_Widget;
    private Animator m_Animator;

    /// <summary>
    /// Row position in the list; only rows 0 to 2 open the shared help item.
    /// </summary>
    private int m_nIndex;//index
    private UIItemCtrl m_ItemCtrl;//奖励信息
    /// <summary>
    /// Passed to UIItemCtrl.ChangeItem whenever the reward icon is refreshed.
    /// </summary>
    private int m_BitNum;
    private bool m_bIsNeedTimeRecord = false;
    private string m_strMissionTime = "";
    private string m_strMissionDesc = "";
    private int m_nLastClickMissId = -1;//最后一次点击的任务ID
    public MissionUnit MissionUnit
    {
        get
        {
            return m_MissionUnit;
        }
    }
    public int HLMissionId
    {
        get
        {
            return nHLMissionId;
        }
    }
    /// <summary>
    /// Time limit from a Type 1 failure condition. It is 0 when the mission has none, and a value
    /// above 0 keeps the countdown running.
    /// </summary>
    float m_fTime = -1;
    /// <summary>
    /// Next Time.time at which UpdateMissionTime may refresh the label; 0 forces the next call to
    /// refresh.
    /// </summary>
    private float m_fLastMinute = 0;
    float m_fLabelIntervalTime = 0.5f;
    /// <summary>
    /// Handle from TimerManager; -1 means no countdown timer exists.
    /// </summary>
    int timerID = -1;
    /// <summary>
    /// Mission last handed to InitHelpItem, reported to the owner when the highlighted row is
    /// clicked.
    /// </summary>
    int nHLMissionId = -1;
    private EItemType m_eItemType;
    public EItemType ItemType
    {
        get { return m_eItemType; }
    }

    /// <summary>
    /// Set in InitShortCutItem: branch when the unit has countable branch ids, daily when the base
    /// record's SubId is 19, otherwise common. It selects the highlight, click and timer behaviour.
    /// </summary>
    public enum EItemType
    {
        Type_Common = 0,//任务分类
        Type_Branch = 1,
        Type_RiChang = 2,//日常
    }
    #endregion

    #region BaseMethod
    /// <summary>
    /// init
    /// </summary>
    public override void Awake()
    {
        // Widgets are taken by position from the prefab's attribute lists, so the list order in
        // the prefab decides which field gets which object.
        AttributeList attrList = GetAttrList();
        m_Widget = gameObject.GetComponent<UIWidget>();
        nameLabel = attrList.m_lstLabel[0];
        descLabel = attrList.m_lstLabel[1];
        m_MissionTypeSprite = attrList.m_lstSprite[0];
        m_BgSprite = attrList.m_lstSprite[1];
        m_HighLightEffect = attrList.m_lstGameObj[0];
        m_ShoeBtn = attrList.m_lstGameObj[1];
        m_MissionInfos = attrList.m_lstGameObj[2];
        m_Pos = attrList.m_lstGameObj[3].transform;
        m_Group = attrList.m_lstGameObj[4];
        m_GroupWidget = m_Group.GetComponent<UIWidget>();
        m_EffectParent = attrList.m_lstGameObj[5];
        m_effectOnClick = attrList.m_lstGameObj[6];
        m_effectOnFinish = attrList.m_lstGameObj[7];
        m_Bg1 = attrList.m_lstGameObj[8].GetComponent<UIWidget>();
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[9]);

        // The first listed button triggers OnShoeClick.
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnShoeClick)));

        if (m_Group)
        {
            // NGUITools.AddChild clones the template under the background and the field is
            // overwritten with the clone, so later SetActive calls act on the clone.
            m_effectOnClick = NGUITools.AddChild(m_BgSprite.gameObject, m_effectOnClick);
            m_effectOnClick.GetComponent<UIParticleClip>().SetLocalHeight(80);
            m_effectOnClick.SetActive(false);

            // The highlight template is cloned the same way under m_Bg1, and IsHL then checks the
            // clone.
            m_HighLightEffect = NGUITools.AddChild(m_Bg1.gameObject, m_HighLightEffect);
            m_HighLightEffect.GetComponent<UIParticleClip>().SetLocalHeight(80);

            m_Widget = gameObject.GetComponent<UIWidget>();
            m_MissionBtn = m_Group.GetComponent<UIButton>();

            // Row clicks go through m_Group's UIButton; without m_Group no row click handler is
            // added and m_MissionBtn stays null.
            m_MissionBtn.onClick.Add(new EventDelegate(new EventDelegate.Callback(OnMissionItemClick)));
        }
        m_Animator = m_ShoeBtn.GetComponent<Animator>();
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(4401);
        // Registers for mission completion once all fields the handler uses are bound.
        OnEnable();
    }


    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_MissionComplete, OnMissionComplete);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_MissionComplete, OnMissionComplete);
    }

    public override void OnDestroy()
    {
        // Unregisters the event and removes the countdown timer, so neither calls into a destroyed
        // item.
        OnDisable();
        TimerManager.Inst.RemoveTimer(timerID);
    }
    #endregion

    #region Event Methods
    public void OnMissionComplete(int nMissionId)
    {
        // The event can arrive before InitShortCutItem has bound a unit.
        if (m_MissionUnit == null)
        {
            LogModule.DebugLog(" m_MissionUnit is null");
            return;
        }
  

        if (m_MissionUnit.MissionId == nMissionId)
        {
            // Mission 51 completes without the finish effect.
            if (nMissionId == 51)
            {
                return;
            }

            // The effect is instantiated once under m_EffectParent and reused for later
            // completions.
            if (m_EffectObj == null)
            {
                m_EffectObj = NGUITools.AddChild(m_EffectParent.gameObject, m_effectOnFinish);
            }

            UIChecker.SetActive(m_EffectObj, true);
            // SetEffectDone hides the effect again after 2.1 seconds.
            RemoveCoroutine(SetEffectDone());
            AddAndProcessCoroutine(SetEffectDone());
		}
    }
    #endregion

    /// <summary>
    /// 设置帮助
    /// </summary>
    /// <param name="vCaches"></param>
    /// <returns> return -1 no info </returns>
    public int SetHighLight(Dictionary<int, bool> vCaches)
    {
        // Returns the first mission id in this row that gets a help prompt, or -1. The highlight
        // stays on only when a prompt is shown.
        if (!m_HighLightEffect)
        {
            return -1;
        }

        if (MissionUnit == null)
        {
            UIChecker.SetActive(m_HighLightEffect, false);
            return -1;
        }
        // The pooled list is recycled in finally, so every return inside the loop still gives it
        // back.
        var lstResult = MyListPool<int>.Get();//任务ID集合
        try
        {
            if (m_eItemType == EItemType.Type_Common)
            {//普通任务
                lstResult.Add(MissionUnit.MissionId);
            }
            else if (m_eItemType == EItemType.Type_RiChang)
            {//日常任务
                // At level 100 or above nothing is added, so the loop is skipped and the call
                // returns -1.
                if (Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.Level < 100)
                {//100级之前的显示总任务，100级以后只显示日常
                    lstResult.Add(MissionUnit.MissionId);
                }
            }
            else
            {//支线
                // Branch rows test every branch id in list order and stop at the first one that
                // qualifies.
                lstResult.AddRange(MissionUnit.m_BranchList);
            }


            for (int i = 0; i < lstResult.Count; i++)
            {
                int nMissionId = lstResult[i];
                var dictionary = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(nMissionId);
                if (null != dictionary && null != DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId))
                {
                    // A GuideText other than -1 qualifies. Unseen ids are added to vCaches as
                    // true, and only a true entry shows the prompt; this method never stores
                    // false.
                    if (dictionary.GuideText != -1)
                    {
                        if (!vCaches.ContainsKey(nMissionId))
                        {
                            vCaches.Add(nMissionId, true);
                        }

                        if (vCaches[nMissionId])
                        {
                            InitHelpItem(nMissionId);
                            return nMissionId;
                        }
                    }

                    //野外Boss注意
                    if (m_MissionUnit.CommonTipStrId != -1)
                    {
                        // The unit's common tip is shown once: it is reset to -1 right after use,
                        // so the next call skips it. The check reads the bound unit even while
                        // looping over branch ids.
                        InitHelpItem(nMissionId, m_MissionUnit.CommonTipStrId);
                        m_MissionUnit.CommonTipStrId = -1;
                        return nMissionId;
                    }
                }
            }

            // No candidate qualified, so any earlier highlight is turned off.
            UIChecker.SetActive(m_HighLightEffect, false);
            return -1;
        }
        finally
        {
            MyListPool<int>.Recycle(lstResult);
        }
    }

    //初始化帮助
    private void InitHelpItem(int nMissionId, int nCommonTipStrId = -1)
    {
        // The highlight turns on for every row, but the help item itself opens only for the first
        // three rows.
        if (!m_HighLightEffect.activeInHierarchy)
        {
            UIChecker.SetActive(m_HighLightEffect, true);
        }
        nHLMissionId = nMissionId;

        if (m_nIndex < 3)
        {
            Tab_MissionDictionary missionDictionary = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(nMissionId);
            Tab_MissionBase missionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
            MissionHelpItem.EHelpState showState = MissionHelpItem.EHelpState.SubMissionDict;
            if (missionBase != null)
            {
                // MissionType 0 selects SubMissionField and any other type selects
                // SubMissionJiYuan; without a base record the state stays SubMissionDict.
                showState = (missionBase.MissionType == 0) ? MissionHelpItem.EHelpState.SubMissionField : MissionHelpItem.EHelpState.SubMissionJiYuan;
            }
            
            if (null != missionDictionary)
            {
                // A common tip takes precedence over the mission's own guide text.
                if (nCommonTipStrId != -1)
                {
                    m_MissionShortCut.m_MissionHelpItem.Init(this, showState, nCommonTipStrId);
                    return;
                }

                if (missionDictionary.GuideText != -1)
                {
                    // GuideText -2 switches the state to Arrow, and -2 is still passed as the
                    // string id.
                    showState = (missionDictionary.GuideText == -2) ? MissionHelpItem.EHelpState.Arrow : showState;
                    int strId = missionDictionary.GuideText;

                    m_MissionShortCut.m_MissionHelpItem.Init(this, showState, strId);
                }
            }
        }
    }

    #region EditorTool
    void UpdateWidgetSize()
    {
        // The root height copies the background only when the two differ and the background is
        // unscaled.
        if (m_Widget && m_BgSprite && m_Widget.height != m_BgSprite.height
            && m_BgSprite.transform.localScale == Vector3.one)
        {
            m_Widget.height = m_BgSprite.height;
        }
    }

    private void UpdateSize()
    {
        // Row height is both label heights plus 14; for example, 30 + 52 + 14 = 96. The same value
        // goes to the background, button, second background and root widget, so they stay equal.
        int height = nameLabel.height + descLabel.height + 14;
        m_BgSprite.height = height;
        m_GroupWidget.height = height;
        m_Bg1.height = height;
        m_Widget.height = height;
    }
    #endregion

    #region Init Methods
    /// <summary>
    /// 更新Item数据
    /// </summary>
    /// <param name="vMissionShortCut"> MissionShortCut结构体</param>
    /// <param name="vUnit">任务MissionUnit结构体</param>
    /// <param name="nIndex">item序号(从0开始)</param>
    public void InitShortCutItem(MissionShortCut vMissionShortCut, MissionUnit vUnit, int nIndex)
    {
        // A null unit leaves the row as it was.
        if (vUnit == null) return;

        // A new unit clears the old highlight; SetHighLight has to run again to restore it.
        UIChecker.SetActive(m_HighLightEffect, false);
        m_nIndex = nIndex;

        // Reads the new unit's Select flag before the fields are reassigned.
        SetSelect(vUnit.Select);

        m_MissionShortCut = vMissionShortCut;
        m_MissionUnit = vUnit;
        //支线类型判断
        int nNum = 0;
        // Ids from 40001 to 40020 are not counted. For example, a list {40005, 30001} gives nNum 1
        // and a branch row, while {40005} alone gives a common row.
        for (int i = 0; i < vUnit.m_BranchList.Count; i++)
        {
            //屏蔽支线副本
            if (vUnit.m_BranchList[i] >= 40001 && vUnit.m_BranchList[i] <= 40020)
            {
                continue;
            }
            nNum++;
        }
        m_eItemType = (nNum == 0 ? EItemType.Type_Common : EItemType.Type_Branch);

        Tab_MissionDictionary missionDic = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(vUnit.MissionId);
        Tab_MissionBase missionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(vUnit.MissionId);

        // SubId 19 overrides the branch result as well.
        if (missionBase != null && missionBase.SubId == 19)
        {
            m_eItemType = EItemType.Type_RiChang;
        }

        if (m_eItemType == EItemType.Type_Branch)
        {//支线
            // A branch row shows the count of countable branches through string 11424 and hides
            // both the travel button and the reward.
            string sfName = "MS_T1";
            m_MissionTypeSprite.spriteName = sfName;
            nameLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11423);
            descLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11424, nNum);

            SetShoeActive(false);
            SetMissionItem(missionBase, false);
        }
        else
        {//普通任务
            // Missing table data returns here, before UpdateSize and CreateTimer run.
            if (null == missionDic)
                return;
            if (null == missionBase)
                return;

            SetMissionItem(missionBase);

            string sfName;
            // Ids 11101 to 11108 always use MS_T3; other missions append MissionType, so type 2
            // gives MS_T2.
            if (vUnit.MissionId >= 11101 && vUnit.MissionId <= 11108)
                m_MissionTypeSprite.spriteName = "MS_T3";
            else
            {
                sfName = $"MS_T{missionBase.MissionType}";
                m_MissionTypeSprite.spriteName = sfName;
            }

            // Cleared so that states without a countdown show no leftover time.
            m_strMissionTime = String.Empty;
            switch (vUnit.State)
            {
                case EMission_State.Mission_Invalid:
                    nameLabel.text = GetMissionName(missionDic);
                    if (m_eItemType == EItemType.Type_RiChang)
                        m_strMissionDesc = StrDictionary.GetClientDictionaryString(11416);
                    else
                        m_strMissionDesc = StrDictionary.GetClientDictionaryString(11402);
                    break;
                case EMission_State.Mission_Accepted:
                    nameLabel.text = GetMissionName(missionDic);
                    m_strMissionDesc = GameManager.gameManager.MissionManager.GetMissionFollowFormatTxt(vUnit);
                    // InitMissionTime sets m_fTime and m_strMissionTime; UpdateMissionTime then
                    // refreshes them if the throttle allows.
                    InitMissionTime(vUnit.MissionId);
                    m_fLabelIntervalTime = 0.5f; //定时为0.5秒刷新，对【任务剩余时间】显示倒计时
                    UpdateMissionTime();
                    break;
                case EMission_State.Mission_Completed:
                    nameLabel.text = GetMissionName(missionDic);
                    m_strMissionDesc = GameManager.gameManager.MissionManager.GetMissionFollowFormatTxt(vUnit);
                    InitMissionTime(vUnit.MissionId);
                    m_fLabelIntervalTime = 0.5f;
                    UpdateMissionTime();
                    break;
                case EMission_State.Mission_Failed:
                    nameLabel.text = GetMissionName(missionDic);
                    m_strMissionDesc = StrDictionary.GetClientDictionaryString(11407);
                    break;
            }

            // NGUI color tag for the description; this overwrites the untagged text that
            // InitMissionTime wrote.
            string missionDescAndTime = "[FBFFFF]" + m_strMissionDesc + m_strMissionTime;
            descLabel.text = missionDescAndTime;

            if (m_ShoeBtn)
            {
                // Checked first, so the last round hides the button whatever the other conditions
                // are.
                if (GameManager.gameManager.MissionManager.IsLastRoundMission(vUnit.MissionId))
                {//最后一轮不可快速寻路（这个条件放第一个）
                    SetShoeActive(false);
                }
                else if (m_eItemType == EItemType.Type_RiChang && vUnit.State == EMission_State.Mission_Invalid)
                {//未接日常不可快速寻路
                    SetShoeActive(false);
                }
                else
                {
                    SetShoeActive(missionBase.IsCanUseShoe);
                }
            }
        }

        // Sizing runs after both labels hold their final text. CreateTimer comes last because it
        // reads m_MissionUnit and m_fTime.
        UpdateSize();
        CreateTimer();
    }

    void InitMissionTime(int nMissionId)//初始化任务时间
    {
        string missionTimeContent = string.Empty;
        Tab_MissionBase missionBaseInfo = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
        if (missionBaseInfo == null)
        {
            return;
        }
        //判断这个任务结束
        long nStart = GetMissionStartTime(nMissionId);//开始的时间

        m_fTime = 0;
        if (nStart > 0)
        {
            //获取任务剩余时间
            Tab_MissionFailedBase failedBaseInfo = DataInstance<Tab_MissionFailedBase>.Instance.GetDataById(missionBaseInfo.FailedID);
            // Completed missions skip the lookup and show no remaining time.
            if (failedBaseInfo != null && MissionUnit.State != EMission_State.Mission_Completed)//任务---》剩余时间
            {
                // -1 ends the list. If several Type 1 conditions exist, the last one's first
                // parameter wins.
                for (int i = 0; i < failedBaseInfo.FailedIDList.Count; ++i)
                {
                    int nFailedConditionId = failedBaseInfo.FailedIDList[i];
                    if (nFailedConditionId == -1)
                    {
                        break;
                    }
                    Tab_MissionFailedCondition failedInfo = DataInstance<Tab_MissionFailedCondition>.Instance.GetDataById(nFailedConditionId);
                    if (failedInfo != null)
                    {
                        if (failedInfo.Type == 1)
                        {
                            m_fTime = failedInfo.ParamList[0];
                        }
                    }
                    else
                    {
                        OutLog.Log(OutLog.Type.eAll, "Tab_MissionFailedCondition data is null");
                    }
                }
            }

            if (m_fTime > 0)
            {
                m_bIsNeedTimeRecord = true;
                //剩余时间
                long nRestTime = GetTimeSpabSub(nMissionId, (int)m_fTime);
                missionTimeContent = GetTimeSpanText(nRestTime);
                m_strMissionTime = missionTimeContent;
                descLabel.text = m_strMissionDesc + m_strMissionTime;
            }
        }
    }

    string GetNameColor(int nMissionId)
    {
        Tab_MissionBase missionBaseInfo = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);

        string[] nameColors = new string[] {
            "[FFD376]",//主线
            "[90D4FF]",//副本
            "[46fff0]",//帮派
            "[34BA45]",//其他
            "[F475FF]",  //门派
        };
        string nameColor = "[FFFFFF]";

        // MissionType indexes the color table; a type of -1 or 5 and above keeps the default tag.
        if (missionBaseInfo.MissionType >= 0 && missionBaseInfo.MissionType < nameColors.Length)
        {
            nameColor = nameColors[missionBaseInfo.MissionType];
        }

        return nameColor;
    }

    /// <summary>
    /// 获取任务的显示名称，颜色及等级
    /// </summary>
    string GetMissionName(Tab_MissionDictionary vMissionDictionary)
    {
        int missionId = vMissionDictionary.Id;

        var missionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(missionId);
        string nameColor = GetNameColor(missionId);

        if (null != missionBase)//任务名字或者带有时间
        {
            string missionLvl = string.Empty;
            var missionLimit = DataInstance<Tab_MissionLimit>.Instance.GetDataById(missionId);
            // LowLevel above 350 is shown in brackets through GetLvlString, 1 to 350 through
            // string 11429, and 0 or no limit record shows no level.
            if (missionLimit != null && missionLimit.LowLevel > 0)
            {
                if (missionLimit.LowLevel > 350)
                    missionLvl = string.Format("[{0}]", Utils.GetLvlString(missionLimit.LowLevel, true));// 任务等级显示为段位
                else
                    missionLvl = StrDictionary.GetClientDictionaryString_WithNameSex(11429, Utils.GetLvlString(missionLimit.LowLevel, true));// 任务等级显示为境界
            }
            if (missionBase.SubId != -1)
            {
                var roundConfig = DataInstance<Tab_MissionRoundConfig>.Instance.GetDataById(missionBase.SubId);
                if (null != roundConfig)
                {
                    int round = 0;
                    // An unaccepted SubId 19 mission shows round 0; otherwise the round is shown
                    // one-based, so GetRoundInSection returning 2 displays 3.
                    if ((missionBase.SubId == 19) && !(GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_RiChangAccept)))
                    {
                        round = 0;
                    }
                    else
                    {
                        round = MissionRoundManager.Instance.GetRoundInSection(roundConfig.Id) + 1;
                    }

                    int section = MissionRoundManager.Instance.GetSection(roundConfig.Id);
                    int roundCDTime = MissionRoundManager.Instance.GetRoundInCDTime(roundConfig.Id);

                    // Section 0, or one beyond Sessions, is shown as 1.
                    if (section == 0 || section > roundConfig.Sessions)
                    {
                        section = 1;
                    }
                    string roundTitle = StrDictionary.GetClientDictionaryString(roundConfig.RoundTitle,
                        round, roundConfig.Rounds, section, roundConfig.Sessions, roundCDTime, roundConfig.DoubleExp);

                    // "[-]" closes the name's color tag so the round title uses its own color.
                    return string.Concat(nameColor, missionLvl, vMissionDictionary.MissionName, "[-]",
                    "[90D4FF]", roundTitle);
                }
            }
            else
            {
                return string.Concat(nameColor, missionLvl, vMissionDictionary.MissionName);
            }
        }

        // A missing base record, or a SubId with no round config, yields an empty name.
        return string.Empty;
    }

    /// <summary>
    /// 获取任务开始时间
    /// </summary>
    /// <param name="nMissionId"></param>
    /// <returns></returns>
    public static long GetMissionStartTime(int nMissionId)
    {
        int nParamLow = GameManager.gameManager.MissionManager.Missions.GetMissionParam(nMissionId, 2);
        int nParamHigh = GameManager.gameManager.MissionManager.Missions.GetMissionParam(nMissionId, 3);

        // Two 32-bit params are joined into one 64-bit value. Masking keeps a negative low half
        // from spreading its sign into the high bits: low -1 and high 1 give 4294967295 |
        // 4294967296 = 8589934591.
        long nRet = (((long)nParamLow) & 0xffffffff) | ((((long)nParamHigh) & 0xffffffff) << 32);

        return nRet;
    }

    /// <summary>
    /// floor(s)
    /// 获取任务剩余时间
    /// </summary>
    /// <param name="nMissionId"></param>
    /// <param name="nIntervalTime"></param>
    /// <returns></returns>
    public long GetTimeSpabSub(int nMissionId, int nIntervalTime)
    {
        int nParamLow = GameManager.gameManager.MissionManager.Missions.GetMissionParam(nMissionId, 2);
        int nParamHigh = GameManager.gameManager.MissionManager.Missions.GetMissionParam(nMissionId, 3);

        long nRet = (((long)nParamLow) & 0xffffffff) | ((((long)nParamHigh) & 0xffffffff) << 32);

        // Limit minus elapsed, divided by 1000. For example, a limit of 600000 with 420500 elapsed
        // gives 179. Integer division truncates toward zero, so -500 gives 0.
        long timsSpan = (nIntervalTime - (ServerTimeHelper.CurServerTime - nRet)) / 1000;

        return timsSpan;
    }

    public string GetTimeSpanText(long nTotalSeconds)
    {
        string strTimeSpan = "";
        // For example, 179 seconds gives minute 2 and remainder 59 and uses string 19005; 45
        // seconds has no whole minute and uses 19006.
        int minute = (int)(nTotalSeconds / 60);
        nTotalSeconds -= minute * 60;
        if (minute > 0)
        {
            strTimeSpan = StrDictionary.GetClientDictionaryString_WithNameSex(19005, minute, nTotalSeconds);
        }
        else
        {
            strTimeSpan = StrDictionary.GetClientDictionaryString_WithNameSex(19006, nTotalSeconds);
        }
        return strTimeSpan;
    }

    void UpdateMissionTime()
    {
        // Throttle: at Time.time 10.2 with a 0.5 interval, the next refresh is allowed after 10.7.
        if (m_fLastMinute < Time.time)
        {
            m_fLastMinute = Time.time + m_fLabelIntervalTime;

            if (m_fTime > 0)
            {
                if(m_MissionUnit != null)
                {
                    long seconds = GetTimeSpabSub(m_MissionUnit.MissionId, (int)m_fTime);
                    // At zero or below, the time text is dropped, m_fTime is reset, the owner is
                    // told to reposition, and the timer is removed.
                    if(seconds > 0)
                    {
                        m_strMissionTime = GetTimeSpanText(seconds);
                    }
                    else
                    {
                        m_strMissionTime = String.Empty;
                        m_fTime = 0;
                        m_MissionShortCut.m_bNeedReposition = 1;
                        TimerManager.Inst.RemoveTimer(timerID);
                        timerID = -1;
                    }                    
                    descLabel.text = m_strMissionDesc + m_strMissionTime;
                }               
            }
            else
            {
                // With no time limit, the timer has nothing to show and is removed.
                TimerManager.Inst.RemoveTimer(timerID);
                timerID = -1;
            }


        }
    }

    #endregion

    #region Click Methods
    /// <summary>
    /// 任务寻路鞋子
    /// </summary>
    public void OnShoeClick()
    {
        if (m_MissionUnit != null)
        {
            // The current path-search condition is passed on with the unit.
            bool isCanUseShoe = GameManager.gameManager.AutoSearch.CheckUseShoeCondition();
            GameManager.gameManager.MissionManager.OnMissionPathSearch(m_MissionUnit, isCanUseShoe);
        }
    }

    //任务主体
    public void OnMissionItemClick()
    {
        if (MissionUnit != null)
        {
            // The click animation plays only while the travel button is visible.
            if (m_Animator != null && m_ShoeBtn.activeInHierarchy)
            {
                m_Animator.SetTrigger("Play");//点击动画
            }

            GameManager.gameManager.MissionManager.LastMissionItemPos = m_Pos.position;
            MissionUnit unit = GameManager.gameManager.MissionManager.Missions.GetSelectUnit();
            // When the selection changes, the previous unit is deselected, the owner refreshes its
            // rows, and then this unit and its effect are selected.
            if (unit != MissionUnit)
            {
                if (unit != null)
                {
                    unit.Select = false;//原先任务选择框去掉
                }
              
                m_MissionShortCut.UpdateMissionSelect();

                MissionUnit.Select = true;//选中现在
                SetSelect(true);
            }

            // Clicking a highlighted row dismisses the highlight and the help item, then reports
            // nHLMissionId to the owner.
            if (IsHL())
            {
                UIChecker.SetActive(m_HighLightEffect, false);
                m_MissionShortCut.m_MissionHelpItem.Hide();
                m_MissionShortCut.ClickHLMission(nHLMissionId);
            }

            GameManager.gameManager.MissionManager.IsStopAutoOnAccept = false;
            if (m_eItemType == EItemType.Type_Common)
            {
                GameManager.gameManager.MissionManager.OnMissionPathSearch(MissionUnit);
                Singleton<ObjManager>.Instance.MainPlayer.BreakCombatToPathSearch();
            }
            else if (m_eItemType == EItemType.Type_RiChang)
            {
                if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_RiChangAccept))
                {//日常任务已接取
                    GameManager.gameManager.MissionManager.OnMissionPathSearch(MissionUnit);
                    Singleton<ObjManager>.Instance.MainPlayer.BreakCombatToPathSearch();
                }
                else
                {//日常任务未接取
                    // An unaccepted daily row sends an accept request instead of path searching.
                    GameManager.gameManager.MissionManager.Mission_Accept(-1, null, 19);
                }
            }
            else
            {
                // Branch rows open UI 82, passing the mission id through to the callback.
                UIManager.ShowUI(82, OpenUIOnCall_SetMissionSelect, MissionUnit.MissionId);
            }
        }
        // The click sound plays even when no unit is bound.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }

    void OpenUIOnCall_SetMissionSelect(bool bSync, object[] vParams)
    {
        // vParams[0] is the mission id given to ShowUI.
        CEventManager.Instance.FireEvent(EEventType.Event_SetMissionListSelect, MissionType.Other, (int)vParams[0], false,null);
    }

    public bool IsHL()
    {
        return m_HighLightEffect && m_HighLightEffect.activeInHierarchy;
    }
    #endregion

    #region Logic

    /// <summary>
    /// Values match Tab_MissionBonus.ItemFlagIndex; values 0 to 2 double as indexes into ItemIDList
    /// and ItemNumList.
    /// </summary>
    enum ItemFlagId
    {
        ItemFlag_Com0 = 0,
        ItemFlag_Com1 = 1,
        ItemFlag_Com2 = 2,
        ItemFlag_MenPai = 10,
        ItemFlag_Gold = 11,
        ItemFlag_Exp = 12,
    }

    void SetMissionItem(Tab_MissionBase vMissionBase, bool bSetActive = true)
    {
        // Branch rows pass false, so they never show a reward.
        if (bSetActive == false)
        {
            m_ItemCtrl.gameObject.SetActive(false);
            return;
        }
        Tab_MissionBonus missionInfo = DataInstance<Tab_MissionBonus>.Instance.GetDataById(vMissionBase.BonusID);
        if(missionInfo == null)
        {
            m_ItemCtrl.gameObject.SetActive(false);
            return;
        }

        if (missionInfo.ItemFlagIndex != -1)
        {
            m_ItemCtrl.gameObject.SetActive(true);
            long ItemNum;
            // An index that is not one of the listed values matches no case, returns -1, and hides
            // the reward.
            int ItemId = GetItemId((ItemFlagId)missionInfo.ItemFlagIndex, missionInfo, out ItemNum);
            if (ItemId != -1)
            {
                var item = new Games.Item.CItem();
                item.ItemId = ItemId;
                // The count is cut to int here; for the two currency ids below, the label is
                // rewritten from the full long.
                item.ItemCount = (int)ItemNum;
                m_ItemCtrl.ChangeItem(item, m_BitNum);
                // Items with an equipment attribute record get a tooltip on click; other items get
                // no click action.
                if (item.GetEquipAttrTab != null)
                {
                    m_ItemCtrl.ClearButtonClick();
                    UIEventListener.Get(m_ItemCtrl.gameObject).onClick = ItemBtnOnClick;
                }
                else
                {
                    m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                }

                // These are the ids that GetItemId assigns for the Gold and Exp flags; their
                // counts are formatted by GetBigValueString.
                if (ItemId == 150000010 || ItemId == 150000003)//绑定银币和经验显示问题
                {
                    string currency = m_ItemCtrl.GetBigValueString(ItemNum, ItemId);
                    m_ItemCtrl.SetCountLabel(currency);
                }
                m_ItemCtrl.SetCountLabelSize(28);
                return;
            }
            m_ItemCtrl.gameObject.SetActive(false);
        }
        else
        {
            m_ItemCtrl.gameObject.SetActive(false);
        }
    }

    void ItemBtnOnClick(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        var itemCtrl = CheckAndAddComp<UIItemCtrl>(vGo);
        // Moves from the item's centre to its top-left corner in UIRoot space; for example, a 100
        // by 80 widget gives x − 50 and y + 40.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(vGo.transform.position);
        pos.x -= vGo.GetComponent<UIWidget>().width / 2f;
        pos.y += vGo.GetComponent<UIWidget>().height / 2f;
        TipsManager.Instance.ShowCustomPosCommonEquipTips(pos, false, itemCtrl.Item);
    }

    /// <summary>
    /// 获取item
    /// </summary>
    /// <param name="FlagId"></param>
    /// <param name="vBonus"></param>
    /// <param name="ItemNum"></param>
    /// <returns></returns>
    int GetItemId(ItemFlagId FlagId, Tab_MissionBonus vBonus, out long ItemNum)
    {
        int ItemId = -1;
        // Defaults to 1 for any flag that sets no count.
        ItemNum = 1;
        switch (FlagId)
        {
            case ItemFlagId.ItemFlag_Com0:
            case ItemFlagId.ItemFlag_Com1:
            case ItemFlagId.ItemFlag_Com2:
                ItemId = vBonus.ItemIDList[(int)FlagId];
                ItemNum = vBonus.ItemNumList[(int)FlagId];
                break;
            case ItemFlagId.ItemFlag_MenPai:
                int MyMenPaiId = Singleton<ObjManager>.Instance.MainPlayer.MenPai;
                // The player's MenPai value selects the slot: 20 gives index 1 and 30 gives index
                // 2.
                ItemId = vBonus.MenPaiItemIDList[MyMenPaiId / 10 - 1];
                ItemNum = vBonus.MenPaiNumList[MyMenPaiId / 10 - 1];
                break;
            case ItemFlagId.ItemFlag_Gold:
                ItemId = 150000010;
                ItemNum = vBonus.BindMoney;
                break;
            case ItemFlagId.ItemFlag_Exp:
                ItemId = 150000003;
                ItemNum = vBonus.Exp;
                break;
        }
        return ItemId;
    }

    void SetShoeActive(bool bActive)
    {
        m_ShoeBtn.SetActive(bActive);
        if (bActive)
        {
            descLabel.width = 200;
        }
        else
        {
            descLabel.width = 200;
        }
    }

    public void SetSelect(bool bSelect)
    {
        // Without m_Group the click effect is never cloned, and the call still toggles whatever
        // the field holds.
        if (m_effectOnClick)
        {
            m_effectOnClick.SetActive(bSelect);
        }
    }
    #endregion

    public void RefreshMissionParam()
    {
        // The time text of a failed mission is left unchanged.
        if (MissionUnit.State == EMission_State.Mission_Failed)//任务失败不更新时间
        {
            return;
        }
       
        // Time is recomputed before the follow text is read, and both are then written with the
        // color tag.
        m_strMissionTime = String.Empty;
        InitMissionTime(MissionUnit.MissionId);
        m_fLabelIntervalTime = 0.5f;
        UpdateMissionTime();
        m_strMissionDesc = GameManager.gameManager.MissionManager.GetMissionFollowFormatTxt(MissionUnit);
        string missionDescAndTime = "[FBFFFF]" + m_strMissionDesc + m_strMissionTime;
        descLabel.text = missionDescAndTime;
    }

    /// <summary>
    /// 播放完结流光，2秒后消失
    /// </summary>
    IEnumerator SetEffectDone()
    {
        // Slightly longer than the effect's 2 seconds before it is hidden.
        yield return new WaitForSeconds(2.1f);

        UIChecker.SetActive(m_EffectObj, false);
    }

    void CreateTimer()
    {
        // Resetting the throttle makes the first timer tick refresh immediately.
        m_fLastMinute = 0;
		long seconds = GetTimeSpabSub(m_MissionUnit.MissionId, (int)m_fTime);
		// Only common rows with positive remaining time get a timer, and an existing timer is
		// replaced rather than duplicated.
		if (m_eItemType == EItemType.Type_Common && seconds > 0)//时间为0的奖励Item不刷新
        {
            if (timerID >= 0)
            {
                TimerManager.Inst.RemoveTimer(timerID);
            }
            timerID = TimerManager.Inst.CreateTimer(0, m_fLabelIntervalTime, -1, false, UpdateTime);
        }
    }

    void UpdateTime(object o)
    {
        // The timer callback refreshes only common rows; it repeats until UpdateMissionTime
        // removes it.
        if (m_eItemType == EItemType.Type_Common)
        {
            UpdateMissionTime();
        }
    }
}
