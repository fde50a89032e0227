/*
 * Drives the player portrait board: level, name, head icon, HP, combat power, VIP and voucher
 * badges, seal and LingGang bars. Awake binds the widgets by index from the attribute list, wires
 * the buttons, then calls OnEnable and Start. OnEnable refreshes from the shared PlayerDataPool
 * and registers one handler per event, and OnDisable removes each of them with the same event and
 * delegate. Update runs the free VIP countdown from the bFreeVip flag, which Start,
 * ShowVipTimeInfo and SetVipLevel reset from a mission flag. Most handlers reread global state
 * rather than trusting the event payload, so calling them again only redraws.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

/// <summary>
/// Portrait board component; every widget field is filled in InitInspector, so no method here may
/// run before it.
/// </summary>
public class PlayerInfoBoardLogic : ComponentBase
{
    private GameObject    m_BackGroundSprite;
    private UILabel       m_LevelLabel;
    private UILabel       m_labelCombatPower;
    private UILabel       m_NameLabel;
    private UILabel       m_HPPercent;
    private UISprite      m_HeadIcon;
    private UILabel       m_VipLabel;
    private GameObject    m_VipSign;
    private GameObject    m_RedPoint;
    private UISprite      m_HpIcon;
    private GameObject    m_PvpBtn;
    private GameObject    m_CombatEffectRoot;
    private GameObject    m_CombatEffect;
    private GameObject    m_NoOpenVip;
    private GameObject    m_VipTimeInfo;
    private GameObject    m_VipEffectRoot;
    private GameObject    m_VipEffect;
    private GameObject    m_VipRedPoint;
    private UISprite      m_NameSpirte;
    private UISprite      m_DianFengLvl;
    private TweenCombatText m_TweenText;
    private GameObject    m_SealEffect;
    private UISprite      m_HeadPeiShi;
    /// <summary>
    /// Sprite for the job-change portrait badge, set in SetChangJobName by sex.
    /// </summary>
    private UISprite      jobLabel; //升职label
    private GameObject    m_ImpactUI;
    /// <summary>
    /// Fill sprite for the LingGang bar; only one of it and m_DefaultProcess is active at a time.
    /// </summary>
    private UISprite      m_LingGangProcess;
    private GameObject    m_DefaultProcess;
    private GameObject    m_NewVipObj;
    private GameObject    m_NewVipRedPoint;
    private GameObject    m_RealPayVoucherRoot;
    private GameObject      m_RealPayVoucherRedPoint;
    /// <summary>
    /// Binds fields by fixed index into the prefab's GameObject list, so reordering that list
    /// silently rebinds widgets; indices 0, 4 and 25 are not read here.
    /// </summary>
    private void InitInspector()
    {
        AttributeList AttrList = GetAttrList();
        List<GameObject> goList = AttrList.m_lstGameObj;
        m_LevelLabel         = goList[ 1].GetComponent<UILabel>();
        m_labelCombatPower   = goList[ 2].GetComponent<UILabel>();
        m_NameLabel          = goList[ 3].GetComponent<UILabel>();
        m_HPPercent          = goList[ 5].GetComponent<UILabel>();
        m_HeadIcon           = goList[ 6].GetComponent<UISprite>();
        m_VipLabel           = goList[ 7].GetComponent<UILabel>();
        m_RedPoint           = goList[ 8];
        m_HpIcon             = goList[ 9].GetComponent<UISprite>();
        m_PvpBtn             = goList[10];
        
        // The optional PvP and impact children get their logic components only when present.
        if (m_PvpBtn != null)
        {
            CheckAndAddComp<PvpModelUILogic>(m_PvpBtn);
        }
        
        m_CombatEffectRoot   = goList[11];
        m_CombatEffect       = goList[12];
        m_NoOpenVip          = goList[13];
        m_VipTimeInfo        = goList[14];
        m_VipEffectRoot      = goList[15];
        m_VipEffect          = goList[16];
        jobLabel             = goList[17].GetComponent<UISprite>();
        m_DianFengLvl        = goList[18].GetComponent<UISprite>();
        m_TweenText          = goList[19].GetComponent<TweenCombatText>();
        m_SealEffect         = goList[20];
        m_HeadPeiShi         = goList[21].GetComponent<UISprite>();
        m_VipSign            = goList[22];
        m_ImpactUI           = goList[23];
        if (m_ImpactUI != null)
        {
            CheckAndAddComp<ImpactUILogic>(m_ImpactUI);
        }

        m_LingGangProcess    = goList[24].GetComponent<UISprite>();
        m_VipRedPoint        = goList[26];
        m_DefaultProcess     = goList[27];
        m_NewVipObj          = goList[28];
        // The ?. lets m_NewVipRedPoint stay null when the path is absent instead of throwing.
        m_NewVipRedPoint     = m_NewVipObj.transform.Find("Sprite/Panel/RedPoint")?.gameObject;
        m_RealPayVoucherRoot = goList[29];
        m_RealPayVoucherRedPoint = goList[30];
        // The countdown label is looked up under m_VipTimeInfo, so that object must have a
        // "TimeLabel" child.
        m_FreeTimeLabel = m_VipTimeInfo.transform.Find("TimeLabel").GetComponent<UILabel>();

        // Buttons 0 to 4 are wired by position: VIP, combat power, level seal, portrait and
        // real-pay voucher.
        AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(VipBtnOnClick));
        AttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(CombatPowetBtnOnClick));
        m_TweenText.onFinished.Add(new EventDelegate(OnTweenEnd));
        AttrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnLevelSealBtnClick));
        AttrList.m_lstUIButton[3].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClick));
        AttrList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnRealPayVoucherBtnClick));
        
        m_NewVipObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(NewVipBtnOnClick));

        // The new VIP entry is shown only while the EFO_NewVip bit is set in FunctionOpen.
        m_NewVipObj.gameObject.SetActive(BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFO_NewVip));
        
        SetSVIP();
        
        // SetNewVipLevel runs after SetSVIP, so without a bought card its table ID text replaces
        // nothing that SetSVIP wrote, and with a card the VipLvl text from SetSVIP stays.
        SetNewVipLevel(GameManager.gameManager.PlayerDataPool.AttrData.Level);
        SetNewVipLevelRedPoint();
        SetZhenChongRedPoint();
    }

    /// <summary>
    /// Order matters: widgets must be bound before OnEnable registers handlers and Start fills
    /// labels; the update timer is created last.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        OnEnable();
        Start();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Calls OnDisable explicitly so every event handler is removed before the object goes away.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    private void Start()
    {
        // Seeds the countdown flag from the probation mission flag; Update reads it.
        bFreeVip = GameManager.gameManager.MissionManager.Missions.
            GetMissionFlagById((int)EMissionFlagId.EMF_VipProbationFlag);

        m_labelCombatPower.text = GetCombatString((GameManager.gameManager.PlayerDataPool).AttrData.CombatValue);
        m_NameLabel.text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
        UpdateLevelLabel();
        m_labelCombatPower.text = GetCombatString((GameManager.gameManager.PlayerDataPool).AttrData.CombatValue);
        
        SetVipLvl();
        SetVipRedPoint(false);
        SetHeadIcon();
        SetChangJobName();

        // Clones the combat effect prefab under its root and forces the clone active in case the
        // prefab was saved inactive.
        var noOpenVip = NGUITools.AddChild(m_CombatEffectRoot, m_CombatEffect, false);
        if (!noOpenVip.activeSelf)
        {
            noOpenVip.SetActive(true);
        }

        NGUITools.AddChild(m_VipEffectRoot, m_VipEffect, true);
        SetHeadPieShi();
        UpdateLingGangProcess();
    }

    /// <summary>
    /// Last displayed remaining second; -1 means no value has been shown yet, so the first
    /// countdown pass always formats.
    /// </summary>
    private long m_LastSecond = -1;

    public override void Update()
    {
        // While the free VIP flag is set, the time panel is shown and the label is rebuilt only
        // when the remaining second changes.
        if (bFreeVip)
        {
            if (!m_VipTimeInfo.activeSelf)
            {
                m_VipTimeInfo.SetActive(true);
                SetVipLvl();
            }

            // VipTime is compared in seconds against server time divided by 1000, so CurServerTime
            // is in milliseconds; e.g. 125 seconds left gives minutes 2, seconds 5 and the text
            // "02:05".
            var vipTime = (GameManager.gameManager.PlayerDataPool).VipTime - (ServerTimeHelper.CurServerTime / 1000);

            if (m_LastSecond != vipTime)
            {
                m_LastSecond       = vipTime;
                var minutes        = vipTime / 60;
                var seconds        = vipTime % 60;
                var stringBuilder = MyStrBuilder.Get();
                // Pads only below ten, so 6000 seconds prints as "100:00".
                if (minutes < 10)
                {
                    stringBuilder.Append("0");
                }

                stringBuilder.Append(minutes);
                stringBuilder.Append(":");
                if (seconds < 10)
                {
                    stringBuilder.Append("0");
                }

                stringBuilder.Append(seconds);
                var text = stringBuilder.ToString();
                MyStrBuilder.Recycle(stringBuilder);
                m_FreeTimeLabel.text = text;
            }

            // Records that a countdown ran so the else branch redraws the VIP level.
            bSetFreeVip = true;

            // Once the remaining time drops below zero the flag clears and the next call hides the
            // time panel.
            if (vipTime < 0)
            {
                bFreeVip = false;
            }
        }
        else
        {
            if (bSetFreeVip)
            {
                SetVipLvl();
            }

            if (m_VipTimeInfo.activeSelf)
            {
                m_VipTimeInfo.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Refreshes from the data pool only when it exists, but registers handlers either way.
    /// </summary>
    public override void OnEnable()
    {
        if (GameManager.gameManager.PlayerDataPool != null)
        {
            UpdateLevelLabel();

            UpdateBoold();

            UpdateCombatPower(GameManager.gameManager.PlayerDataPool.AttrData.CombatValue);
        }


        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainPlayerHp, UpdateBoold);
        CEventManager.Instance.RegisterEvent<long, long>(EEventType.Event_CombatPower, SetCombatPower);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainPlayerLevel, UpdateLevelLabel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateVipPanel, SetVipLevel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_VipDayGiftRedPoint, SetVipRedPoint);

        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseTopPKModelBtn, CancelPKModel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowTopPKModelBtn, ShowPKModel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowVipTimeInfo,ShowVipTimeInfo);
        
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainPlayerChangeJobName, SetChangJobName);
        // A rename (GC_ChangeName_Ret) shows the new name on the portrait.
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnChangeName, UpdateName);
        //裴什头像改变
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnPeiShiHeadChange, SetHeadPieShi);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetSealEffect, SetSealEffect);

        CEventManager.Instance.RegisterEvent(EEventType.Event_LingGangValueChange, UpdateLingGangProcess);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeExpBar, ChangeExpBar);
        
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdatePlayerLevel, SetNewVipLevel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_NewVIPRedPointUpdate, SetNewVipLevelRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateVipUIPanel, SetSVIP);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainThreeRedPoint, SetZhenChongRedPoint);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainPlayerHp, UpdateBoold);
        CEventManager.Instance.UnRegisterEvent<long, long>(EEventType.Event_CombatPower, SetCombatPower);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainPlayerLevel, UpdateLevelLabel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateVipPanel, SetVipLevel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_VipDayGiftRedPoint, SetVipRedPoint);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowTopPKModelBtn, ShowPKModel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseTopPKModelBtn, CancelPKModel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowVipTimeInfo, ShowVipTimeInfo);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainPlayerChangeJobName, SetChangJobName);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnChangeName, UpdateName);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnPeiShiHeadChange, SetHeadPieShi);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetSealEffect, SetSealEffect);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_LingGangValueChange, UpdateLingGangProcess);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeExpBar, ChangeExpBar);

        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdatePlayerLevel, SetNewVipLevel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_NewVIPRedPointUpdate, SetNewVipLevelRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateVipUIPanel, SetSVIP);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainThreeRedPoint, SetZhenChongRedPoint);
    }
    
    //修改等级显示
    public void ChangeExpBar()
    {
        int preFix = 350;
        var dataPool = GameManager.gameManager.PlayerDataPool;
        // Both conditions are needed; a positive YuanShen level alone still shows the role level.
        if (dataPool.YuanShenData.YuanShenLevel > 0 && PlayerPreferenceData.IsShowYuanShenExp)
        {
            m_LevelLabel.text = dataPool.YuanShenData.YuanShenLevel.ToString();
            m_DianFengLvl.spriteName = "DianFengLvl_03";
        }
        else
        {
            if (dataPool.AttrData.Level > preFix)
            {
                m_LevelLabel.text = (dataPool.AttrData.Level - preFix).ToString() ;
                m_DianFengLvl.spriteName = "DianFengLvl_00";
            }
            else
            {
                m_LevelLabel.text = dataPool.AttrData.Level.ToString() ;
                m_DianFengLvl.spriteName = "DianFengLvl_01";
            }
        }
    }

    /// <summary>
    /// Rereads the probation flag so Update starts or stops the countdown on the next pass.
    /// </summary>
    private void ShowVipTimeInfo()
    {
        bFreeVip = GameManager.gameManager.MissionManager.Missions.
            GetMissionFlagById((int)EMissionFlagId.EMF_VipProbationFlag);
        SetVipRedPoint(false);
    }

    /// <summary>
    /// The argument is replaced at once, so the red point follows only whether OtherRedPointList
    /// has entries.
    /// </summary>
    private void ShowTotalRedPoint(bool isShow)
    {
        isShow = GameManager.gameManager.UpAndRedPointManager.OtherRedPointList.Count > 0;
        if (isShow)
        {
            if (!m_RedPoint.activeSelf)
            {
                m_RedPoint.SetActive(true);
            }
        }
        else
        {
            if (m_RedPoint.activeSelf)
            {
                m_RedPoint.SetActive(false);
            }
        }
    }
    
    private void SetVipLvl()
    {
    }

    /// <summary>
    /// Besides the probation flag, shows the VIP-expired notice once: when the current VIP level is
    /// 0, VipTime and the old level are nonzero and the EMF_VIPExpires flag is set.
    /// </summary>
    private void SetVipLevel()
    {
        SetVipLvl();
        bFreeVip = GameManager.gameManager.MissionManager.Missions.
            GetMissionFlagById((int)EMissionFlagId.EMF_VipProbationFlag);
        var pool = GameManager.gameManager.PlayerDataPool;
        if (pool.VipLvl == 0 &&
            pool.VipTime != 0 &&
            pool.OldVipLvl != 0 &&
            GameManager.gameManager.MissionManager.Missions.
                GetMissionFlagById((int)EMissionFlagId.EMF_VIPExpires))
        {
            // The notice opens through the AutoEquip special-id callback rather than directly.
            GameManager.gameManager.PlayerDataPool.AutoEquip.AddSpecialId(103100102, () =>
            {
                UIManager.ShowUI((int)EUIID.UI_VipExpires);
            });
            // Clearing the flag stops the notice from being queued again on later VIP panel
            // events.
            GameManager.gameManager.MissionManager.Missions.SetMissionFlagById((int)EMissionFlagId.EMF_VIPExpires, false);
        }
    }

    /// <summary>
    /// With a bought VIP card the badge label shows VipLvl; otherwise SetNewVipLevel writes a table
    /// ID there.
    /// </summary>
    private void SetSVIP()
    {
        SetNewVIPSpr();
        if (GameManager.gameManager.UpAndRedPointManager.HasBuyVipCard())
        {
            m_NewVipObj.transform.Find("Sprite/Label").GetComponent<UILabel>().text
                = GameManager.gameManager.PlayerDataPool.VipLvl.ToString();
        }
    }

    /// <summary>
    /// The voucher red point mirrors LogInZhenChongQuanRedPoint from the data pool.
    /// </summary>
    private void SetZhenChongRedPoint()
    {
        m_RealPayVoucherRedPoint.gameObject.SetActive(GameManager.gameManager.PlayerDataPool.LogInZhenChongQuanRedPoint);
    }

    /// <summary>
    /// Decides the new VIP red point; it does nothing while the feature bit is off, leaving the
    /// point as it was.
    /// </summary>
    private void SetNewVipLevelRedPoint()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,(int)EFunctionOpen.EFO_NewVip))
        {
            return;
        }
        int vipCurTime = Garrevex.TimeCheckHelp.CheckRefreshTime(0, ERefreshType.Daily);
        int value = GameManager.gameManager.MissionManager.Missions.
            GetMissionDataById((int) EMissionDataId.EMD_VipDailyGift);
        // The mission value packs two parts: value / 100 and value % 100, e.g. 12345 gives 123 and
        // 45; only the first is compared with the daily refresh value.
        int curValue = value / 100;
        int oldValue = value % 100;
        bool getDaily = curValue < vipCurTime && GameManager.gameManager.UpAndRedPointManager.HasBuyVipCard();
        // The non-short-circuit | calls CanGetDaily even when getDaily is already true; either one
        // shows the point.
        m_NewVipRedPoint.gameObject.SetActive(GameManager.gameManager.UpAndRedPointManager.CanGetDaily()|getDaily);
    }

    /// <summary>
    /// Mirrors the VIP probation mission flag; true makes Update run the countdown.
    /// </summary>
    bool bFreeVip = false;
    bool bSetFreeVip = false;
    private UILabel m_FreeTimeLabel;
    /// <summary>
    /// Same packed-value test as SetNewVipLevelRedPoint but on EMD_VipDailyGiftNew and without the
    /// card check.
    /// </summary>
    private bool NewVIPRedPoint()
    {
        int vipCurTime = Garrevex.TimeCheckHelp.CheckRefreshTime(0, ERefreshType.Daily);
        int value = GameManager.gameManager.MissionManager.Missions.
            GetMissionDataById((int)EMissionDataId.EMD_VipDailyGiftNew);
        int curValue = value / 100;
        int oldValue = value % 100;
        return curValue < vipCurTime;
    }
    
    private void NewVipBtnOnClick()
    {
        // The click is logged before the feature check, so it counts even when nothing opens.
        DotUtil.Inst.Dot((int)FunctionDotID.VipBuy);
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,(int)EFunctionOpen.EFO_NewVip))
        {
            return;
        }
        // When the daily reward can be claimed, the panel opens on the BaGua tab; otherwise the
        // card check below picks the tab.
        if (GameManager.gameManager.UpAndRedPointManager.CanGetDaily())
        {
            // The tab event fires in the ShowUI callback, after the diamond panel has been shown.
            UIManager.ShowUI((int)(EUIID.UI_NewDiamond), (bSucc, param) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, (int)NewDiamondTabType.BaGua);
            });
        }
        else if (GameManager.gameManager.UpAndRedPointManager.HasBuyVipCard())
        {
            UIManager.ShowUI((int)(EUIID.UI_NewDiamond), (bSucc, param) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, (int)NewDiamondTabType.VIP);
            });
        }
        else
        {
            UIManager.ShowUI((int)(EUIID.UI_NewDiamond), (bSucc, param) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, (int)NewDiamondTabType.BaGua);
            });
        }
        
    }

    /// <summary>
    /// Picks the badge sprite from card ownership; only the card sprite is resized to
    /// pixel-perfect.
    /// </summary>
    private void SetNewVIPSpr()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,(int)EFunctionOpen.EFO_NewVip))
        {
            return;
        }
        var sprite = m_NewVipObj.transform.Find("Sprite").GetComponent<UISprite>();
        if (GameManager.gameManager.UpAndRedPointManager.HasBuyVipCard())
        {
            sprite.spriteName = "hud_vip_1";
            sprite.MakePixelPerfect();
        }
        else
        {
            sprite.spriteName = "VIPBg1";
        }
    }

    /// <summary>
    /// Also fired by Event_UpdatePlayerLevel with the new role level. It hides the badge while the
    /// feature is off.
    /// </summary>
    private void SetNewVipLevel(int roleLevel)
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFO_NewVip))
        {
            m_NewVipObj.gameObject.SetActive(false);
            return;
        }
        m_NewVipObj.gameObject.SetActive(true);
        var vipLevelPowerList = Garrevex.DataInstance<Tab_VIPLevelPower>.Instance.ListData;
        Tab_VIPLevelPower curVip = null;
        // Scans from the end and keeps the first entry whose Exp is at most roleLevel, i.e. the
        // last such entry in list order; with Exp 0, 30, 60 and level 45 it takes the 30 entry.
        for (var i = vipLevelPowerList.Count - 1; i >= 0; i--)
        {
            if (vipLevelPowerList[i].Exp <= roleLevel)
            {
                curVip = vipLevelPowerList[i];
                break;
            }
        }

        // The table ID is shown only without a bought card; with a card SetSVIP shows VipLvl
        // instead.
        if (!GameManager.gameManager.UpAndRedPointManager.HasBuyVipCard())
        {
            SetNewVipLevelRedPoint();
            m_NewVipObj.transform.Find("Sprite/Label").GetComponent<UILabel>().text = curVip.ID.ToString();
        }
        
    }
    
    /// <summary>
    /// Hides the VIP red point whatever forceChange is.
    /// </summary>
    private void SetVipRedPoint(bool forceChange)
    {
        m_VipRedPoint.SetActive(false);
    }

    /// <summary>
    /// nOld is the previous combat power and nAdd the change; with no change the label is set
    /// directly.
    /// </summary>
    private void SetCombatPower(long nOld, long nAdd)
    {
        if (nAdd == 0)
        {
            m_labelCombatPower.text = GetCombatString(nOld);
        }
        else
        {
            //Tween数字滚动
            m_TweenText.ResetToBeginning();
            // The tween counts from 0 to the new total, e.g. nOld 1000 and nAdd 50 give 1050,
            // after the pool's delay plus 0.6 seconds, while the label keeps showing the old
            // value.
            m_TweenText.from = 0;
            m_TweenText.to = nOld + nAdd;
            m_TweenText.delay = GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime + 0.6f;
            m_TweenText.PlayForward();
            m_labelCombatPower.text = GetCombatString(nOld);
        }
    }


    /// <summary>
    /// Tween finish handler: writes the pool's current CombatValue, which may differ from the tween
    /// target if power changed meanwhile.
    /// </summary>
    public void OnTweenEnd()
    {
        m_labelCombatPower.text = GetCombatString((GameManager.gameManager.PlayerDataPool).AttrData.CombatValue);
    }

    private void UpdateCombatPower(long nCombat)
    {
        m_labelCombatPower.text = GetCombatString(nCombat);
    }

    /// <summary>
    /// Above 100000000 it divides by 100000 as a long, then by 1000.0f: 123456789 gives 1234, then
    /// "1.234亿". From 100000 it truncates to hundreds, then divides by 100: 123456 gives "12.34万".
    /// Smaller values print as plain digits. N3 and N2 use the current culture's separators.
    /// </summary>
    public string GetCombatString(long combatNum)
    {
        string str = null;

        if (combatNum >= 100000000)
        {
            str = string.Format("{0:N3}亿", combatNum / 100000 / 1000.0f);
        }
        else if (combatNum >= 100000)
        {
            str = string.Format("{0:N2}万", ((int)(combatNum / 100)) / 100.0f);
        }
        else
        {
            str = string.Format("{0}", combatNum);
        }

        return str;
    }

    /// <summary>
    /// Writes the "cur/max" HP text always, but touches the fill only when MaxHP is nonzero, so a
    /// zero maximum leaves the old fill.
    /// </summary>
    private void UpdateBoold()
    {
        long CurHp = (GameManager.gameManager.PlayerDataPool).AttrData.CurHp;
        long MaxHP = (GameManager.gameManager.PlayerDataPool).AttrData.MaxHP;
        m_HPPercent.text = Utils.GetHpString(CurHp, true) + "/" + Utils.GetHpString(MaxHP, true);

        if (MaxHP != 0)
        {
            float nPercent = (float)CurHp / (float)MaxHP;

            // A tiny positive ratio is raised to 0.01 so any living HP stays visible, e.g. 5/1000
            // gives 0.01.
            if (nPercent > 0 && nPercent < 0.01)
                nPercent = 0.01f;

            if (nPercent > 0)
            {
                m_HpIcon.fillAmount = nPercent;
            }
            else
            {
                m_HpIcon.fillAmount = 0;
            }
        }
    }

    /// <summary>
    /// The portrait click is refused with tip 99115 in scene class 600 or the DouJiang stairs
    /// scene, and with 99244 in ShenYu; otherwise it caches parameter 0 for the role panel and
    /// opens it.
    /// </summary>
    public void OnClick()
    {
        if ((GameManager.gameManager.PlayerDataPool).CurSceneClassId == 600 ||
            (GameManager.gameManager.PlayerDataPool).CurSceneClassId == (int)ESceneID.DouJiangStairsScene)
        {
            MessageTipManager.ShowTips(99115);
            return;
        }
        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(99244);
            return;
        }
        UIManager.AddCacheUIInfoToUI((int) EUIID.UI_RoleCheck, 0);
        UIManager.ShowUI((int) EUIID.UI_RoleCheck);
        DotUtil.Inst.Dot((int)FunctionDotID.PlayerPortrait);
    }

    /// <summary>
    /// Rule: the YuanShen level wins when it is above 0 and the preference is on; otherwise a role
    /// level above 350 shows the excess with DianFengLvl_00, and 350 or less shows as is with
    /// DianFengLvl_01.
    /// </summary>
    private void UpdateLevelLabel()
    {
        var dataPool = GameManager.gameManager.PlayerDataPool;
        if (dataPool.YuanShenData.YuanShenLevel > 0 && PlayerPreferenceData.IsShowYuanShenExp)
        {
            m_LevelLabel.text = dataPool.YuanShenData.YuanShenLevel.ToString();
            m_DianFengLvl.spriteName = "DianFengLvl_03";
        }
        else
        {
            if (dataPool.AttrData.Level > 350)
            {
                m_LevelLabel.text = (dataPool.AttrData.Level - 350).ToString() ;
                m_DianFengLvl.spriteName = "DianFengLvl_00";
            }
            else
            {
                m_LevelLabel.text = dataPool.AttrData.Level.ToString() ;
                m_DianFengLvl.spriteName = "DianFengLvl_01";
            }
        }
    }

    /// <summary>
    /// Looks up the occupation by MenPai; rows with RoleBaseId -1 keep the current icon. Sex 2
    /// picks FemaleModel, any other value DefaultModel, and the head sprite comes from that model
    /// row.
    /// </summary>
    private void SetHeadIcon()
    {
        var data = DataInstance<Tab_OccupationBase>.Instance.GetDataById(Singleton<ObjManager>.Instance.MainPlayer.MenPai);
        if (data != null && data.RoleBaseId != -1)
        {
            var modelId = Singleton<ObjManager>.Instance.MainPlayer.Sex == 2 ? data.FemaleModel : data.DefaultModel;
            var tabModel = DataInstance<Tab_CharModel>.Instance.GetDataById(modelId);
            m_HeadIcon.spriteName = tabModel.HeadPic;
        }
    }

    private void UpdateName()
    {
        m_NameLabel.text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
    }

    private void SetChangJobName()
    {
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            // The job row ID is the job-change level plus MenPai.
            int jobId = mainPlayer.BaseAttr.ChangeJobLevel + mainPlayer.MenPai;
            Tab_ChangeJobBase tab_Change = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(jobId);
            if (tab_Change != null)
            {
                Tab_ChangeJobBase tlb = tab_Change;
                if (jobLabel != null)
                {
                    // Sex comes from the data pool here; a value other than 1 or 2 leaves the
                    // sprite unchanged, though it is still made pixel-perfect.
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1)
                    {
                        UIManager.SetSprite(jobLabel, tlb.HeadPic);
                    }
                    else if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 2)
                    {
                        UIManager.SetSprite(jobLabel, tlb.HeadPicFemale);
                    }

                    jobLabel.MakePixelPerfect();
                }
            }
        }
    }


    /// <summary>
    /// Hides the PvP mode button; the activeSelf checks avoid redundant SetActive calls.
    /// </summary>
    private void CancelPKModel()
    {
        if (m_PvpBtn.activeSelf)
        {
            m_PvpBtn.SetActive(false);
        }
    }

    private void ShowPKModel()
    {
        if (!m_PvpBtn.activeSelf)
        {
            m_PvpBtn.SetActive(true);
        }
    }

    /// <summary>
    /// Opens the notice panel when the red point list is empty or holds only 100; otherwise, from
    /// level 50, it moves one 100 to the end of the list, e.g. [3, 100, 7] becomes [3, 7, 100], and
    /// opens UI_NoneTip.
    /// </summary>
    public void CombatPowetBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        GameManager.gameManager.UpAndRedPointManager.SelectType = UpAndRedPointManager.ESelectType.RedPoint;
        var redPointList = GameManager.gameManager.UpAndRedPointManager.UpAndRedPointList;
        if (redPointList.Count == 0 || (redPointList.Count == 1 && redPointList[0] == 100))
        {
            UIManager.ShowUI((int) EUIID.UI_Noty, (bSynv, vParam) =>
                {
                    // Inside the notice callback it caches the main UI and fires
                    // Event_SwitchPanel.
                    UIManager.AddCacheUIInfo((int) EUIID.UI_Main);
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                }
            );
            return;
        }

        if ((GameManager.gameManager.PlayerDataPool).AttrData.Level >= 50)
        {
            if (redPointList.Contains(100))
            {
                redPointList.Remove(100);
            }

            if (!redPointList.Contains(100))
            {
                redPointList.Add(100);
            }
        }

        UIManager.ShowUI((int) EUIID.UI_NoneTip);
    }

    /// <summary>
    /// Both effect roots stay active while IsCopySceneUI is set, whatever bIsShow is.
    /// </summary>
    private void ControlEffect(bool bIsShow)
    {
        m_CombatEffectRoot.SetActive(bIsShow || GameManager.gameManager.PlayerDataPool.IsCopySceneUI);
        m_VipEffectRoot.SetActive(bIsShow || GameManager.gameManager.PlayerDataPool.IsCopySceneUI);
    }

    /// <summary>
    /// The click is logged first; outside scene 600 and ShenYu the VIP panel opens only away from
    /// the other world and the DouJiang stairs scene, and otherwise nothing happens.
    /// </summary>
    public void VipBtnOnClick()
    {
        DotUtil.Inst.Dot((int)FunctionDotID.Vip);
        if ((GameManager.gameManager.PlayerDataPool).CurSceneClassId == 600)
        {
            MessageTipManager.ShowTips(99115);
        }
        else if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(99244);
        }
        else
        {
            if (!Utils.IsInOtherWorld()&&
                 GameManager.gameManager.RunningScene!=(int)ESceneID.DouJiangStairsScene)
            {
                UIManager.ShowUI((int)EUIID.UI_Vip);
                GameManager.gameManager.SoundManager.PlaySoundEffect(22017);
            }
        }
    }

    private void SetAnalyzeBtnState(bool bSet)
    {

    }

    public void OnLevelSealBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.ShowUI((int)EUIID.UI_LevelSeal);
    }
    
    public void OnRealPayVoucherBtnClick()
    {
        DotUtil.Inst.Dot((int)FunctionDotID.RealPayVoucherOnClick);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.ShowUI((int)EUIID.UI_RealPayVoucher);
    }

    public void SetHeadPieShi()
    {
        if (m_HeadPeiShi != null)
        {
            // The head ornament sprite is set from the pool's current ornament ID whenever the
            // widget exists.
            PeiShiDatacs.SetPeiShi_Head(m_HeadPeiShi, GameManager.gameManager.PlayerDataPool.PeiShiData.CurHeadPeiShiID);
        }
    }

    public void SetSealEffect()
    {
        // The seal effect mirrors the pool's Seal flag on each Event_SetSealEffect.
        m_SealEffect.SetActive(GameManager.gameManager.PlayerDataPool.Seal);
    }

    /// <summary>
    /// Shorthand for the pool's attribute data, read anew on each access.
    /// </summary>
    RoleAttrData AttrData
    {
        get { return GameManager.gameManager.PlayerDataPool.AttrData; }
    }

    /// <summary>
    /// With a MaxLingGangValue of 0 or less the default bar shows and nothing else is touched,
    /// which also avoids dividing by zero.
    /// </summary>
    private void UpdateLingGangProcess()
    {
        m_LingGangProcess.gameObject.SetActive(AttrData.MaxLingGangValue > 0);
        // activeSelf reflects the SetActive call just above, so the two bars always swap.
        m_DefaultProcess.SetActive(!m_LingGangProcess.gameObject.activeSelf);
        if (AttrData.MaxLingGangValue <= 0)
        {
            return;
        }

        // The fill is value over maximum, e.g. 30 of 120 gives 0.25.
        float progress = (float)GameManager.gameManager.PlayerDataPool.LingGangData.LingGangValue /
                         AttrData.MaxLingGangValue;
        m_LingGangProcess.fillAmount = progress;
        // The first sprite is used while the main player's LingGang is on cooldown or the bar is
        // empty, the second otherwise.
        var showBlue = Singleton<ObjManager>.Instance.MainPlayer.IsLingGangValueCD || progress <= 0;
        m_LingGangProcess.spriteName = showBlue ? "2_hud1_headPic15" : "2_hud1_headPic16";
    }
}
