/*
 * A single button in the top-right activity menu. InitItem binds it to one Tab_ActivityBase row:
 * it sets the icon, name and optional animated effect, and turns the activity's remaining server
 * time into an absolute deadline on the Time.time clock. Update runs the countdown work at most
 * once per second, refreshes the label through FormatTime and calls TimeOut when the deadline
 * passes. Red points are driven by events: CheckAllRedPoint schedules ExeCheckAllRedPoint, which
 * dispatches by activity id to SetNormalRedPoint and GetRedPointByActivityBaseId. ItemBtnOnClick
 * routes a click by ID and SearchType to a UI panel, an NPC path search, a mission or a network
 * request. OnOpen and OnClose play slide and fade tweens whose finish callbacks feed
 * ChangeEffectAlpha, which fades the effect renderers through a shared MaterialPropertyBlock.
 */
using Games.LogicObj;
using Garrevex;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// The lifecycle overrides come in pairs. Handlers registered in OnEnable are removed in OnDisable,
/// and OnDestroy also removes the Event_ActivityTip handler that Awake registers, so edits to one
/// side of a pair must be mirrored on the other.
/// </summary>
public class ActivityMenuItem : ComponentBase
{
    #region Private Fields

    private UISprite m_ActivityIcon;
    private UISprite m_ActivityIconName;
    private UILabel m_TimeLimit;
    private GameObject TimeLimitGO;
    private GameObject m_EffectRoot;
    /// <summary>
    /// The red point's state is the GameObject's own active flag. SetRedPoint writes it, and
    /// GetRedPoint and TimeOut read activeSelf back.
    /// </summary>
    public GameObject m_RedPoint;
    private GameObject m_QiPao;
    private UILabel m_QiPaoLabel;
    private UILabel m_NameLabel;
    [HideInInspector]
    public bool IsActiveTime = false;
    [HideInInspector]
    public bool IsCharge = false;
    /// <summary>
    /// Holds an absolute deadline in Time.time seconds, not a duration. InitItem computes the
    /// remaining seconds and then adds Time.time: for example, 3600 seconds left at Time.time 100
    /// gives 3700.
    /// </summary>
    private double m_fResidueTime = 0;
    private Tab_ActivityBase m_Data;
    /// <summary>
    /// True while an animated effect created by SetEffectIcon stands in for the icon sprite.
    /// SetEffectIcon creates an effect only while this is false, and RecyleBtnEffect clears it.
    /// </summary>
    private bool m_IsEffectIcon = false;
    /// <summary>
    /// Horizontal spacing per slot. InitItem places slot n at x = -n * 76, so index 3 sits at -228
    /// and items line up leftwards from index 0.
    /// </summary>
    private const int COMMON_WIDTH = 76;
    [HideInInspector]
    public bool IsPreview = false;
    /// <summary>
    /// The earliest Time.time at which Update may run its once-per-second countdown work again.
    /// </summary>
    private float m_SecondUpdate = 0;
    private GameObject m_NewIcon;
    private GameObject m_EffectIcon;
    TweenScale m_FirstOpenTween;
    GameObject m_OpenTween;
    GameObject m_Tween;
    TweenAlpha m_TweemAlpha;
    TweenPosition m_TweenPosition;
    TweenPosition m_OpenTweenPos;
    TweenAlpha m_OpenTweenAlpha;
    TweenScale m_OpenTweenScale;
    /// <summary>
    /// Slot index from InitItem. OnOpen uses it to stagger the open tween delays.
    /// </summary>
    int Index;
    /// <summary>
    /// Whether the menu is expanded. ChangeEffectAlpha uses it to choose which widget's alpha to
    /// follow, and InitItem only computes the 3000 countdown while it is true.
    /// </summary>
    public bool m_IsOpen = true;
    /// <summary>
    /// Set by OnOpen and OnClose. ChangeEffectAlpha keeps copying widget alpha onto the effect
    /// until alpha reaches 1 when opening or 0 when closing, then clears it.
    /// </summary>
    private bool bChangeEffectAlpha = false;
    private UIWidget m_OpenWidget;
    private UIWidget m_CloseWidget;
    float fCacheAlpha = 1.0f;
    /// <summary>
    /// Renderers under m_EffectIcon, filled lazily by SetRender. InitItem sets this to null when
    /// the bound activity changes, so the next effect's renderers are gathered afresh.
    /// </summary>
    Renderer[] vRenders;
    /// <summary>
    /// One scratch property block reused for every renderer, so alpha updates allocate nothing per
    /// call.
    /// </summary>
    MaterialPropertyBlock propertyBlock;
    /// <summary>
    /// The resting position from InitItem. OnOpen slides back to it from 60 units to the right.
    /// </summary>
    Vector3 m_InitPos;
    /// <summary>
    /// Server-time minute of the last Tikc_Minute pass. It starts at -1 so the first call never
    /// matches and always records a minute.
    /// </summary>
    private int m_nLastTickMinute = -1;
    /// <summary>
    /// One-shot latch for Event_GuildGasRefiningCountDown on activity 31. Once cleared it stays
    /// cleared for this component, even when the scene check inside failed.
    /// </summary>
    private bool guildGasRefineFlag = true;

    /// <summary>
    /// 上次显示活动数据id
    /// </summary>
    private int m_lastDataId = -1;
    /// <summary>
    /// 活动icon特效dic
    /// </summary>
    private Dictionary<int, string> m_EffectIconDic = new Dictionary<int, string>();


    /// <summary>
    /// Prefix for effect group names. The group for id 1002 becomes
    /// "ActivityMenuItemEffectGroup1002".
    /// </summary>
    private string EFFECTGROUPNAME = "ActivityMenuItemEffectGroup";

    /// <summary>
    /// Compared against m_Data.SearchType in ItemBtnOnClick. The numbering skips 6 and 16, so table
    /// values must match these numbers exactly; any value not listed falls through with no
    /// dispatch.
    /// </summary>
    private enum ESearchType
    {
        Type_UI = 0,
        Type_NPC = 1,
        Type_WeiZhenTianXia = 2,
        Type_Pvp = 3,
        Type_Guild = 4,
        Type_RiChang = 5,
        Type_YunGou = 7,
        Type_TreasurePlace = 8,
        Type_Ladder = 9,
        Type_ChangeJob = 10,
        Type_TianXingBaoGe = 11,
        Type_XianShiQiangGou = 12,
        Type_JingCaiHuoDong = 13,
        Type_DuanWu = 14,
        Type_FIFAWorldCup = 15,
        Type_NationalDay = 17,
        Type_Chiji = 18,
        Type_ConPurActivity = 19,
    }

    #endregion

    #region 辅助性

    /// <summary>
    /// Matched against Tab_ActivityType.Id in CheckRedPoing_Activity and
    /// Tab_ActivityBase.ActivityType in ItemBtnOnClick. Only Daily, TimeLimit and Festival take
    /// part in the red-point aggregation.
    /// </summary>
    private enum EActivityType
    {
        Type_Daily = 1,
        Type_TimeLimit = 2,
        Type_Festival = 3,
        Type_FindReward = 7,
        Type_YongHengBaoKu = 8,
    }



    #endregion
    #region Awake

    /// <summary>
    /// Binds child objects by fixed position in AttributeList: game objects 0 through 11 and sprite
    /// 0. Reordering the prefab's list silently rebinds the wrong objects. The first seven fields
    /// keep existing references, while the rest are reassigned on every call. The click and
    /// tween-finish callbacks are added here, so a second call would add them again.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> gol = attrList.m_lstGameObj;
        if (m_ActivityIcon == null)
        {
            m_ActivityIcon = gol[0].GetComponent<UISprite>();
        }
        if (m_TimeLimit == null)
        {
            m_TimeLimit = gol[1].GetComponent<UILabel>();
            TimeLimitGO = m_TimeLimit.gameObject;
        }
        if (m_EffectRoot == null)
        {
            m_EffectRoot = gol[2];
        }
        if (m_RedPoint == null)
        {
            m_RedPoint = gol[3];
        }
        if (m_QiPao == null)
        {
            m_QiPao = gol[4];
            // The bubble starts hidden so that only ActivityTip shows it.
            m_QiPao.SetActive(false);
        }
        if (m_QiPaoLabel == null)
        {
            m_QiPaoLabel = gol[5].GetComponent<UILabel>();
        }
        if (m_NameLabel == null)
        {
            m_NameLabel = gol[6].GetComponent<UILabel>();
        }
        m_NewIcon = gol[7];
        m_ActivityIconName = attrList.m_lstSprite[0];
        m_EffectIcon = gol[8];
        m_FirstOpenTween = gol[9].GetComponent<TweenScale>();
        m_OpenTween = gol[10];
        m_Tween = gol[11];
        // m_OpenWidget (the open tween's widget) and m_CloseWidget (this object's own widget) are
        // the two alpha sources ChangeEffectAlpha follows when opening and closing.
        m_OpenWidget = m_OpenTween.GetComponent<UIWidget>();
        m_CloseWidget = gameObject.GetComponent<UIWidget>();
        m_TweemAlpha = gameObject.GetComponent<TweenAlpha>();
        m_TweenPosition = gameObject.GetComponent<TweenPosition>();
        m_OpenTweenPos = m_OpenTween.GetComponent<TweenPosition>();
        m_OpenTweenAlpha = m_OpenTween.GetComponent<TweenAlpha>();
        m_OpenTweenScale = m_OpenTween.GetComponent<TweenScale>();
        gameObject.GetComponent<UIButton>().onClick.Add(new EventDelegate(ItemBtnOnClick));
        // Both alpha tweens call ChangeEffectAlpha when they finish, so the effect gets a final
        // alpha sync when the open or close fade ends.
        m_OpenTweenAlpha.SetOnFinished(ChangeEffectAlpha);
        m_TweemAlpha.SetOnFinished(ChangeEffectAlpha);
    }

    #endregion

    #region 外部调用接口

    /// <summary>
    /// Assigning through this setter skips InitItem, so the icon, countdown and position are not
    /// refreshed.
    /// </summary>
    public Tab_ActivityBase ActivityData
    {
        get { return m_Data; }
        set { m_Data = value; }
    }

    /// <summary>
    /// Resolved through GameManager on every access. Only GetRemainTime uses it, for the LifeShop
    /// group.
    /// </summary>
    private ActivityTimeManager ActivityTimeManager => GameManager.gameManager.PlayerDataPool.ActivityTimeManager;

    #endregion

    #region MonoBehaviour

    //Unity函数-------------------------------------
    public override void Awake()
    {
        // The block must exist before any SetRender call, and InitInspector's tween callbacks can
        // reach SetRender.
        propertyBlock = new MaterialPropertyBlock();

        m_SecondUpdate = 0;
        InitInspector();

        // Registers the three enable-time event handlers already during Awake.
        OnEnable();
        // Registered in Awake rather than OnEnable, so a disabled item still receives bubble tips.
        // Only OnDestroy removes it.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ActivityTip, ActivityTip);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckAllRedPoint, CheckAllRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckTimeLimitActRetPoint, bCharge);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_CloseActivityMenuRedPoint, CloseActivityMenuRedPoint);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckAllRedPoint, CheckAllRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckTimeLimitActRetPoint, bCharge);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_CloseActivityMenuRedPoint, CloseActivityMenuRedPoint);
    }

    //Unity函数
    public override void OnDestroy()
    {
        // Reuses OnDisable to drop the enable-time handlers, then removes the Awake handler and
        // any HideActivityTip registration that ActivityTip left pending.
        OnDisable();
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ActivityTip, ActivityTip);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SceneChange, HideActivityTip);
    }
    //Unity函数
    public override void Update()
    {
        // Runs ExeCheckAllRedPoint whenever m_fTimeCheck is below Time.time. CheckAllRedPoint
        // pushes it 0.5 seconds ahead, which holds the check off until then, and after a run it is
        // set back to -1.
        if (m_fTimeCheck < Time.time)
        {
            m_fTimeCheck = -1;
            ExeCheckAllRedPoint();
        }

        // Everything below applies only to items with a live countdown.
        if (!IsActiveTime)
            return;

        // Throttles the rest to one pass per second: a pass at Time.time 10.3 sets the next
        // allowed pass to 11.3.
        if (m_SecondUpdate > Time.time) return;
        m_SecondUpdate = Time.time + 1;

        // Still before the deadline, so only the label is refreshed and the near-deadline hooks
        // are checked.
        if (Time.time < m_fResidueTime)
        {
            FormatTime();

            if (IsPreview)
            {
                if ((m_fResidueTime - Time.time) <= 60)
                {
                    IsPreview = false;
                }
            }

            if (m_Data != null)
            {
                // For activity 31, when 10 seconds or less remain, the latch is cleared and the
                // countdown event fires only if the current scene class is 100. Outside that scene
                // the event is skipped for good.
                if (guildGasRefineFlag && m_Data.ID == 31 && (m_fResidueTime - Time.time) <= 10)
                {
                    guildGasRefineFlag = false;

                    if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 100)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_GuildGasRefiningCountDown);
                    }

                }
                // The red-bag activity delegates its own per-second work to AcRedBagData while the
                // countdown runs.
                if (m_Data.ID == GameManager.gameManager.ServerCfg.AcRedBagId)
                {
                    GameManager.gameManager.PlayerDataPool.AcRedBagData.CheckDurOneMinuteDo();
                }
            }

        }
        else
        {
            // At the deadline, a normal item stops ticking and times out. A preview item only
            // drops its preview flag and stays active, so one second later Time.time is still past
            // the deadline and the item times out then.
            if (!IsPreview)
            {
                IsActiveTime = false;
                TimeOut();
            }
            else
            {
                IsPreview = false;
            }
        }

        // With no bound row the countdown is switched off, and the code below, which needs m_Data,
        // is skipped.
        if (null == m_Data)
        {
            IsActiveTime = false;
            return;
        }

        // Consumes a pending recharge notification at most once per pass.
        if (IsCharge)
        {
            Tick_Xianyu();
            IsCharge = false;
        }

        // Runs every pass but returns early unless the server minute has changed.
        Tikc_Minute();

    }

    #endregion

    #region 控件回调函数
    /// <summary>
    /// ChangeEffectAlpha
    /// </summary>
    private void ChangeEffectAlpha()
    {
        // Works only while an effect icon is present and a fade started by OnOpen or OnClose is
        // still in progress.
        if (!m_IsEffectIcon)
            return;

        if (!bChangeEffectAlpha)
            return;

        if (m_IsOpen)
        {
            // A hidden effect is activated with its renderers at alpha 0 so it does not flash at
            // full opacity. On the first call vRenders is still null, so SetRender(0) only
            // collects the renderers, and the SetRender at the end then applies the real alpha.
            if (!m_EffectIcon.activeSelf)
            {
                SetRender(0);
                m_EffectIcon.SetActive(true);
            }

            // Follows the open tween's widget alpha and stops syncing once it reaches 1.
            fCacheAlpha = m_OpenWidget.alpha;
            if (fCacheAlpha >= 1.0f)
            {
                bChangeEffectAlpha = false;
            }
        }
        else
        {
            // Follows this item's own widget alpha, which m_TweemAlpha drives during OnClose. At 0
            // the effect is hidden and syncing stops.
            fCacheAlpha = m_CloseWidget.alpha;
            if (fCacheAlpha <= 0.0f)
            {
                bChangeEffectAlpha = false;
                m_EffectIcon.SetActive(false);
            }
        }
        SetRender(fCacheAlpha);
    }

    /// <summary>
    /// SetRender
    /// </summary>
    /// <param name="alpha"></param>
    private void SetRender(float alpha)
    {
        // Collects the renderers, including those on inactive children, so they are found before
        // the effect object is activated. This first call applies no alpha.
        if (vRenders == null)
        {
            vRenders = m_EffectIcon.GetComponentsInChildren<Renderer>(true);
            return;
        }

        for (int i = 0; i < vRenders.Length; ++i)
        {
            Renderer r = vRenders[i];
            // Reads the renderer's current block before changing Alpha, so other per-renderer
            // properties already in the block are kept.
            r.GetPropertyBlock(propertyBlock);
            propertyBlock.SetFloat(ShaderProp.Alpha, alpha);
            r.SetPropertyBlock(propertyBlock);
        }
    }

    #endregion

    #region 辅助性

    /// <summary>
    /// Event handler that only sets a flag. The work runs in Update's next per-second pass through
    /// Tick_Xianyu.
    /// </summary>
    public void bCharge()
    {
        IsCharge = true;
    }

    private void SetRedPoint(bool show)
    {
        UIChecker.SetActive(m_RedPoint, show);
    }

    public bool GetRedPoint()
    {
        return m_RedPoint.activeSelf;
    }

    //充值后
    public void Tick_Xianyu()
    {
        // Recomputes the red point after a recharge. It is cleared first, so an item whose id
        // matches neither recharge config id ends with no red point. If both config ids were
        // equal, the second check would decide the final state.
        if (m_Data == null)
            return;

        SetRedPoint(false);
        ServerConfig cfg = GameManager.gameManager.ServerCfg;

        if (m_Data.ID == cfg.RechargeActivityBaseId)
            SetRedPoint(GetRedPointByActivityBaseId(cfg.RechargeActivityBaseId));

        if (m_Data.ID == cfg.AllPeopleActivityBaseId)
            SetRedPoint(GetRedPointByActivityBaseId(cfg.AllPeopleActivityBaseId));
    }

    //@Tick 每一分钟
    public void Tikc_Minute(bool forceCheck = false)
    {
        // Apart from the early exits, the method's only effect is recording the current server
        // minute. forceCheck skips the same-minute comparison.
        if (m_RedPoint == null)
            return;

        if (m_Data == null)
            return;

        DateTime now = TimeCheckHelp.GetCurServerDateTime();
        if (!forceCheck && m_nLastTickMinute == now.Minute)
            return;
        m_nLastTickMinute = now.Minute;
    }

    // 检查是否为红点
    private bool SetNormalRedPoint(int vId)
    {
        bool bRet = false;
        switch (vId)
        {
            case 50:
                bRet = GameManager.gameManager.UpAndRedPointManager.CheckLadderRedPoint();
                break;
            case 55:
                GameManager.gameManager.UpAndRedPointManager.CheckMemoryChallengeRedPoint();
                break;
            // Activity 1000 aggregates every activity-type red point plus the avatar check, and it
            // always shows the effect root.
            case 1000:
                bRet = CheckRedPoing_Activity() || CheckActivityBtnAvatarRed();
                m_EffectRoot.SetActive(true);
                break;
            case 1002:
                bRet = GameManager.gameManager.UpAndRedPointManager.CheckYunGouRedPoint();
                // For 1002 the effect root is shown only when TimeCheckHelp.IsTrigger(EEveryDay,
                // 1800) reports true. Nothing in this case hides it.
                if (TimeCheckHelp.IsTrigger(ETriggerType.EEveryDay, 30 * 60))
                {
                    m_EffectRoot.SetActive(true);
                }
                break;
            case 1004:
                bRet = GameManager.gameManager.UpAndRedPointManager.CheckActivityAllPeople()
                    || GameManager.gameManager.UpAndRedPointManager.CheckMiJuanShop()
                    || GameManager.gameManager.UpAndRedPointManager.CheckMiBaoShop();
                break;
            case 1009:
                bRet = GameManager.gameManager.UpAndRedPointManager.IsChangeJobRedPoint();
                break;
            case 1012:
                bRet = GameManager.gameManager.UpAndRedPointManager.CheckDailyRecharge();
                break;
            case 1013:
                bRet = GameManager.gameManager.UpAndRedPointManager.CheckCanShowMergeActRedPoint();
                break;
            case 1014:
                bRet = GameManager.gameManager.UpAndRedPointManager.CheckLevelSealCopySceneFristEnter();
                break;
            case 1061:
                bRet = GameManager.gameManager.UpAndRedPointManager.CheckPurchaseAndRestitutRed();
                break;
            case 1062:
                bRet = !GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_LevelRewardFLag);
                break;
            case 1100:
                {
                    // The red point for 1100 requires the OPEN_ACTIVITY_TAIGUYIBAO function bit
                    // and a non-negative end value.
                    var isActive = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionType.OPEN_ACTIVITY_TAIGUYIBAO);
                    if (isActive && GameManager.gameManager.PlayerDataPool.TaiGuRelicEndTime >= 0)
                    {
                        // The stored end value is multiplied by 10000 to get DateTime ticks, so it
                        // is read as milliseconds: 1 ms is 10,000 ticks. The red point applies
                        // only while that end is not before now.
                        DateTime startDate = new DateTime(GameManager.gameManager.PlayerDataPool.TaiGuRelicEndTime * 10000);
                        DateTime now = ServerTimeHelper.GetCurDateTime();
                        if (startDate >= now)
                        {
                            bRet = GameManager.gameManager.PlayerDataPool.IsShowTaiGuYiBaoRedPoint
                                || GameManager.gameManager.UpAndRedPointManager
                                .CheckTaiGuYiBaoFreeItem();
                        }
                    }
                }
                break;
            case 1200:
                bRet = GameManager.gameManager.UpAndRedPointManager.CheckQKZBRedPoint();
                break; 
            case 1300:
                bRet = GameManager.gameManager.UpAndRedPointManager.CheckCardTreasureHunt();
                break;
            case 1301:
                bRet = GameManager.gameManager.UpAndRedPointManager.CheckCardRankRedPoint();
                break;
            case 1400: // 完美情人
                bRet = GameManager.gameManager.PlayerDataPool.MarryBaseData.CanShowMarryMissionRedPoint();
                break;
            case 1510: // 小鸡快跑
                bRet = GameManager.gameManager.UpAndRedPointManager.CheckChickenLittleDailyMissionRedPoint() ||
                    GameManager.gameManager.UpAndRedPointManager.CheckChickenLittleMysteriousGiftRedPoint();
                break; 
            case 2000: // 主题宝轮
                bRet = GameManager.gameManager.UpAndRedPointManager.CheckZhuTianBaoLunRedPoint();
                break; 
            case 2002:
                bRet = GameManager.gameManager.UpAndRedPointManager.CheckLuckyRollNewRed();
                break;
            case 2300:
                bRet = GameManager.gameManager.UpAndRedPointManager.CheckQiYuanBaoGeRed();
                break;
            case 2301:
                bRet = GameManager.gameManager.PlayerDataPool.TreasureActivityData.CanShowTreasureActivityRedPoint();
                break;
            case 2400:
                bRet = GameManager.gameManager.UpAndRedPointManager.CheckJuBaoPen();
                break;
            case 2401: bRet = GameManager.gameManager.UpAndRedPointManager.CheckJuBaoPen(); break;
            case 3000:
                //黑卡红点
                bRet = GameManager.gameManager.UpAndRedPointManager.CheckBlackCard();
                break;
            // 2901 and 2902 share the same JuBao red-point check.
            case 2901:
            case 2902:
                bRet = GameManager.gameManager.UpAndRedPointManager.JuBaoRedPoint();
                break;
            case 3001:
                bRet = GameManager.gameManager.UpAndRedPointManager.BaiWanJiJieRedPoint();
                break;
            case 3004:
                bRet = GameManager.gameManager.UpAndRedPointManager.BaiWanJiJieRedPoint2();
                break;
            case 3101:
                bRet = GameManager.gameManager.UpAndRedPointManager.CheckActivityZaDanRedPoint();
                break;
            case 3102:
                bRet = GameManager.gameManager.UpAndRedPointManager.CheckActivityAppleRedPoint();
                break;
            case 3106:
                bRet = GameManager.gameManager.UpAndRedPointManager.CheckDZGDrawRed();
                break;
            case 3307:
                bRet = GameManager.gameManager.UpAndRedPointManager.ChongJiGiftRedPoint();
                break;
            case 3309:
                bRet = GameManager.gameManager.PlayerDataPool.ShenYuData.RacingRewardRedPoint();
                break;
        }

        // 直购
        if (vId >= 2101 && vId <= 2150)
        {
            bRet = GameManager.gameManager.UpAndRedPointManager.CheckActivityDaZhiGouRedPointByBaseId(vId);
        }
        else if(vId >= 3201 && vId <= 3210)
        {
            bRet = GameManager.gameManager.UpAndRedPointManager.CheckMergeRankRedPointByBaseId(vId);
        }
        else if (vId >= 3304 && vId <= 3306)
        {
            bRet = GameManager.gameManager.UpAndRedPointManager.NewRechRedPoint(vId);
        }
        else if (vId == 3310)
        {
            bRet = GameManager.gameManager.UpAndRedPointManager.RealPayTotalRechargeRedPoint(vId);
        }

        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        // A pooled list, returned by Recycle below. It combines four fixed ids with nine
        // server-config ids. The first entry equal to vId replaces bRet with
        // GetRedPointByActivityBaseId(vId) and ends the scan.
        List<int> vLst = MyListPool<int>.Get();
        vLst.Add(1003);
        vLst.Add(1005);
        vLst.Add(1008);
        vLst.Add(1010);

        vLst.Add(cfg.ActivityTreasureHuntId);
        vLst.Add(cfg.AcRedBagId);
        vLst.Add(cfg.StarWishId);
        vLst.Add(cfg.GreetingCardId);
        vLst.Add(cfg.AcWGQiBaoBaseId);
        vLst.Add(cfg.OneRechargeActivityBaseId);
        vLst.Add(cfg.OneConsumeActivityBaseId);
        vLst.Add(cfg.TotalRechargeActivityBaseId);
        vLst.Add(cfg.TotalConsumeActivityBaseId);

        int idLinstCount = vLst.Count;
        for (int i = 0; i < idLinstCount; i++)
        {
            if (vLst[i] == vId)
            {
                bRet = GetRedPointByActivityBaseId(vId);
                break;
            }
        }
        MyListPool<int>.Recycle(vLst);

        // A final gate: when the row names a positive FunctionBaseID, the red point also needs
        // that function's open bit. This gate can only turn true into false.
        var activity = DataInstance<Tab_ActivityBase>.Instance.GetDataById(vId);
        if (null != activity && activity.FunctionBaseID > 0)
        {
            bRet = bRet && BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, activity.FunctionBaseID);
        }

        // Writes the red point as well as returning it. So in SetDropRedPoint each child check
        // briefly sets this item's point before the final aggregate is written.
        SetRedPoint(bRet);

        return bRet;
    }

    /// <summary>
    /// 设置下拉展开里面的活动红点
    /// </summary>
    /// <param name="vData"></param>
    private void SetDropRedPoint(Tab_ActivityBase vData)
    {
        bool bRet = false;
        // Entries below zero are skipped, and the scan stops at the first child whose red point is
        // on. An empty list, or one with only negative entries, leaves the point off.
        for (int i = 0; i < vData.DropBtnIDList.Count; ++i)
        {
            if (vData.DropBtnIDList[i] >= 0)
            {
                bRet = SetNormalRedPoint(vData.DropBtnIDList[i]);
                if (bRet)
                    break;
            }
        }
        SetRedPoint(bRet);
    }

    public bool GetRedPointByActivityBaseId(int ActivityId)
    {
        // A run of independent comparisons of ActivityId against config ids. The first matching
        // slot whose check passes returns true. A matching slot whose check fails does not stop
        // the scan, so an id shared by several slots gets every one of their checks before the
        // method returns false.
        ServerConfig cfg = GameManager.gameManager.ServerCfg;

        if (ActivityId == cfg.RechargeActivityBaseId)
        {
            if (GameManager.gameManager.UpAndRedPointManager.CheckActivityReCharge())
                return true;
        }

        if (ActivityId == cfg.AllPeopleActivityBaseId)
        {
            if (GameManager.gameManager.UpAndRedPointManager.CheckActivityAllPeople())
                return true;
        }

        if (ActivityId == cfg.SignInActivityBaseId)
        {
            if (GameManager.gameManager.UpAndRedPointManager.CheckFestivalSignIn())
                return true;
        }
        else if (ActivityId == 1004 && cfg.SignInActivityBaseId == 1008)//ACTIVITYBASE_FES_CHRISTMAS 圣诞签到
        {
            DateTime now = ServerTimeHelper.GetCurDateTime();
            
            if (now >= cfg.FestivalSignInStart && now < cfg.FestivalSignInEnd)
            {
                if (GameManager.gameManager.UpAndRedPointManager.CheckFestivalSignIn())
                    return true;
            }
        }

        if (ActivityId == cfg.SignInActivityBaseId2)
        {
            if (GameManager.gameManager.UpAndRedPointManager.CheckFestivalSignIn2())
                return true;
        }
        else if (ActivityId == 1004 && cfg.SignInActivityBaseId2 == 1008)//ACTIVITYBASE_FES_CHRISTMAS 圣诞签到
        {
            DateTime now = ServerTimeHelper.GetCurDateTime();
            if (now >= cfg.FestivalSignInStart2 && now < cfg.FestivalSignInEnd2)
            {
                if (GameManager.gameManager.UpAndRedPointManager.CheckFestivalSignIn2())
                    return true;
            }
        }

        if (ActivityId == cfg.FesShopActivityBaseId)
        {
            if (GameManager.gameManager.UpAndRedPointManager.CheckFestivalShop())
                return true;
        }

        if (ActivityId == cfg.FesShopActivityBaseId2)
        {
            if (GameManager.gameManager.UpAndRedPointManager.CheckFestivalShop2())
                return true;
        }

        if (ActivityId == cfg.FesShopActivityBaseId3)
        {
            if (GameManager.gameManager.UpAndRedPointManager.CheckFestivalShop3())
                return true;
        }

        if (ActivityId == cfg.FesCarnicalActBaseId)
        {
            if (GameManager.gameManager.UpAndRedPointManager.CheckFescarnical())
                return true;
        }

        if (ActivityId == cfg.OneRechargeActivityBaseId)
        {
            if (GameManager.gameManager.UpAndRedPointManager.CheckOneRechargeRedPoint())
                return true;
        }

        if (ActivityId == cfg.OneConsumeActivityBaseId)
        {
            if (GameManager.gameManager.UpAndRedPointManager.CheckOneConsumeRedPoint())
                return true;
        }

        if (ActivityId == cfg.TotalConsumeActivityBaseId)
        {
            if (GameManager.gameManager.UpAndRedPointManager.CheckTotalConsumeRedPoint())
                return true;
        }

        if (ActivityId == cfg.TotalRechargeActivityBaseId)
        {
            if (GameManager.gameManager.UpAndRedPointManager.CheckTotalRechargeRedPoint())
                return true;
        }

        if (ActivityId == cfg.TianXingActivityBaseId)
        {
            if (GameManager.gameManager.UpAndRedPointManager.CheckTianXingBaoGe())
                return true;
        }

        if (ActivityId == cfg.JiuTianActivityBaseId)
        {
            if (GameManager.gameManager.UpAndRedPointManager.CheckTreasurePlace())
                return true;
        }

        if (ActivityId == cfg.LuckyRollABId)
        {
            if (GameManager.gameManager.UpAndRedPointManager.CheckLuckyRollNewRed())
                return true;
        }

        if (ActivityId == GameManager.gameManager.ServerCfg.ActivityTreasureHuntId)
        {
            if (GameManager.gameManager.UpAndRedPointManager.CheckActivityTreasureHunt())
                return true;
        }

        if (ActivityId == GameManager.gameManager.ServerCfg.AcRedBagId)
        {
            // The red-bag branch calls CheckStartSendRedBagState before reading the red state, so
            // asking for this red point also updates red-bag send state.
            GameManager.gameManager.PlayerDataPool.AcRedBagData.CheckStartSendRedBagState();
            if (GameManager.gameManager.UpAndRedPointManager.CheckAcRedBag())
                return true;
        }

        if (ActivityId == GameManager.gameManager.ServerCfg.StarWishId)
        {
            if (GameManager.gameManager.UpAndRedPointManager.CheckStarWishRedPoint())
                return true;
        }

        if (ActivityId == GameManager.gameManager.ServerCfg.GreetingCardId)
        {
            if (GameManager.gameManager.UpAndRedPointManager.CheckGreetingCardRedPoint())
                return true;
        }

        if (ActivityId == GameManager.gameManager.ServerCfg.AcWGQiBaoBaseId)
        {
            if (GameManager.gameManager.UpAndRedPointManager.CheckAcWGQiBaoRedPoint())
                return true;
        }

        return false;
    }

    // 收到 SC_MultActDataNotify 协议 关闭主界面读取红点
    private void CloseActivityMenuRedPoint(int ActivityId, bool bIsActive)
    {
        // Every item receives this broadcast, but only the item bound to the matching id reacts,
        // and it sets its red point directly to bIsActive.
        if (m_Data != null && m_Data.ID == ActivityId)
        {
            SetRedPoint(bIsActive);
        }
    }

    /// 转移气泡
    private void ActivityTip(int nType)
    {
        if (null == m_Data)
            return;
        // Only the item bound to activity 1000 shows bubbles. Every other item returns before
        // registering anything.
        if (m_Data.ID != 1000)   //限时活动
            return;

        m_QiPao.SetActive(true);
        // Hides the bubble on the next scene change. HideActivityTip unregisters itself, so the
        // hook lasts for one change.
        CEventManager.Instance.RegisterEvent(EEventType.Event_SceneChange, HideActivityTip);
        // An nType outside 0 to 2 shows the bubble with the previous label text unchanged.
        switch (nType)
        {
            case 0://水晶引导
                m_QiPaoLabel.text = StrDictionary.GetClientDictionaryString(1662298);
                break;
            case 1://存储
                m_QiPaoLabel.text = StrDictionary.GetClientDictionaryString(1662299);
                break;
            case 2://仙玉充值
                m_QiPaoLabel.text = StrDictionary.GetClientDictionaryString(1662300);
                break;
        }
    }

    // 隐藏气泡
    private void HideActivityTip()
    {
        // Unregisters first so the handler runs for a single scene change, even when it is reached
        // through a click.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SceneChange, HideActivityTip);
        m_QiPao?.SetActive(false); 
    }


    /// 判断是否是新活动
    private void CheckIsShowNewIcon()
    {
        // Only the activity 1000 item has a new icon. Callers reach this with m_Data already set.
        if (m_Data.ID == 1000)
        {
            bool isNew = false;

            var list = DataInstance<Tab_ActivityBase>.Instance.ListData;
            for (int i = 0; i < list.Count; i++)
            {
                // Rows of ActivityType 1000 and rows with no FunctionBaseID (-1) are ignored. A
                // FunctionBaseID with no Tab_FunctionBase row is logged and skipped, so the scan
                // still finishes.
                if (list[i].ActivityType != 1000
                    && list[i].FunctionBaseID != -1)
                {
                    var tempFunction = DataInstance<Tab_FunctionBase>.Instance
                        .GetDataById(list[i].FunctionBaseID);
                    if (tempFunction == null)
                    {
                        LogModule.ErrorLog("activityBase表id: " + list[i].ID + " 裏的functionbaseid配置有誤");
                        continue;
                    }
                    // The range test relies on the numeric order of EMissionFlagId between
                    // EMF_FirstEnterJingmo and EMF_FirstRevertJade. The icon shows as soon as one
                    // qualifying function has its mission flag set.
                    if (tempFunction.MFId >= (int)EMissionFlagId.EMF_FirstEnterJingmo
                        && tempFunction.MFId <= (int)EMissionFlagId.EMF_FirstRevertJade
                        && tempFunction.IsShowNewIcon
                        && tempFunction.IsActivity
                        && GameManager.gameManager.MissionManager.
                        Missions.GetMissionFlagById((EMissionFlagId)tempFunction.MFId))
                    {
                        isNew = true;
                        break;
                    }
                }
            }

            m_NewIcon.SetActive(isNew);
        }
    }

    #endregion

    #region 数据处理函数

    /// <summary>
    /// 初始化一个活动按钮
    /// </summary>
    /// <param name="vData"></param>
    /// <param name="nIndex"></param>
    /// <param name="bIsPreview">是否等待开启预览</param>
    public void InitItem(Tab_ActivityBase vData, int nIndex, bool bIsPreview = false)
    {
        // Preview is sticky. Once true it stays true across later calls that pass false, until
        // Update clears it.
        if (!IsPreview)
        {
            IsPreview = bIsPreview;
        }
        if (m_lastDataId < 0)
        {
            m_lastDataId = vData.ID;
        }
        else if (m_lastDataId != vData.ID)
        {
            RecyleBtnEffect(m_lastDataId);
            m_lastDataId = vData.ID;
            vRenders = null;
        }

        Index = nIndex;

        // Every item starts as timed. Branches below may switch the countdown off.
        IsActiveTime = true;
        m_Data = vData;

        UIManager.SetActIcon(m_ActivityIcon, vData.MenuIcon);
        UIManager.SetLabel(m_NameLabel, vData.Name);

        // The countdown label is shown by default. Branches that hide it make FormatTime skip the
        // item.
        TimeLimitGO.SetActive(true);
        name = vData.BtnName;
        DateTime cur = ServerTimeHelper.GetCurDateTime();

        // For other activity types the deadline is today at the time in the last four digits of
        // EndTimeList[0], read as HHMM: 52130 gives 2130, which is 21:30. A time already past
        // today times out at once. An empty list, an hour of 24 or more, or a minute of 60 or more
        // throws here.
        if (m_Data.ActivityType != 1000)
        {
            m_EffectRoot.SetActive(false);
            int iTime = vData.EndTimeList[0] % 10000;
            DateTime residue = new DateTime(cur.Year, cur.Month, cur.Day, iTime / 100, iTime % 100, 0);
            if (residue.Ticks < cur.Ticks)
            {
                TimeOut();
                return;
            }
            m_fResidueTime = (residue - cur).TotalSeconds;
        }
        else
        {
            // The effect root stays visible until the id appears in CacheActivityIds, which
            // several click paths in ItemBtnOnClick add to.
            if (GameManager.gameManager.PlayerDataPool.CacheActivityIds.Contains(m_Data.ID))
            {
                m_EffectRoot.SetActive(false);
            }
            else
            {
                m_EffectRoot.SetActive(true);
            }

            ServerConfig cfg = GameManager.gameManager.ServerCfg;

            // The time-limit menu entry has no countdown. Its red point combines all activity-type
            // checks with the avatar check, and it also decides the new icon.
            if (m_Data.ID == (int)ACTIVITY_MENU_ID.ACTIVITYBASE_TIME_LIMIT)
            {
                name = "ActivityBtn";

                TimeLimitGO.SetActive(false);
                m_EffectRoot.SetActive(false);
                m_fResidueTime = 0;
                IsActiveTime = false;

                bool bHasNewActivity = CheckRedPoing_Activity() || CheckActivityBtnAvatarRed();

                SetRedPoint(bHasNewActivity);
                CheckIsShowNewIcon();
            }
            else if (m_Data.ID != (int)ACTIVITY_MENU_ID.ACTIVITYBASE_CHANGEJOB)
            {
                if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_PETEXP == m_Data.ID) //附宠进化加倍
                {
                    // Rebuilding the DateTime from its parts drops fractions of a second, so the
                    // countdown is whole-second aligned.
                    DateTime finish = new DateTime(cfg.PetExpCriticalEndTime.Year, cfg.PetExpCriticalEndTime.Month, cfg.PetExpCriticalEndTime.Day
                        , cfg.PetExpCriticalEndTime.Hour, cfg.PetExpCriticalEndTime.Minute, cfg.PetExpCriticalEndTime.Second);
                    m_fResidueTime = (finish - cur).TotalSeconds;
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_ZQBJ_01");
                }
                else if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_YUNGOU == m_Data.ID)  //云购
                {
                    // Counts to the next midnight: at 22:15:30 this is 6270 seconds.
                    DateTime yunGouEnd = cur.AddDays(1);
                    DateTime tomorrow = new DateTime(yunGouEnd.Year, yunGouEnd.Month, yunGouEnd.Day, 0, 0, 0);
                    m_fResidueTime = (tomorrow - cur).TotalSeconds;
                    m_ActivityIcon.spriteName = null;
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_ZSYG_01");
                }
                else if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_FIREWORK == m_Data.ID) //爆竹烟花
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                }
                else if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_ALLPEOPLE == m_Data.ID)//全民活动
                {
                    m_fResidueTime = GetRemainTime((int)ACTIVITY_MENU_ID.ACTIVITYBASE_ALLPEOPLE);
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_XYSH_01");
                }
                else if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_RETURN == m_Data.ID)//回馈活动
                {
                    m_fResidueTime = GetRemainTime((int)ACTIVITY_MENU_ID.ACTIVITYBASE_RETURN);
                }
                else if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_RANK == m_Data.ID)//排行
                {
                    m_fResidueTime = GetRemainTime((int)ACTIVITY_MENU_ID.ACTIVITYBASE_RANK);
                }
                else if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_SIGNIN == m_Data.ID)//签到
                {
                    m_fResidueTime = GetRemainTime((int)ACTIVITY_MENU_ID.ACTIVITYBASE_SIGNIN);
                    // This branch expects a TweenRotation on the icon object and enables it.
                    // Without one, GetComponent returns null and this line throws.
                    TweenRotation tween = m_ActivityIcon.gameObject.GetComponent<TweenRotation>();
                    tween.enabled = true;
                }
                else if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_FES_CHRISTMAS == m_Data.ID)//闯魔挑战
                {
                    m_fResidueTime = GetRemainTime((int)ACTIVITY_MENU_ID.ACTIVITYBASE_FES_CHRISTMAS);
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_JCHD_01");
                }
                else if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_WORLDCUP_MATCH == m_Data.ID)//世界杯
                {
                    TimeLimitGO.SetActive(false);
                    DateTime finish = new DateTime(cfg.WorldCupEndTime.Year, cfg.WorldCupEndTime.Month, cfg.WorldCupEndTime.Day
                        , cfg.WorldCupEndTime.Hour, cfg.WorldCupEndTime.Minute, cfg.WorldCupEndTime.Second);
                    m_fResidueTime = (finish - cur).TotalSeconds;
                }
                else if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_WEDDING == m_Data.ID)//婚礼答疑
                {
                    Tab_MarrySceneInfo infoData = DataInstance<Tab_MarrySceneInfo>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.HunLiId);
                    if (null == infoData)
                    {
                        TimeOut();//直接归零
                        return;
                    }

                    // The wedding end time is read as HHMMSS on today's date: 203000 gives
                    // 20:30:00. A missing scene row or a past end time times the item out
                    // immediately.
                    DateTime time = new DateTime(cur.Year, cur.Month, cur.Day, infoData.EndTime / 10000, (infoData.EndTime / 100) % 100, infoData.EndTime % 100);
                    m_fResidueTime = (time - cur).TotalSeconds;
                    if (m_fResidueTime < 0)
                    {
                        TimeOut();
                        return;
                    }
                }
                else if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_DAYS_RECHARGE == m_Data.ID)//日常充值
                {
                    TimeSpan gapNow = cfg.DailyRechargeEnd - cur;
                    m_fResidueTime = gapNow.TotalSeconds;
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_MRLC_01");
                }
                else if ((int)ACTIVITY_MENU_ID.ACTIVITY_MERGE_ACTIVITY == m_Data.ID)//合服活动
                {
                    m_fResidueTime = GetMergeActivityTime();
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_HFHD_01");
                }
                else if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_LEVEL_SEAL == m_Data.ID) //等级封印
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                }
                else if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_LIMIT_SPECIAL_DISCOUNT == m_Data.ID) //限时特惠
                {
                    name = "LimitSpecialDiscount";
                    m_fResidueTime = GetLimitSpecialDiscountTime();
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_XSTH_01");
                }
                else if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_PURCHASETOREDUCATION == m_Data.ID)//购买退钻
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                    bool isActivity =
           GameManager.gameManager.UpAndRedPointManager.CheckPurchaseAndRestitutRed();
                    SetRedPoint(isActivity);
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_0YG_01");
                }
                else if ((int)ACTIVITY_MENU_ID.QIANKUN_DUOBAO == m_Data.ID)//乾坤奇宝
                {
                    m_fResidueTime = GetQianKunDuoBaoTime();
                    bool isActivity =
                    GameManager.gameManager.UpAndRedPointManager.CheckQKZBRedPoint();
                    SetRedPoint(isActivity);
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_QKDB_01");
                }
                else if (m_Data.ID == (int)ACTIVITY_MENU_ID.ACTIVITYBASE_LEVEL_REWARD_DOUBLE)  //单笔充值翻倍
                {
                    DateTime tomorrow = cur.AddDays(1);
                    DateTime d = new DateTime(tomorrow.Year, tomorrow.Month, tomorrow.Day, 0, 0, 0);
                    m_fResidueTime = (d - cur).TotalSeconds;
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_DJBC_01");
                }
                else if ((int)ACTIVITY_MENU_ID.ACTIVITY_TAIGU_YIBAO == m_Data.ID)//太古遗宝
                {
                    DateTime activityEndTime = new DateTime(GameManager.gameManager.PlayerDataPool.TaiGuRelicEndTime * 10000);
                    m_fResidueTime = (activityEndTime - cur).TotalSeconds;
                    if (m_fResidueTime < 0)
                    {
                        TimeOut();
                        return;
                    }
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_TGYB_01");
                }
                else if(m_Data.ID==(int)ACTIVITY_MENU_ID.ACTIVITYBASE_CARD_TREASURE)//为卡无敌
                {
                    DateTime finish = new DateTime(cfg.CardTreasureHuntEndTime.Year, cfg.CardTreasureHuntEndTime.Month, cfg.CardTreasureHuntEndTime.Day
                    , cfg.CardTreasureHuntEndTime.Hour, cfg.CardTreasureHuntEndTime.Minute, cfg.CardTreasureHuntEndTime.Second);
                    m_fResidueTime = (finish - cur).TotalSeconds;
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_TLXB_01");
                }
                else if (m_Data.ID == (int)ACTIVITY_MENU_ID.ACTIVITYBASE_CARD_RANK)//卡牌排名
                {
                    DateTime finish = new DateTime(cfg.CardRankActivityContinueTime.Year, cfg.CardRankActivityContinueTime.Month, cfg.CardRankActivityContinueTime.Day
                      , cfg.CardRankActivityContinueTime.Hour, cfg.CardRankActivityContinueTime.Minute, cfg.CardRankActivityContinueTime.Second);
                    m_fResidueTime = (finish - cur).TotalSeconds;
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_TLPH_01");
                }
                else if (m_Data.ID == (int)ACTIVITY_MENU_ID.ACTIVITYBASE_MARRY_PERFECTLOVER) //完美情人
                {
                    DateTime end = new DateTime(cfg.MarryPerfectLoverEnd.Year, cfg.MarryPerfectLoverEnd.Month, cfg.MarryPerfectLoverEnd.Day,
                        cfg.MarryPerfectLoverEnd.Hour, cfg.MarryPerfectLoverEnd.Minute, cfg.MarryPerfectLoverEnd.Second);
                    m_fResidueTime = (end - cur).TotalSeconds;
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_WMQR_01");
                }
                else if (m_Data.ID == GameManager.gameManager.ServerCfg.ActivityTreasureHuntId) //寻宝探秘
                {
                    DateTime end = new DateTime(cfg.ActivityTreasureHuntEnd.Year, cfg.ActivityTreasureHuntEnd.Month, cfg.ActivityTreasureHuntEnd.Day,
                        cfg.ActivityTreasureHuntEnd.Hour, cfg.ActivityTreasureHuntEnd.Minute, cfg.ActivityTreasureHuntEnd.Second);
                    m_fResidueTime = (end - cur).TotalSeconds;
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_YJTB_01");
                }
                else if (m_Data.ID == 1510)  //小鸡快跑
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_XJKP_01");
                }
                else if (m_Data.ID == 1700) //仙域寻缘
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_XYXY_01");
                }
                else if (m_Data.ID == GameManager.gameManager.ServerCfg.AcRedBagId)  //天财红封
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_TCHF_01");
                }
                else if (m_Data.ID == 1800)  //仙玉寻宝
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_CJHL_01");
                }
                else if (m_Data.ID == GameManager.gameManager.ServerCfg.AcWGQiBaoBaseId)  //玩故奇宝
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                    SetEffectIcon("WSUIEffect/WS_UI_tbani_WGQB_01");
                }
                else if (m_Data.ID == 2000)//主题宝轮
                {
                    DateTime finish = new DateTime(cfg.ZhuTianBaoLunEndTime.Year, cfg.ZhuTianBaoLunEndTime.Month
                        , cfg.ZhuTianBaoLunEndTime.Day, cfg.ZhuTianBaoLunEndTime.Hour, cfg.ZhuTianBaoLunEndTime.Minute
                        , cfg.ZhuTianBaoLunEndTime.Second);
                    m_fResidueTime = (finish - cur).TotalSeconds;
                }
                else if (m_Data.ID == 2002)
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                    bool isActivity = GameManager.gameManager.UpAndRedPointManager.CheckLuckyRollNewRed();
                    SetRedPoint(isActivity);
                }
                else if (m_Data.ID == 2100)
                {
                    DateTime finish = new DateTime(cfg.IapGiftEndTime.Year, cfg.IapGiftEndTime.Month
                        , cfg.IapGiftEndTime.Day, cfg.IapGiftEndTime.Hour, cfg.IapGiftEndTime.Minute
                        , cfg.IapGiftEndTime.Second);
                    m_fResidueTime = (finish - cur).TotalSeconds;
                    if (m_fResidueTime < 0)
                    {
                        TimeOut();
                        return;
                    }
                }
                else if (m_Data.ID == 2200) //冲级大礼
                {
                    // The deadline is midnight of the server open date plus 7 days. TotalDays *
                    // 86400 is just TotalSeconds: with the server opened on the 1st and now at
                    // noon on the 3rd, 4.5 days give 388800 seconds.
                    DateTime openDate = new DateTime(cfg.ServerOpenDate.Year, cfg.ServerOpenDate.Month, cfg.ServerOpenDate.Day);
                    int cl_oday = 7;
                    DateTime cl_endDate = openDate.AddDays(cl_oday);
                    DateTime cl_now = ServerTimeHelper.GetCurDateTime();
                    TimeSpan cl_gapNow = cl_endDate - cl_now;
                    m_fResidueTime = cl_gapNow.TotalDays * 24 * 60 * 60;
                }
                else if (m_Data.ID == 2300)  //祈愿宝阁
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                }
                else if (m_Data.ID == 2301)  //夺宝活动
                {
                    m_fResidueTime = (cfg.TreasureHuntEndTime - cur).TotalSeconds;
                    if (m_fResidueTime < 0)
                    {
                        TimeOut();
                        return;
                    }
                }

                else if (m_Data.ID == 2400 || m_Data.ID == 2401) //聚宝盆活动
                {
                    m_fResidueTime = GetRemainTime(2400);
                }
                else if (m_Data.ID == 3000) //ACTIVITYBASE_BLACK_CARD黑卡
                {
                    //黑卡免费的活动
                    ServerConfig tempData = GameManager.gameManager.ServerCfg;
                    DateTime now = ServerTimeHelper.GetCurDateTime();
                    // The countdown is computed only while the menu is open. The ticket window is
                    // tried before the bonus window. When the menu is closed or neither window
                    // contains now, this branch does not assign m_fResidueTime.
                    if (m_IsOpen)//展开时候才会显示剩余时间
                    {
                        if (now >= tempData.BlackCardTicketStartTime && now < tempData.BlackCardTicketEndTime)
                        {
                            TimeSpan gapNow = tempData.BlackCardTicketEndTime - now;
                            m_fResidueTime = gapNow.TotalDays * 24 * 60 * 60;
                        }
                        else if (now >= tempData.BlackCardBonusStartTime && now < tempData.BlackCardBonusEndTime)
                        {
                            TimeSpan gapNow = tempData.BlackCardBonusEndTime - now;
                            m_fResidueTime = gapNow.TotalDays * 24 * 60 * 60;
                        }
                    }

                    SetRedPoint(GameManager.gameManager.UpAndRedPointManager.CheckBlackCard());
                }
                else if (m_Data.ID == 3103) //点石成金
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                    bool isActivity = GameManager.gameManager.UpAndRedPointManager.CheckActivityPrayRedPoint();
                    SetRedPoint(isActivity);
                }
                else if (m_Data.ID == 3104) //打猎大作战
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                }
                else if (m_Data.ID == 3105) //加工厂
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                }
                else if (m_Data.ID == 3106) //盗贼团
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                }
                else if (m_Data.ID == 3107) //转转转
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                }
                else if (m_Data.ID >= 2101 && m_Data.ID <= 2150) // 直购
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                    bool isActivity = GameManager.gameManager.UpAndRedPointManager.CheckActivityDaZhiGouRedPointByBaseId(m_Data.ID);
                    SetRedPoint(isActivity);
                }
                else if (m_Data.ID >= 3201 && m_Data.ID <= 3210) // 合服消费
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                    bool isActivity = GameManager.gameManager.UpAndRedPointManager.CheckMergeRankRedPointByBaseId(m_Data.ID);
                    SetRedPoint(isActivity);
                }
                else if (m_Data.ID >= 3304 && m_Data.ID <= 3306) // 新充值活动
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                    bool isActivity = GameManager.gameManager.UpAndRedPointManager.NewRechRedPoint(m_Data.ID);
                    SetRedPoint(isActivity);
                }
                else if (m_Data.ID == 3310)//累计充值（实）
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                    bool isActivity = GameManager
                        .gameManager.UpAndRedPointManager.RealPayTotalRechargeRedPoint(m_Data.ID);
                    SetRedPoint(isActivity);
                }
                else if (m_Data.ID == (int)ACTIVITY_MENU_ID.ACTIVITYBASE_LINGQI_LEVELUP) //灵器进阶
                {
                    // A negative result from ActivityUtils.GetResidueTime times the item out at
                    // once. The same pattern repeats in the next four branches.
                    m_fResidueTime = ActivityUtils.GetResidueTime(21);
                    if (m_fResidueTime < 0)
                    {
                        TimeOut();
                        return;
                    }
                }
                else if (m_Data.ID == (int)ACTIVITY_MENU_ID.ACTIVITYBASE_XIANLING_LEVELUP)//器灵升级
                {
                    m_fResidueTime = ActivityUtils.GetResidueTime(22);
                    if (m_fResidueTime < 0)
                    {
                        TimeOut();
                        return;
                    }
                }
                else if (m_Data.ID == (int)ACTIVITY_MENU_ID.ACTIVITYBASE_BAOSHI_LEVELUP)//宝石升级
                {
                    m_fResidueTime = ActivityUtils.GetResidueTime(23);
                    if (m_fResidueTime < 0)
                    {
                        TimeOut();
                        return;
                    }
                }
                else if (m_Data.ID == (int)ACTIVITY_MENU_ID.ACTIVITYBASE_VIP_SHOP)//vip商店
                {
                    m_fResidueTime = ActivityUtils.GetResidueTime(25);
                    if (m_fResidueTime < 0)
                    {
                        TimeOut();
                        return;
                    }
                }
                else if (m_Data.ID == (int)ACTIVITY_MENU_ID.ACTIVITYBASE_DIANHUA)//炼星系统
                {
                    m_fResidueTime = ActivityUtils.GetResidueTime(26);
                    if (m_fResidueTime < 0)
                    {
                        TimeOut();
                        return;
                    }
                }
                else if (m_Data.ID == 2901)  //聚宝活动开放
                {
                    // The deadline is one minute before the next midnight: at 23:00 that is 23:59,
                    // or 3540 seconds.
                    DateTime cur1 = new DateTime(cur.Year, cur.Month, cur.Day);
                    cur1 = cur1.AddDays(1);
                    DateTime futuretime = cur1.AddMinutes(-1);
                    m_fResidueTime = (futuretime - cur).TotalSeconds;

                    bool isActivity = GameManager.gameManager.UpAndRedPointManager.JuBaoRedPoint();
                    SetRedPoint(isActivity);

                }
                else if (m_Data.ID == 2902)
                {
                    DateTime cur1 = new DateTime(cur.Year, cur.Month, cur.Day);
                    cur1 = cur1.AddDays(1);
                    DateTime futuretime = cur1.AddMinutes(-1);
                    m_fResidueTime = (futuretime - cur).TotalSeconds;

                    bool isActivity = GameManager.gameManager.UpAndRedPointManager.JuBaoRedPoint();
                    SetRedPoint(isActivity);

                }
                else if (m_Data.ID == 3001)
                {
                    // The deadline is one second before the next midnight, but it is assigned only
                    // while BaiWanJiJieEndTime is still in the future.
                    DateTime futuretime = GameManager.gameManager.ServerCfg.BaiWanJiJieEndTime;
                    DateTime cur1 = new DateTime(cur.Year, cur.Month, cur.Day);
                    cur1 = cur1.AddDays(1);
                    DateTime DayEndTime = cur1.AddSeconds(-1);
                    if (futuretime > cur)
                    { m_fResidueTime = (DayEndTime - cur).TotalSeconds; }

                    bool isActivity = GameManager.gameManager.UpAndRedPointManager.BaiWanJiJieRedPoint();
                    SetRedPoint(isActivity);
                }
                else if (m_Data.ID == (int)ACTIVITY_MENU_ID.ACTIVITYBASE_BAIWAN_MISSION)
                {
                    DateTime futuretime = GameManager.gameManager.ServerCfg.BaiWanJiJieEndTime2;
                    DateTime cur1 = new DateTime(cur.Year, cur.Month, cur.Day);
                    cur1 = cur1.AddDays(1);
                    DateTime DayEndTime = cur1.AddSeconds(-1);
                    if (futuretime > cur)
                        m_fResidueTime = (DayEndTime - cur).TotalSeconds;
                    bool isActivity = GameManager.gameManager.UpAndRedPointManager.BaiWanJiJieRedPoint2();
                    SetRedPoint(isActivity);
                }
            }

            // This separate chain runs for every ActivityType 1000 item after the branches above,
            // so for these ids it overwrites whatever those branches set.
            if (m_Data.ID == 3101)//炸弹
            {
                m_fResidueTime = GetRemainTime(m_Data.ID);
                bool isActivity = GameManager.gameManager.UpAndRedPointManager.CheckActivityZaDanRedPoint();
                SetRedPoint(isActivity);
            }

            if (m_Data.ID == 3102)//苹果
            {
                m_fResidueTime = GetRemainTime(m_Data.ID);
                bool isActivity = GameManager.gameManager.UpAndRedPointManager.CheckActivityAppleRedPoint();
                SetRedPoint(isActivity);
            }
            else if (m_Data.ID == 3307) //充级有礼
            {
                // 3307 gets a countdown and red point only when the server has sent a
                // ChongJiActivity.
                if (cfg.ChongJiActivity != null)
                {
                    m_fResidueTime = GetRemainTime(m_Data.ID);
                    bool isActivity =
                        GameManager.gameManager.UpAndRedPointManager.ChongJiGiftRedPoint();
                    SetRedPoint(isActivity);
                }
            }
            else if (m_Data.ID == 3308) //诸武录-新版iap礼包
            {
                DateTime finish = new DateTime(cfg.NewIapGiftEndTime.Year, cfg.NewIapGiftEndTime.Month
                      , cfg.NewIapGiftEndTime.Day, cfg.NewIapGiftEndTime.Hour, cfg.NewIapGiftEndTime.Minute
                      , cfg.NewIapGiftEndTime.Second);
                m_fResidueTime = (finish - cur).TotalSeconds;
                if (m_fResidueTime < 0)
                {
                    TimeOut();
                    return;
                }
            }
            else if (m_Data.ID == 3309) //星宿迷宫
            {
                m_fResidueTime = GetRemainTime(m_Data.ID);
                bool isActivity = GameManager.gameManager.PlayerDataPool.ShenYuData.RacingRewardRedPoint();
                SetRedPoint(isActivity);
            }


            else if (TopRightActivityMenuUILogic.m_DropMenuID.Contains(m_Data.ID))
            {
                m_fResidueTime = (double)7 * 24 * 60 * 60;
                TimeLimitGO.SetActive(false);
            }
        }

        // Turns remaining seconds into an absolute deadline. A negative remainder, such as -1 from
        // GetQianKunDuoBaoTime or 0 from GetLimitSpecialDiscountTime, gives a deadline at or
        // before now, so the next Update pass times out unless the item is a preview.
        m_fResidueTime += Time.time;

        FormatTime();

        // Slots run leftwards from the origin by index. The same position is stored for OnOpen to
        // return to.
        m_InitPos = new Vector3(-nIndex * COMMON_WIDTH, 0, 0);
        transform.localPosition = new Vector3(-nIndex * COMMON_WIDTH, 0, 0);
    }

    /// <summary>
    /// RecyleBtnEffect
    /// </summary>
    /// <param name="nDataId"></param>
    void RecyleBtnEffect(int nDataId)
    {
        // The name lookup falls back to the prefix plus id, which matches what SetEffectIcon
        // stores, so a group is found even without a dictionary entry.
        string strGroupName = string.Empty;
        if (m_EffectIconDic.ContainsKey(nDataId))
        {
            strGroupName = m_EffectIconDic[nDataId];
        }
        else
        {
            strGroupName = EFFECTGROUPNAME + nDataId.ToString();
        }
        // Clears the flag before the alpha sync, so SetEffectIcon will create a fresh effect for
        // the next binding.
        m_IsEffectIcon = false;
        EffectManager.Instance.RemoveByGroupName(strGroupName);
        ChangeEffectAlpha();
    }

    /// <summary>
    /// 添加活动显示特效
    /// </summary>
    /// <param name="effectName"></param>
    void SetEffectIcon(string effectName)
    {
        // The sprite is cleared so that only the effect shows as the icon.
        m_ActivityIcon.spriteName = null;
        string strGroupName = string.Empty;
        if (m_EffectIconDic.ContainsKey(m_Data.ID))
        {
            strGroupName = m_EffectIconDic[m_Data.ID];
        }
        else
        {
            strGroupName = EFFECTGROUPNAME + m_Data.ID.ToString();
            m_EffectIconDic[m_Data.ID] = strGroupName;
        }
        // Creates the effect once per binding. Repeated InitItem calls for the same id do not
        // stack effects, because m_IsEffectIcon stays true until RecyleBtnEffect runs.
        if (!m_IsEffectIcon)
        {
            m_IsEffectIcon = true;
            EffectManager.Instance.CreateEffect(effectName,
                                m_EffectIcon,
                                0,
                                strGroupName);
            ChangeEffectAlpha();
        }
    }


    //合服
    public double GetMergeActivityTime()
    {
        // Starts from 1970-01-01 as a floor and raises it to the latest of several merge end
        // dates. If none is later, the result is a large negative number of seconds.
        DateTime utcStartDate = new DateTime(1970, 1, 1);
        DateTime dateTimeNow = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfg = GameManager.gameManager.ServerCfg;

        // Mission data holds the merge start date as YYMMDD with 2000 added to the year. For
        // example, 240315 gives 2024-03-15, plus 7 days is 2024-03-22. A value of 0 or less skips
        // this date.
        int _OpenTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MergeTouZiStartTime);
        if (_OpenTime > 0)
        {
            DateTime roleOpen = new DateTime(_OpenTime / 10000 + 2000, _OpenTime / 100 % 100, _OpenTime % 100).AddDays(7);
            if (utcStartDate < roleOpen)
            {
                utcStartDate = roleOpen;
            }
        }
        if (utcStartDate < cfg.MergeSignInEndTime)
        {
            utcStartDate = cfg.MergeSignInEndTime;
        }
        if (utcStartDate < cfg.MergeReChargeEndTime)
        {
            utcStartDate = cfg.MergeReChargeEndTime;
        }
        if (utcStartDate < cfg.MergeExpAddEndTime)
        {
            utcStartDate = cfg.MergeExpAddEndTime;
        }
        if (utcStartDate < cfg.XianShiQiangGouEndTime)
        {
            utcStartDate = cfg.XianShiQiangGouEndTime;
        }
        if (utcStartDate < cfg.MergeTotalRechargeEndTime)
        {
            utcStartDate = cfg.MergeTotalRechargeEndTime;
        }

        TimeSpan gapNow = utcStartDate - dateTimeNow;

        return gapNow.TotalSeconds;
    }

    // 获取限时特惠活动剩余时间（期限：开服第2天0点~开服第3天0点）
    public double GetLimitSpecialDiscountTime()
    {
        // Returns the time to the end of the first OpenType 1 bag window that contains now, or 0
        // if there is none. A result of 0 makes the item time out on its next pass.
        List<Tab_TimeLimitBag> bags = DataInstance<Tab_TimeLimitBag>.Instance.ListData;
        for (int i = 0; i < bags.Count; i++)
        {
            DateTime now = ServerTimeHelper.GetCurDateTime();
            if (bags[i].OpenType == 1) //开服后第N天出现的礼包
            {
                DateTime openTime = GameManager.gameManager.ServerCfg.ServerOpenDate;
                openTime = new DateTime(openTime.Year, openTime.Month, openTime.Day);

                //开服第N天0点
                DateTime startTime = openTime.AddDays(bags[i].OpenServerDay - 1);

                //开服第N+1天0点
                DateTime endTime = startTime.AddDays(1);
                if (now >= startTime && now < endTime)
                {
                    TimeSpan gapNow = endTime - now;
                    return gapNow.TotalSeconds;
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// 乾坤夺宝时间
    /// </summary>
    /// <returns></returns>
    double GetQianKunDuoBaoTime()
    {
        // ActContinueTime is read as DateTime ticks. The method returns -1 when there is no data
        // or the end has passed.
        if (GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData == null)
            return -1;
        DateTime now = ServerTimeHelper.GetCurDateTime();
        DateTime endTime = new DateTime(GameManager.gameManager.PlayerDataPool.QianKunDuoBaoData.ActContinueTime);
        if (endTime > now)
            return (endTime - now).TotalSeconds;
        return -1;
    }


    /// <summary>
    /// 获取相应活动的剩余时间
    /// </summary>
    /// <returns></returns>
    public double GetRemainTime(int ActivityBaseId)
    {
        // Starts from 1970-01-01 and raises the candidate to each end time whose clause matches
        // ActivityBaseId. An id matching no clause keeps 1970, so the result is a large negative
        // number of seconds and the item times out.
        DateTime utcStartDate = new DateTime(1970, 1, 1);
        DateTime dateTimeNow = ServerTimeHelper.GetCurDateTime();
        ServerConfig cfg = GameManager.gameManager.ServerCfg;

        // InitItem passes 2400 for both 2400 and 2401, so the two share the JuBaoPen end time.
        if (utcStartDate < cfg.JuBaoPenEndTime && 2400 == ActivityBaseId)
        {
            utcStartDate = cfg.JuBaoPenEndTime;
        }
        if (utcStartDate < cfg.QiYuanBaoGeEndTime
            && cfg.QiYuanBaoGeId == ActivityBaseId)
        {
            utcStartDate = cfg.QiYuanBaoGeEndTime;
        }
        if (utcStartDate < cfg.ActivityRechargeEnd
            && cfg.RechargeActivityBaseId == ActivityBaseId)
        {
            utcStartDate = cfg.ActivityRechargeEnd;
        }
        if (utcStartDate < cfg.ActivityFireWorksEnd
            && cfg.FireWorkActivityBaseId == ActivityBaseId)
        {
            utcStartDate = cfg.ActivityFireWorksEnd;
        }
        if (utcStartDate < cfg.ActivityAllPeopleEnd
            && cfg.AllPeopleActivityBaseId == ActivityBaseId)
        {
            utcStartDate = cfg.ActivityAllPeopleEnd;
        }
        if (utcStartDate < cfg.ActivityRankEnd
            && cfg.RankActivityBaseId == ActivityBaseId)
        {
            utcStartDate = cfg.ActivityRankEnd;
        }
        if (utcStartDate < cfg.TreasurePlaceEndTime
            && cfg.JiuTianActivityBaseId == ActivityBaseId)
        {
            utcStartDate = cfg.TreasurePlaceEndTime;
        }
        if (utcStartDate < cfg.OneRechargeEndTime
            && cfg.OneRechargeActivityBaseId == ActivityBaseId)
        {
            utcStartDate = cfg.OneRechargeEndTime;
        }
        if (utcStartDate < cfg.OneConsumeEndTime
            && cfg.OneConsumeActivityBaseId == ActivityBaseId)
        {
            utcStartDate = cfg.OneConsumeEndTime;
        }
        if (utcStartDate < cfg.TotalRechargeEndTime
            && cfg.TotalRechargeActivityBaseId == ActivityBaseId)
        {
            utcStartDate = cfg.TotalRechargeEndTime;
        }
        if (utcStartDate < cfg.TotalConsumeEndTime
            && cfg.TotalConsumeActivityBaseId == ActivityBaseId)
        {
            utcStartDate = cfg.TotalConsumeEndTime;
        }
        // The TianXing end time applies only at player level 60 or above. Below that, this id
        // keeps whatever earlier clauses gave.
        if (utcStartDate < cfg.TianXingBaoGeEndTime
            && cfg.TianXingActivityBaseId == ActivityBaseId
            && GameManager.gameManager.PlayerDataPool.AttrData.Level >= 60)
        {
            utcStartDate = cfg.TianXingBaoGeEndTime;
        }
        if (utcStartDate < cfg.XianShiQiangGouEndTime
            && cfg.XianShiActivityBaseId == ActivityBaseId)
        {
            utcStartDate = cfg.XianShiQiangGouEndTime;
        }
        if (utcStartDate < cfg.FestivalSignInEnd && cfg.SignInActivityBaseId == ActivityBaseId)
        {
            utcStartDate = cfg.FestivalSignInEnd;
        }

        if (utcStartDate < cfg.FestivalSignInEnd2 && cfg.SignInActivityBaseId2 == ActivityBaseId)
        {
            utcStartDate = cfg.FestivalSignInEnd2;
        }
        
        if (utcStartDate < cfg.FestivalMonsterEnd
            && cfg.FesMonsterActivityBaseId == ActivityBaseId)
        {
            utcStartDate = cfg.FestivalMonsterEnd;
        }
        if (utcStartDate < cfg.FestivalDropEnd
            && cfg.FesDropActivityBaseId == ActivityBaseId)
        {
            utcStartDate = cfg.FestivalDropEnd;
        }
        if (utcStartDate < cfg.FestivalDropEnd2
            && cfg.FesDropActivityBaseId2 == ActivityBaseId)
        {
            utcStartDate = cfg.FestivalDropEnd2;
        }
        if (utcStartDate < cfg.FestivalShopEnd
            && cfg.FesShopActivityBaseId == ActivityBaseId)
        {
            utcStartDate = cfg.FestivalShopEnd;
        }
        if (utcStartDate < cfg.FestivalShopEnd3
            && cfg.FesShopActivityBaseId3 == ActivityBaseId)
        {
            utcStartDate = cfg.FestivalShopEnd3;
        }
        if (utcStartDate < cfg.FestivalDropEnd3
            && cfg.FesDropActivityBaseId3 == ActivityBaseId)
        {
            utcStartDate = cfg.FestivalDropEnd3;
        }

        //狂欢嘉年华
        if (utcStartDate < cfg.FesCarnivalEndTime
            && cfg.FesCarnicalActBaseId == ActivityBaseId)
        {
            utcStartDate = cfg.FesCarnivalEndTime;
        }

        //帝龙献瑞
        if (utcStartDate < cfg.SealEnd
            && cfg.SealActivityBaseId == ActivityBaseId)
        {
            utcStartDate = cfg.SealEnd;
        }

        //福娃狂购
        if (utcStartDate < cfg.FesRandomShopEndTime && cfg.FesRandomShopActivityBaseId == ActivityBaseId)
        {
            utcStartDate = cfg.FesRandomShopEndTime;
        }

        //歆光打折季
        if (utcStartDate < cfg.MergeExpAddEndTime
            && cfg.MergeExpAddActivityId == ActivityBaseId)
        {
            utcStartDate = cfg.MergeExpAddEndTime;
        }

        //寅虎添福
        if (utcStartDate < cfg.ExpAddEndTime
            && cfg.ExpAddActivityId == ActivityBaseId)
        {
            utcStartDate = cfg.ExpAddEndTime;
        }

        //寅虎献礼
        if (utcStartDate < cfg.ExpAddEndTime2
            && cfg.ExpAddActivityId2 == ActivityBaseId)
        {
            utcStartDate = cfg.ExpAddEndTime2;
        }

        //购买退钻
        if (utcStartDate < cfg.LingYuanGouEnd
            && (int)ACTIVITY_MENU_ID.ACTIVITYBASE_PURCHASETOREDUCATION == ActivityBaseId)
        {
            utcStartDate = cfg.LingYuanGouEnd;
        }

        //洛神降世
        if (utcStartDate < cfg.LuckyRollEndTime
            && ActivityBaseId == cfg.LuckyRollABId)
        {
            utcStartDate = cfg.LuckyRollEndTime;
        }

        //小鸡快跑
        if (utcStartDate < cfg.ChickenLittleEndTime
            && cfg.ChickenLittleId == ActivityBaseId)
        {
            utcStartDate = cfg.ChickenLittleEndTime;
        }

        // StarWish counts to one day after its configured end.
        if (utcStartDate < cfg.StarWishEndTime.AddDays(1)
            && cfg.StarWishId == ActivityBaseId)
        {
            utcStartDate = cfg.StarWishEndTime.AddDays(1);
        }

        if (cfg.AcRedBagId == ActivityBaseId && utcStartDate < cfg.AcRedBagEnd)
        {
            utcStartDate = cfg.AcRedBagEnd;
        }

        // GreetingCard compares against its end plus one day but assigns the plain end time.
        if (utcStartDate < cfg.GreetingCardEndTime.AddDays(1)
               && cfg.GreetingCardId == ActivityBaseId)
        {
            utcStartDate = cfg.GreetingCardEndTime;
        }

        if (cfg.AcWGQiBaoBaseId == ActivityBaseId && utcStartDate < cfg.AcWGQiBaoEndTime)
        {
            utcStartDate = cfg.AcWGQiBaoEndTime;
        }

        //黑卡免费体验券
        if (utcStartDate < cfg.BlackCardTicketEndTime && ActivityBaseId == 3000)
        {
            utcStartDate = cfg.BlackCardTicketEndTime;
        }

        if (utcStartDate < cfg.ActivityPrayEndTime
               && ActivityBaseId == cfg.ActivityPrayBaseId)
        {
            utcStartDate = cfg.ActivityPrayEndTime;
        }
        if (utcStartDate < cfg.ActivityEggEndTime
           && ActivityBaseId == cfg.ActivityEggBaseId)
        {
            utcStartDate = cfg.ActivityEggEndTime;
        }
        if (utcStartDate < cfg.ActivityAppleEndTime
           && ActivityBaseId == cfg.ActivityAppleBaseId)
        {
            utcStartDate = cfg.ActivityAppleEndTime;
        }

        // This clause does not test ActivityBaseId. While the LifeShop group is open, every id
        // gets at least the LifeShop end time.
        if (ActivityTimeManager.GetOpenActivityByGroup((int)EActivityGroupId.EAGId_LifeShop))
        {
            var shopEnd = ActivityTimeManager.GetActivityEndTimeByGroup((int)EActivityGroupId.EAGId_LifeShop);
            if (utcStartDate < shopEnd)
                utcStartDate = shopEnd;
        }
        if (cfg.DirectBuyActivitys != null &&
            ActivityBaseId >= 2101 && ActivityBaseId <= 2150)
        {
            DateTime tempTime = GameManager.gameManager.PlayerDataPool.ActivityDaZhiGouData.
                GetActivityEndTimeByBaseId(ActivityBaseId);
            if (utcStartDate < tempTime)
                utcStartDate = tempTime;
        }

        if (cfg.MergeConsumeActivitys != null &&
            ActivityBaseId >= 3201 && ActivityBaseId <= 3210)
        {
            DateTime tempTime = GameManager.gameManager.PlayerDataPool.MergeConsumeRankData.
                GetActivityEndTimeByBaseId(ActivityBaseId);
            if (utcStartDate < tempTime)
                utcStartDate = tempTime;
        }
        if (cfg.NewRechargeActivities != null &&
           ActivityBaseId >= 3304 && ActivityBaseId <= 3306)
        {
            // New-recharge end times come from GetNewRechargeEndTime, whose 1970 fallback never
            // raises the candidate.
            DateTime endTime = GetNewRechargeEndTime(ActivityBaseId);
            if (utcStartDate < endTime)
                utcStartDate = endTime;
        }

        if (cfg.NewRechargeActivities != null &&
            ActivityBaseId == 3310)
        {
            DateTime endTime = GetNewRechargeEndTime(ActivityBaseId);
            if (utcStartDate < endTime)
                utcStartDate = endTime;
        }

        if (cfg.JianActivityBaseId == ActivityBaseId && utcStartDate < cfg.JianBaoGeEndTime)
        {
            utcStartDate = cfg.JianBaoGeEndTime;
        }

        if (cfg.DZGDrawActivityBaseId == ActivityBaseId && utcStartDate <
            cfg.DZGDrawEndTime)
        {
            utcStartDate = cfg.DZGDrawEndTime;
        }

        if (cfg.NiuDanJiActivityBaseId == ActivityBaseId && utcStartDate <
            cfg.NiuDanJiEndTime)
        {
            utcStartDate = cfg.NiuDanJiEndTime;
        }

        if (cfg.NewRechargeActivities != null &&
            ActivityBaseId >= 3304 && ActivityBaseId <= 3306)
        {
            DateTime endTime = GetNewRechargeEndTime(ActivityBaseId);
            if (utcStartDate < endTime)
                utcStartDate = endTime;
        }

        if (cfg.ChongJiActivity != null &&
            ActivityBaseId == 3307)
        {
            // Unlike the other clauses, this assignment is unconditional, so for 3307 it can lower
            // the candidate as well as raise it.
            utcStartDate = new DateTime(cfg.ChongJiActivity.EndTime);
        }

        if (utcStartDate < cfg.NewIapGiftEndTime && ActivityBaseId == cfg.NewIapGiftId)
        {
            utcStartDate = cfg.NewIapGiftEndTime;
        }
        if (utcStartDate < cfg.StarCraftEndTime && ActivityBaseId == 3309)
        {
            utcStartDate = cfg.StarCraftEndTime;
        }

        // The last clause, and unconditional: 3107 always counts to the next midnight, whatever
        // came before.
        if (ActivityBaseId == 3107)//转转转
        {
            utcStartDate = new DateTime(dateTimeNow.Year, dateTimeNow.Month, dateTimeNow.Day, 0, 0, 0).AddDays(1);
        }

        TimeSpan gapNow = utcStartDate - dateTimeNow;

        return gapNow.TotalSeconds;
    }

    /// <summary>
    /// A linear search by BaseId. EndTime is read as DateTime ticks. When the list is null or holds
    /// no match, the result is 1970-01-01, which GetRemainTime's raising comparisons ignore.
    /// </summary>
    private DateTime GetNewRechargeEndTime(int baseId)
    {
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        if (cfg.NewRechargeActivities == null)
            return new DateTime(1970, 1, 1);
        for (int i = 0; i < cfg.NewRechargeActivities.Count; i++)
        {
            if (cfg.NewRechargeActivities[i].BaseId == baseId)
                return new DateTime(cfg.NewRechargeActivities[i].EndTime);
        }

        return new DateTime(1970, 1, 1);
    }
    /// <summary>
    /// Time.time 精度会下降
    /// </summary>
    public void FormatTime()
    {
        // A missing or hidden label means no text is produced, even though the countdown keeps
        // running in Update.
        if ((null == TimeLimitGO) || (!TimeLimitGO.activeSelf))
            return;

        // Remaining seconds against the absolute deadline.
        double time = m_fResidueTime - Time.time;
        if (time / 60 / 60 > 24)
        {
            // Over 24 hours only whole days are shown: 200000 seconds is about 55.6 hours, which
            // gives 2 plus Utils.Day. The int cast binds to time before the divisions.
            int day = (int)time / 60 / 60 / 24;
            System.Text.StringBuilder refeshBuilder = MyStrBuilder.Get();
            refeshBuilder.Append(day);
            refeshBuilder.Append(Utils.Day);
            string refeshStr = refeshBuilder.ToString();
            MyStrBuilder.Recycle(refeshBuilder);
            m_TimeLimit.text = refeshStr;
        }
        else
        {
            System.Text.StringBuilder sb = MyStrBuilder.Get();
            // From just over one hour up to 24 hours, the format is hours and zero-padded minutes.
            // Here secLeft holds whole hours and minLeft the remaining minutes: 5400 seconds gives
            // "1h30m" and 3900 gives "1h05m".
            if (time / 60 / 60 > 1)
            {
                int min = (int)time / 60;
                int secLeft = min / 60;
                int minLeft = min % 60;
                if (secLeft > 0)
                {
                    sb.Append(secLeft);
                    sb.Append("h");
                    if (minLeft < 10)
                    {
                        sb.Append("0");
                    }
                    sb.Append(minLeft);
                    sb.Append("m");
                }
                else
                {
                    sb.Append(minLeft);
                    sb.Append("m");
                }
            }
            else
            {
                // Up to one hour, the format is minutes and zero-padded seconds, such as 125
                // giving "2m05s", or only seconds under a minute, such as "45s". Exactly 3600
                // fails the strict test above and lands here as "60m00s".
                int sec = (int)time;
                int minLeft = sec / 60;
                int secLeft = sec % 60;
                if (minLeft > 0)
                {
                    sb.Append(minLeft);
                    sb.Append("m");
                    if (secLeft < 10)
                    {
                        sb.Append("0");
                    }
                    sb.Append(secLeft);
                    sb.Append("s");
                }
                else
                {
                    sb.Append(secLeft);
                    sb.Append("s");
                }
            }

            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_TimeLimit.text = str;
        }
    }

    //超时
    private void TimeOut()
    {
        // On timeout the code first sends id-specific notifications, then for ActivityType 2 a
        // reset event, and finally recycles the item, except for the time-limit and change-job
        // entries.
        if (null == m_Data)
        {
            return;
        }


        if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_SANJIE == m_Data.ID)
        {
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateGuildDinnerStageCount, false);
        }
        else if (31 == m_Data.ID)
        {
            // Activity 31 affects the panels only when the running scene is 100.
            if (GameManager.gameManager.RunningScene == 100)
            {
                CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowHideLeftMissionPanel, false);
                CEventManager.Instance.FireEvent(EEventType.Event_OpenMiniMapBossScene);
            }
        }
        else if (35 == m_Data.ID)//成就
        {
            // Activities 35 and 36 send an achievement-open request with ActType 0 or 1, unless
            // that achievement UI is already the current one.
            if (UIManager.Instance().m_CurUIId != (int)EUIID.EUID_ActivityAchievement)
            {
                CG_WELTATROPuzzleData cg_smdpuzzle = new CG_WELTATROPuzzleData();
                cg_smdpuzzle.ActType = 0;
                cg_smdpuzzle.type = (int)EJBDataType.EJBT_AchieveOpen;
                NetworkSystem.Instance.SendMessage(cg_smdpuzzle);
            }
        }
        else if (36 == m_Data.ID)
        {
            if (UIManager.Instance().m_CurUIId != (int)EUIID.EUID_BWRich_Achieve)
            {
                CG_WELTATROPuzzleData nePuzzle = new CG_WELTATROPuzzleData();
                nePuzzle.ActType = 1;
                nePuzzle.type = (int)EJBDataType.EJBT_AchieveOpen;
                NetworkSystem.Instance.SendMessage(nePuzzle);
            }
        }

        if (m_Data.ActivityType == 2)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_LimitActivityTimeOutReset);
        }


        if (((int)ACTIVITY_MENU_ID.ACTIVITYBASE_TIME_LIMIT == m_Data.ID)
            || ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_CHANGEJOB == m_Data.ID))
        {

        }
        else
        {
            // The purchase-refund item is never recycled. It only hides its countdown label and
            // stays in the menu.
            if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_PURCHASETOREDUCATION == m_Data.ID)
            {
                TimeLimitGO.gameObject.SetActive(false);
                return;
            }

            // The red point is cleared before recycling, so a reused item does not inherit it.
            if (m_RedPoint.activeSelf)
            {
                SetRedPoint(false);
            }
            CEventManager.Instance.FireEvent(EEventType.Event_RecyleActivityMenu, this);
        }
    }

    /// <summary>
    /// 打开活动
    /// </summary>
    public void ItemBtnOnClick()
    {
        if (null == m_Data)
            return;

        if (m_Data != null && m_Data.DotId > 0)
        {
            DotUtil.Inst.Dot(m_Data.DotId);
        }

        if (m_Data.ID != (int)ACTIVITY_MENU_ID.ACTIVITYBASE_TIME_LIMIT)
        {
            // The channel event carries the id both raw and as "activity_<id>", with ActivityType
            // as the class. A click on the time-limit entry sends no channel event.
            LitJson.JsonData chanJsonPool = ChanConnector.GetJsonData();
            chanJsonPool["event_type"] = "EventInAppClick";
            chanJsonPool["ButtonID"] = "" + m_Data.ID;
            chanJsonPool["ButtonName"] = "activity_" + m_Data.ID;
            chanJsonPool["ButtonClass"] = "" + m_Data.ActivityType;
            SdkEvent.Dot(chanJsonPool);
        }

        if (m_QiPao.activeSelf)
        {
            HideActivityTip();
        }

        if (m_EffectRoot.activeSelf)
        {
            m_EffectRoot.SetActive(false);
        }

        // When the activity does not support the other world and Utils.IsInOtherWorld(true, id)
        // reports true, the click ends here, after analytics.
        if (!m_Data.IsSupportOtherWorld
           && (int)ACTIVITY_MENU_ID.ACTIVITYBASE_TIME_LIMIT != m_Data.ID
                && Utils.IsInOtherWorld(true, m_Data.ID))
        {
            return;
        }

        if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_TIME_LIMIT == m_Data.ID)   //限时活动
        {
            UIManager.ShowUI((int)EUIID.EUID_ActivityActivePanel, delegate (bool bSync, object[] vParam)
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_InitActivityItemList, 1);
            });
            return;
        }
        else if (m_Data.ActivityType == (int)EActivityType.Type_TimeLimit
            && !ActivityUtils.IsActivityTime(m_Data.ID))
        {
            MessageTipManager.ShowTips(3369);
            return;
        }
        else if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_CHANGEJOB == m_Data.ID)   //转职副本
        {
            UIManager.ShowUI((int)EUIID.EUID_ChangeJobDungeon);
            return;
        }
        else if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_WEDDING == m_Data.ID)   //婚礼答疑
        {
            UIManager.ShowUI((int)EUIID.EUID_WeddingConsultingLobby, delegate (bool bSync, object[] vParam)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_XinHunDaJiPanelType, (int)EXinHunDaJiModuleType.Consulting);
            });
        }

        var activityId = m_Data.ID;
        // Each id in this chain is first added to CacheActivityIds, which hides its effect root on
        // the next InitItem and removes it from CanShowActRed. It then opens its own UI and
        // returns.
        if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_PURCHASETOREDUCATION == activityId)
        {
            GameManager.gameManager.PlayerDataPool.CacheActivityIds.Add(m_Data.ID);
            UIManager.ShowUI(EUIID.EUID_PurchaseAndReducation);
            return;
        }
        else if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_LEVEL_REWARD_DOUBLE == activityId)
        {
            GameManager.gameManager.PlayerDataPool.CacheActivityIds.Add(m_Data.ID);
            UIManager.ShowUI(EUIID.EUID_LevelRewardDouble);
            return;
        }
        else if ((int)ACTIVITY_MENU_ID.ACTIVITY_TAIGU_YIBAO == activityId)
        {
            GameManager.gameManager.PlayerDataPool.CacheActivityIds.Add(m_Data.ID);
            GameManager.gameManager.PlayerDataPool.IsShowTaiGuYiBaoRedPoint = false;

            // Taking the TaiGu flag off clears the red point only when no free item remains.
            if (!GameManager.gameManager.UpAndRedPointManager.CheckTaiGuYiBaoFreeItem())
            {
                     SetRedPoint(false);
            }
            
            UIManager.ShowUI((int)EUIID.EUID_TaiGuMania);
            return;
        }
        else if ((int)ACTIVITY_MENU_ID.ACTIVITY_NEW_IAP_GIFT == activityId)
        {
            GameManager.gameManager.PlayerDataPool.CacheActivityIds.Add(m_Data.ID);
            UIManager.ShowUI((int)EUIID.EUI_GiftKaiFu);
            return;
        }

        else if (GameManager.gameManager.ServerCfg.ActivityTreasureHuntId == activityId)
        {
            GameManager.gameManager.PlayerDataPool.CacheActivityIds.Add(m_Data.ID);
            UIManager.AddCacheUIInfoToUI((int)EUIID.EUIID_RedBagChuiId, 1);
            UIManager.ShowUI((int)EUIID.EUIID_RedBagChuiId);
            return;
        }

        else if (GameManager.gameManager.ServerCfg.AcWGQiBaoBaseId == activityId)
        {
            GameManager.gameManager.PlayerDataPool.CacheActivityIds.Add(m_Data.ID);
            CG_UpdateWanGuDataHandler.Execute();
            UIManager.ShowUI((int)EUIID.EUID_WGQB_Activity);
            return;
        }
        else if ((int)ACTIVITY_MENU_ID.ACTIVITYBASE_LUCKY_ROLL == activityId)
        {
            GameManager.gameManager.PlayerDataPool.CacheActivityIds.Add(m_Data.ID);
            UIManager.ShowUI((int)EUIID.EUI_LuoShenJiangShiMain);
            return;
        }
        else if (TopRightActivityMenuUILogic.m_DropMenuID.Contains(m_Data.ID))
        {
            TopRightActivityMenuUILogic.DropListAnchors anchors = TopRightActivityMenuUILogic.DropListAnchors.Center;
            CEventManager.Instance.FireEvent(EEventType.Event_TopRightDropListBtn, this, anchors);
            return;
        }
        
        
        

        // The generic path runs only for items with a live countdown. An item whose timer was
        // switched off ignores the click here.
        if (IsActiveTime && null != m_Data)
        {
            if (m_Data.IsRedPoint && !GameManager.gameManager.PlayerDataPool.CacheActivityIds.Contains(m_Data.ID))
            {
                GameManager.gameManager.PlayerDataPool.CacheActivityIds.Add(m_Data.ID);
            }

            // A level gate: JoinLimit 50 at player level 40 shows "50" followed by dictionary
            // string 1662301, and the click stops.
            if (m_Data.JoinLimit > GameManager.gameManager.PlayerDataPool.AttrData.Level)
            {
                string str = m_Data.JoinLimit.ToString() + StrDictionary.
                    GetClientDictionaryString(1662301);// "级以上开放";
                MessageTipManager.ShowTips(str);
                return;
            }

            int searchtype = m_Data.SearchType;

            if (ESearchType.Type_UI == (ESearchType)searchtype)
            {
                int uiId = m_Data.UIID;
                if (uiId == (int)EUIID.EUID_SettingPanel)
                {
                    UIManager.ShowUI((int)EUIID.EUID_SettingPanel, OnShowSettingUI);
                }
                else if ((int)EUIID.EUID_AwakeMainUI == m_Data.UIID)
                {
                    // The activity menu is closed first. When GetPerfectGuaJiSceneId returns -1,
                    // the current running scene is used instead.
                    UIManager.CloseUI((int)EUIID.EUI_TOPRIGHT_ActivityMenu);
                    int StarMapId = MiniMapData.GetPerfectGuaJiSceneId();
                    if (StarMapId == -1)
                    {
                        GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = GameManager.gameManager.RunningScene;
                    }
                    else
                    {
                        GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = StarMapId;
                    }
                    UIManager.ShowUI((int)EUIID.EUID_AwakeMainUI);
                }
                else if ((int)EUIID.EUIID_ActivityClosedGiftPanel == m_Data.UIID)
                {
            
                    // A SubUIID of -1 opens the panel without the sub-page event.
                    if (m_Data.SubUIID != -1)
                    {
                        UIManager.ShowUI(m_Data.UIID, delegate (bool bSync, object[] vParam)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_OnOpenWorldServerUI, m_Data.SubUIID);
                        });
                    }
                    else
                    {
                        UIManager.ShowUI(m_Data.UIID);
                    }
                }
                else if ((int)EUIID.EUID_SingleRecharge == uiId || (int)EUIID.EUID_DailyRecharge == uiId)
                {
                    UIManager.ShowUI(m_Data.UIID);
                }
                else if ((int)EUIID.EUID_TotalRechargeMain == m_Data.UIID)
                {
            
                    UIManager.ShowUI(m_Data.UIID);
                }
                else if (m_Data.UIID == (int)EUIID.EUID_PvpArenaLobbyPanel)
                {
                    UIManager.ShowUI(m_Data.UIID);
                }
                else if ((int)EUIID.EUIID_RedBagChuiId == uiId)
                {
                    GameManager.gameManager.SoundManager.PlaySoundEffect(GeneralDefine.SOUNDEFFECTOPENMENU);
                    UIManager.AddCacheUIInfoToUI((int)EUIID.EUIID_RedBagChuiId, 1);
                    UIManager.ShowUI(m_Data.UIID);
                }
                else if (uiId == (int)EUIID.EUID_HadesAct || uiId == (int)EUIID.EUID_GoddessAct)
                {
                    UIManager.ShowUI(m_Data.UIID, (bSync, param) =>
                    {
                        CEventManager.Instance.FireEvent(
                            EEventType.Event_OpenDaZhiGouUI, m_Data.ID);
                    });
                }
                else if (uiId == (int)EUIID.EUID_LevelSealCopyScene)
                {
                    UIManager.ShowUI(uiId, delegate (bool bSync, object[] vParam)
                    {
                        // After the panel opens, its object is fetched by UI info 424, the
                        // enter-panel logic component is obtained or added, and it is initialised
                        // with this row.
                        GameObject levelSealUI = UIManager.GetUIByUIInfo(424);
                        LevelSealCopySceneEnterPanelLogic logic
                         = CheckAndAddComp<LevelSealCopySceneEnterPanelLogic>(levelSealUI);
                        logic.InitEnterPanel(m_Data);
                    });
                }
                else if (m_Data.UIID == (int)EUIID.EUID_MergeRank)
                {
                    UIManager.ShowUI(m_Data.UIID, (bSync, param) =>
                    {
                        CEventManager.Instance.FireEvent(
                            EEventType.Event_OpenMergeRankUI, m_Data.ID);
                    });
                }
                else if (uiId == (int)EUIID.EUID_NewRechargeView1
                || uiId == (int)EUIID.EUID_NewRechargeView2
                || uiId == (int)EUIID.EUID_NewRechargeView3)
                {
                    UIManager.ShowUI(m_Data.UIID, (bSync, param) =>
                    {
                        // The cache info is added inside the show callback, before the event that
                        // tells the panel which activity id to load.
                        UIManager.AddCacheUIInfoToUI(m_Data.UIID, 0);
                        CEventManager.Instance.FireEvent(
                            EEventType.Event_InitNewRecharge, m_Data.ID);
                    });
                }
                else if((int)EUIID.EUID_TurntableMyLottery == uiId)
                {
                    Utils.GoToConPurchaseUI(1);
                }
                else
                {
                    UIManager.ShowUI(m_Data.UIID);
                }
            }
            else if (ESearchType.Type_NPC == (ESearchType)searchtype)
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(GeneralDefine.SOUNDEFFECTOPENMENU);
                UIManager.CloseUI((int)EUIID.EUI_TOPRIGHT_ActivityMenu);

                // The weekly boss goes through the world-boss helper. Every other NPC activity
                // builds an auto-search path to the target position with a stop distance of 2.
                if (m_Data.ID == (int)ACTIVITY_MENU_ID.ACTIVITYBASE_WEEKBOSS)
                {
                    GameManager.gameManager.PlayerDataPool.CSQingXuanData.GoToWorldBoss(true);
                }
                else
                {
                    int DataID = m_Data.TargetNpcDataID;
                    AutoSearchPoint point = new AutoSearchPoint(m_Data.TargetNpcSceneID, m_Data.TargetNpcPosX,
                        m_Data.TargetNpcPosZ, -1);
                    point.ChangeSenceType = (int)OffLineConst.SceneChangeType.DIRECT;
                    // Scene 100 switches the scene-change type from DIRECT to MAPNPC.
                    if (m_Data.TargetNpcSceneID == 100)
                    {
                        point.ChangeSenceType = (int)OffLineConst.SceneChangeType.MAPNPC;
                    }

                    GameManager.gameManager.AutoSearch.BuildPath(point, true, true, 2.0f,
                                    OnSelectNPC, DataID);
                }

            }
            else if (ESearchType.Type_RiChang == (ESearchType)searchtype)
            {
                UIManager.CloseUI((int)EUIID.EUI_TOPRIGHT_ActivityMenu);

                // With no round mission for MissionID yet, the mission is accepted. Otherwise the
                // existing mission's path search starts.
                MissionUnit missionUnit = GameManager.gameManager.MissionManager.GetRoundMission(m_Data.MissionID);
                if (null == missionUnit)
                {
                    GameManager.gameManager.MissionManager.Mission_Accept(-1, null, m_Data.MissionID);
                }
                else
                {
                    GameManager.gameManager.MissionManager.OnMissionPathSearch(missionUnit, false, false);
                }
            }
            else if (ESearchType.Type_WeiZhenTianXia == (ESearchType)searchtype)
            {
                UIManager.CloseUI((int)EUIID.EUI_TOPRIGHT_ActivityMenu);
                if (m_Data.MissionID != -1)
                {
                    int missionId = m_Data.MissionID;
                    MissionUnit missionUnit = GameManager.gameManager.MissionManager.GetRoundMission(missionId);
                    // An existing round mission shows tip 8710 instead of accepting the mission
                    // again.
                    if (null != missionUnit)
                    {
                        MessageTipManager.ShowTips(8710);
                    }
                    else
                    {
                        GameManager.gameManager.MissionManager.Mission_Accept(-1, null, m_Data.MissionID);
                    }
                }
            }
            else if (ESearchType.Type_Pvp == (ESearchType)searchtype)
            {
                if (m_Data.UIID == (int)EUIID.EUID_PVPFIGHT)
                {
                    // The PVP fight entry sends a rank-data request and returns, skipping the
                    // trailing events.
                    CG_GetPvpRankData data = new CG_GetPvpRankData();
                    NetworkSystem.Instance.SendMessage(data);
                    return;
                }
                else
                {
                    UIManager.ShowUI(m_Data.UIID);
                }
            }
            else if (ESearchType.Type_Guild == (ESearchType)searchtype)
            {
                // A GuildId below 1 means no guild, so tip 2201 is shown. The guild panel returns
                // early, while the guild battle continues to the trailing events.
                if (GameManager.gameManager.PlayerDataPool.GuildId < 1)
                {
                    MessageTipManager.ShowTips(2201);
                    return;
                }

                if (m_Data.UIID == (int)EUIID.EUID_Guild)
                {
                    UIManager.ShowUI(m_Data.UIID);
                    return;
                }
                else if (m_Data.UIID == (int)EUIID.EUID_GuildBattle)
                {
                    UIManager.ShowUI(EUIID.EUID_GuildBattle, (bSucc, param) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_ShowGuildBattleUI);
                    });
                }
            }
            else if (ESearchType.Type_YunGou == (ESearchType)searchtype)  //云购  
            {
                CG_YunGou_Ask cg = new CG_YunGou_Ask();
                cg.OptType = (int)EYunGou.EYG_Details;
                NetworkSystem.Instance.SendMessage(cg);
            }
            else if (ESearchType.Type_TreasurePlace == (ESearchType)searchtype)   //寻宝
            {
                // Several search types open the same treasure-place panel with an empty callback.
                UIManager.ShowUI((int)EUIID.EUI_ActivityBaoGeTreasurePlace, (bSync, param) =>
                {
                    return;
                });
            }
            else if (ESearchType.Type_TianXingBaoGe == (ESearchType)searchtype)
            {
                UIManager.ShowUI((int)EUIID.EUI_ActivityBaoGeTreasurePlace, (bSync, param) =>
                {
                    return;
                });
            }
            else if (ESearchType.Type_XianShiQiangGou == (ESearchType)searchtype)
            {
                UIManager.ShowUI((int)EUIID.EUI_ActivityBaoGeTreasurePlace, (bSync, param) =>
                {
                    return;
                });
            }
            else if (ESearchType.Type_JingCaiHuoDong == (ESearchType)searchtype)
            {
                UIManager.ShowUI((int)EUIID.EUI_ActivityBaoGeTreasurePlace, (bSync, param) =>
                {
                    return;
                });
            }
            else if (ESearchType.Type_DuanWu == (ESearchType)searchtype)
            {
                UIManager.ShowUI((int)EUIID.EUI_ActivityBaoGeTreasurePlace, (bSync, param) =>
                {
                    return;
                });
            }
            else if (ESearchType.Type_Ladder == (ESearchType)searchtype)
            {
                CG_LadderData cg = new CG_LadderData();
                cg.LadderType = (int)EKaiFuDate.EKD_Ladder_Other;
                NetworkSystem.Instance.SendMessage(cg);
            }
            else if (ESearchType.Type_FIFAWorldCup == (ESearchType)searchtype)
            {
                UIManager.ShowUI(362);
            }
            else if (ESearchType.Type_NationalDay == (ESearchType)searchtype)
            {
                UIManager.ShowUI((int)EUIID.EUI_ActivityBaoGeTreasurePlace, (bSync, param) =>
                {
                    return;
                });
            }
            else if ((ESearchType)searchtype == ESearchType.Type_Chiji)
            {
                UIManager.ShowUI((int)EUIID.EUI_ActivityChiji);
            } else if ((ESearchType)searchtype == ESearchType.Type_ConPurActivity)
            {
                UIManager.ShowUI(m_Data.UIID, (bSucc, param) => {
                    CEventManager.Instance.FireEvent(EEventType.Event_ConPurchaseUpdate,
                        m_Data.SubUIID);
                });                
            }

            // After any dispatch that did not return early, ActivityType 2 fires the close event
            // with this id, and the top-right menu is always told to update.
            if (m_Data.ActivityType == 2)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_LimitActivityClose, m_Data.ID);
           
            }

            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTopRightMenu);
        }
    }

    private void OnSelectNPC(object[] vParams)
    {
        // Expects vParams[0] to be the int NPC id passed to BuildPath. Another type makes this
        // cast throw. If no matching character is in the scene, nothing is selected.
        int tempId = (int)vParams[0];
        Obj_Character tempObj = Singleton<ObjManager>.Instance.FindObjCharacterInSceneByRoleBaseId(tempId);
        if (null != tempObj)
        {
            Singleton<ObjManager>.Instance.MainPlayer.OnSelectTarget(tempObj);
        }
    }

    //点击显示设置界面
    private void OnShowSettingUI(bool bSucc, object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_GotoCombatSetPanel);
    }

    public void PlayFirstOpenTween()
    {
        // Skips the first-open animation when the function row already shows tips or a UI, and for
        // the change-job entry.
        if (null == m_Data) return;

        Tab_FunctionBase temp = DataInstance<Tab_FunctionBase>.Instance.GetDataById(m_Data.FunctionBaseID);
        if (null != temp)
        {
            if (temp.IsShowTips || temp.IsShowUI) return;
        }
        if (m_Data.ID == (int)ACTIVITY_MENU_ID.ACTIVITYBASE_CHANGEJOB) return;

        // The three visuals are moved under the first-open tween while it plays, and the regular
        // tween root is hidden. FirstOpenTweenOver moves them back and shows the root again.
        m_EffectIcon.transform.parent = m_FirstOpenTween.transform;
        m_ActivityIcon.transform.parent = m_FirstOpenTween.transform;
        m_NameLabel.transform.parent = m_FirstOpenTween.transform;

        m_FirstOpenTween.ResetToBeginning();
        m_FirstOpenTween.PlayForward();

        m_Tween.gameObject.SetActive(false);

        m_FirstOpenTween.SetOnFinished(FirstOpenTweenOver);

        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_GNKQ_01",
           transform.gameObject, 0, "WS_UI_GNKQ_01", 3000);
    }

    private void FirstOpenTweenOver()
    {
        // Moves the three visuals back under m_Tween. Assigning transform.parent keeps world
        // positions.
        m_EffectIcon.transform.parent = m_Tween.transform;
        m_ActivityIcon.transform.parent = m_Tween.transform;
        m_NameLabel.transform.parent = m_Tween.transform;

        m_Tween.gameObject.SetActive(true);
    }

    public void OnClose()
    {
        // Closing fades this item from alpha 1 to 0 and slides it 60 units right over 0.1 seconds.
        // For example, x -152 moves to -92.
        m_IsOpen = false;
        bChangeEffectAlpha = true;
        m_TweemAlpha.from = 1;
        m_TweemAlpha.to = 0;
        m_TweemAlpha.duration = 0.1f;
        m_TweemAlpha.PlayForward();

        Vector3 v3 = transform.localPosition;
        Vector3 to = new Vector3(v3.x + 60, v3.y, v3.z);

        m_TweenPosition.from = v3; ;
        m_TweenPosition.to = to; ;
        m_TweenPosition.duration = 0.1f;
        m_TweenPosition.ResetToBeginning();
        m_TweenPosition.PlayForward();
        // Starts the effect fade now. The tween's finish callback runs ChangeEffectAlpha again for
        // the final value.
        ChangeEffectAlpha();
    }

    public void OnOpen()
    {
        m_IsOpen = true;
        bChangeEffectAlpha = true;
        // Slides from 60 units right of the stored slot back to m_InitPos, which reverses
        // OnClose's offset.
        m_TweenPosition.from = m_InitPos + new Vector3(60, 0, 0); ;
        m_TweenPosition.to = m_InitPos;
        m_TweenPosition.duration = 0.1f;
        m_TweenPosition.ResetToBeginning();
        m_TweenPosition.PlayForward();

        // With from and to both 1, the reversed alpha tween restores full opacity after a close.
        m_TweemAlpha.from = 1;
        m_TweemAlpha.to = 1;
        m_TweemAlpha.PlayReverse();

        int index = Index;
        if (index <= 0) index = 0;

        // The open tweens are staggered by slot: index 3 waits 0.01 + 3 * 0.07 = 0.22 seconds. A
        // negative index is clamped to 0.
        float delay = 0.01f + index * 0.07f;

        m_OpenTweenPos.delay = delay;
        m_OpenTweenAlpha.delay = delay;
        m_OpenTweenScale.delay = delay;

        m_OpenTweenPos.ResetToBeginning();
        m_OpenTweenPos.PlayForward();

        m_OpenTweenAlpha.ResetToBeginning();
        m_OpenTweenAlpha.PlayForward();

        m_OpenTweenScale.ResetToBeginning();
        m_OpenTweenScale.PlayForward();

        m_TweemAlpha.ResetToBeginning();
        m_TweenPosition.ResetToBeginning();
        ChangeEffectAlpha();
    }
    #endregion

    #region 逻辑处理函数

    /// <summary>
    /// 重新检查红点
    /// </summary>
    private void CheckAllRedPoint()
    {
        // Update runs ExeCheckAllRedPoint once Time.time passes this value, 0.5 seconds after the
        // event.
        m_fTimeCheck = Time.time + m_fTimeCheckGap; // 防止堆积
    }

    private float m_fTimeCheck = -1f;
    private float m_fTimeCheckGap = 0.5f;

    private void ExeCheckAllRedPoint()
    {
        if (null == m_Data)
            return;

        // The order matters because each step writes the red point and the last write wins. First
        // the item's own id is checked, then drop-menu parents replace it with their children's
        // aggregate, then the pray activity overrides with its own check.
        SetNormalRedPoint(m_Data.ID);
        if (TopRightActivityMenuUILogic.m_DropMenuID.Contains(m_Data.ID))
        {
            SetDropRedPoint(m_Data);
        }

        if (m_Data.ID == (int)ACTIVITY_MENU_ID.ACTIVITYBASE_PRAY)
        {
            bool isActivity = GameManager.gameManager.UpAndRedPointManager.CheckActivityPrayRedPoint();
            SetRedPoint(isActivity);
        }
    }

    #endregion

    private bool FindRedPoint()
    {
        bool _ret = false;

        // Reports true if any mission data value from EMD_FirstEnterJingmo through
        // EMD_FirstWinBigRaceChampion has non-zero last two digits. For example, 1203 counts and
        // 1200 does not.
        for (int i = (int)EMissionDataId.EMD_FirstEnterJingmo; i <= (int)EMissionDataId.EMD_FirstWinBigRaceChampion; ++i)
        {
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)i) % 100 != 0)
            {
                _ret = true;
                break;
            }
        }

        return _ret;
    }

    private bool CheckRedPoing_Activity()
    {
        var tempData = DataInstance<Tab_ActivityType>.Instance.ListData;
        bool isActivity = false;


        // isActivity changes only for Daily, Festival and TimeLimit rows. Because a true result
        // returns immediately, other rows always see it false.
        for (int i = 0; i < tempData.Count; i++)
        {
            Tab_ActivityType type = tempData[i];

            switch (type.Id)
            {
                case (int)EActivityType.Type_Daily:
                    {
                        isActivity = CanShowActRed(type.ActiveIDList, (int)EActivityType.Type_Daily);
                        break;
                    }

                case (int)EActivityType.Type_Festival:
                    {
                        isActivity = CanShowActRed(type.ActiveIDList, (int)EActivityType.Type_Festival);
                        break;
                    }

                case (int)EActivityType.Type_TimeLimit:
                    {
                        isActivity = CanShowActRed(type.ActiveIDList, (int)EActivityType.Type_TimeLimit);
                        break;
                    }
            }

            if (isActivity)
            {
                return true;
            }
        }

        // After the activity types come the eternal treasure reward, the vitality gift check and
        // the exp-ball check, and the first true among them ends the search.
        if (EternalTreasureUILogic.IsCanReward())
        {
            return true;
        }

        if (CheckGiftRed())
        {
            return true;
        }

        if (GameManager.gameManager.PlayerDataPool.FindExpBallData
            .CheckFindExpBall(true))
        {
            return true;
        }
      

        return false;
    }

    private bool CheckGiftRed()
    {
        // EMD_DailyVitatly packs day * 1000 + points. A value of 19876042 gives day 19876 and 42
        // points.
        int curday = GameManager.gameManager.MissionManager.Missions.
        GetMissionDataById(EMissionDataId.EMD_DailyVitatly) / 1000;

        // The stored points count only when the packed day equals CheckRefreshTime's day for the 5
        // o'clock daily reset. Otherwise they belong to an earlier day and no gift red point is
        // shown.
        if (TimeCheckHelp.CheckRefreshTime(curday, ERefreshType.DailyAtFive) == curday)
        {
            float point = GameManager.gameManager.MissionManager.Missions
                .GetMissionDataById(EMissionDataId.EMD_DailyVitatly) % 1000;
            if (point != 0)
            {
                List<Tab_ActivityPoint> vlist = DataInstance<Tab_ActivityPoint>.Instance.ListData;
                for (int i = 0; i < vlist.Count; i++)
                {
                    Tab_ActivityPoint data = vlist[i];
                    // Point rows 1 to 5 each pair a threshold with their own gift mission data. A
                    // reached threshold whose gift data has zero last two digits makes the red
                    // point show.
                    switch (data.ID)
                    {
                        case 1:
                            if (point >= data.RewardPoint)
                            {
                                if (GameManager.gameManager.MissionManager.Missions.
                                    GetMissionDataById(EMissionDataId.EMD_ActivityGift_1) % 100 == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 2:
                            if (point >= data.RewardPoint)
                            {
                                if (GameManager.gameManager.MissionManager.Missions.
                                    GetMissionDataById(EMissionDataId.EMD_ActivityGift_2) % 100 == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 3:
                            if (point >= data.RewardPoint)
                            {
                                if (GameManager.gameManager.MissionManager.Missions.
                                     GetMissionDataById(EMissionDataId.EMD_ActivityGift_3) % 100 == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 4:
                            if (point >= data.RewardPoint)
                            {
                                if (GameManager.gameManager.MissionManager.Missions.
                                     GetMissionDataById(EMissionDataId.EMD_ActivityGift_4) % 100 == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 5:
                            if (point >= data.RewardPoint)
                            {
                                if (GameManager.gameManager.MissionManager.Missions.
                                     GetMissionDataById(EMissionDataId.EMD_ActivityGift_5) % 100 == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                    }
                }
            }
            else
            {
                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// 检查形象解锁与进阶是否激活活动图表红点
    /// 暂时不做删除逻辑，主界面活动图标只做增加红点逻辑
    /// </summary>
    /// <returns></returns>
    private bool CheckActivityBtnAvatarRed()
    {
        return GameManager.gameManager.PlayerDataPool.ActivityAvatarData.CanLevelUp() ||
            GameManager.gameManager.PlayerDataPool.ActivityAvatarData.CanUnLock();
    }

    /// <summary>
    /// The first activity in the list that qualifies makes the red point show. Entries of -1 and
    /// ids with no row are skipped. A row qualifies only with IsRedPoint set, a matching
    /// ActivityType, and every filter below passed.
    /// </summary>
    private bool CanShowActRed(List<int> vIdList, int nType)
    {
        for (int i = 0; i < vIdList.Count; ++i)
        {
            if (vIdList[i] != -1)
            {
                Tab_ActivityBase temp = DataInstance<Tab_ActivityBase>.Instance.GetDataById(vIdList[i]);
                if (null != temp)
                {
                    if (temp.IsRedPoint && temp.ActivityType == nType)
                    {
                        // 开服在界面展示出来了才真正有红点
                        if (!ActivityUtils.CanJoinAfterSomeDayOpen(vIdList[i]))
                            continue;

                        if (!ActivityUtils.CanInsertActivity(temp))
                            continue;

                        // Fixed activities of an opened server count only once SeverOpenedThreeDay
                        // holds. Its day and week outputs are not used here.
                        if (ActivityUtils.SeverOpenedFixedAct(temp) &&
                            !ActivityUtils.SeverOpenedThreeDay(out int day3, out int week3))
                            continue;

                        // The red point stays until the player opens the activity, which adds its
                        // id to CacheActivityIds. It also needs the activity to be showable and
                        // joinable.
                        if (!GameManager.gameManager.PlayerDataPool.CacheActivityIds.Contains(temp.ID) &&
                            ActivityCanShow(temp) && ActivityUtils.CanJoinActivity(temp))
                            return true;
                    }
                }
            }
        }

        return false;
    }

    //活动是否能展示
    public bool ActivityCanShow(Tab_ActivityBase vData)
    {
        bool bRet = false;
        // Only the player-level and realm-level show types are handled. Any other ShowType returns
        // false, so such activities never count toward the red point.
        switch (vData.ShowType)
        {
            case (int)EActivityShowType.Show_PlayerLevel:
                bRet = GameManager.gameManager.PlayerDataPool.AttrData.Level >= vData.ShowLevel;
                break;
            case (int)EActivityShowType.Show_PlayerRealmLevel:
                bRet = GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID >= vData.ShowLevel;
                break;
        }
        return bRet;
    }

}
