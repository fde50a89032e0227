/*
 * Runs the combat-pet copy-scene entry window. It works out the chapter (stage type) and stage the
 * player has reached and lists that chapter's stages in a scroll grid. It offers buttons to enter,
 * mop up, buy attempts, switch chapter and claim star and pass rewards. Awake binds the UI, then
 * SetStageParam computes and stores the reached position before Init builds rows. m_StageType
 * selects the table rows, star counts and reward flags every refresh reads. m_CombatPetBaseId
 * selects the copy-scene limit row used by the enter, mop-up, buy and attempt-count code.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Games.FakeObject;
using Games.GlobeDefine;
using Garrevex;

public class CombatPetCopySceneEnter : ComponentBase
{
    /// <summary>
    /// Activity row loaded in Awake from m_ActivityId; supplies Rounds (base attempts per period),
    /// MopUpID and JoinCountId to the button handlers and the attempt label.
    /// </summary>
    private Tab_ActivityBase m_Data = null;
    /// <summary>
    /// Stage whose copy-scene limit row the enter, mop-up, buy and attempt-count code resolves; -1
    /// until Init(true) or the unit-item event sets it, and those handlers return early when no
    /// base row exists for it.
    /// </summary>
    private int m_CombatPetBaseId = -1;
    /// <summary>
    /// Chapter currently shown: used directly as the Tab_CombatPetReward id and, minus one, as the
    /// index into per-chapter player lists; -1 until SetStageType clamps it into the
    /// junior..advanced range.
    /// </summary>
    private int m_StageType = -1;
    /// <summary>
    /// Reached stage computed by SetStageParam, passed to every row's Init.
    /// </summary>
    private int m_StageIndex;
    private int m_ActivityId = (int)ECombatPetActivityType.COMBATPETACTIVITY_COPYSCENE;
    /// <summary>
    /// Computed once in InitInspector and passed to every tip item control's ChangeItem.
    /// </summary>
    private int m_BitNum = -1;

    #region UI INSPECTOR VALUE
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private Transform m_GridTr;
    private GameObject m_UnitPrefab;

    private UILabel m_StageNameLbl;

    private UILabel m_DesLbl;
    private UILabel m_Gift_1;
    private UILabel m_Gift_2;
    private UILabel m_Gift_3;
    private GameObject m_GiftEffect_0;
    private GameObject m_GiftEffect_1;
    private GameObject m_GiftEffect_2;
    private GameObject m_GiftEffect_3;
    private UILabel m_GiftTipName;

    private UILabel m_DropLabel_1;
    private UILabel m_DropLabel_2;
    private UILabel m_DropLabel_3;

    private UISprite m_Bg;
    private GameObject m_DropPanel;
    private UISprite m_Arrow;
    private UITexture m_FakeObjTexture;
    private FakeObject m_FakeObj;

    private UIItemCtrl m_TipUIItemCtrl_1;
    private UIItemCtrl m_TipUIItemCtrl_2;
    private GameObject m_TipPanel;

    private UILabel m_JoinCount;


    private UISprite m_Foreground;
    /// <summary>
    /// m_StarGiftSprs, m_StarGiftEffects and m_TweenEffects are parallel lists indexed by chest
    /// slot 0..2, the same index used into StarLimitList, BonusIndexList and the claimed flags.
    /// </summary>
    private List<UISprite> m_StarGiftSprs;
    private List<GameObject> m_StarGiftEffects;
    private List<TweenRotation> m_TweenEffects;
    private UISprite m_PassRewardSpr;
    private GameObject m_PassRewardEffect;
    private TweenRotation m_PassRewardTween;

    /// <summary>
    /// The chapter effect and its two alpha tweens replay whenever Init runs after a chapter
    /// switch.
    /// </summary>
    private GameObject m_ChapterEffect;
    private TweenAlpha m_ChapterTween;
    private UISprite m_ChapterEffectBg;
    private TweenAlpha m_ChapterTwwen2;
    #endregion

    /// <summary>
    /// Binds every field by fixed index into the AttributeList, so the indices must follow the
    /// prefab's list order; note that m_lstGameObj[8] is gift effect 0 while [5] to [7] are effects
    /// 1 to 3. It must run before Start, which reads the grid, labels and sprites set here.
    /// </summary>
    void InitInspector()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.EItem_CombatPetCopyScene);

        AttributeList attr = GetAttrList();

        m_ScrollView = attr.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
        m_GridTr = m_Grid.transform;
        m_UnitPrefab = attr.m_lstGameObj[2];

        m_StageNameLbl = attr.m_lstLabel[0];

        m_DesLbl = attr.m_lstLabel[1];
        m_Gift_1 = attr.m_lstLabel[2];
        m_Gift_2 = attr.m_lstLabel[3];
        m_Gift_3 = attr.m_lstLabel[4];
        m_DropLabel_1 = attr.m_lstLabel[5];
        // The three chapter labels take their text from reward rows 1, 2 and 3; SetStageType later
        // copies one of these texts into the stage name label according to the chapter.
        Tab_CombatPetReward tab1 = DataInstance<Tab_CombatPetReward>.Instance.GetDataById(1);
        m_DropLabel_1.text = StrDictionary.GetClientDictionaryString(tab1.DicId);
        m_DropLabel_2 = attr.m_lstLabel[6];
        tab1 = DataInstance<Tab_CombatPetReward>.Instance.GetDataById(2);
        m_DropLabel_2.text = StrDictionary.GetClientDictionaryString(tab1.DicId);
        m_DropLabel_3 = attr.m_lstLabel[7];
        m_GiftTipName = attr.m_lstLabel[8];
        m_JoinCount = attr.m_lstLabel[9];
        tab1 = DataInstance<Tab_CombatPetReward>.Instance.GetDataById(3);
        m_DropLabel_3.text = StrDictionary.GetClientDictionaryString(tab1.DicId);

        m_Bg = attr.m_lstSprite[0];

        // Common title bar whose close callback routes to CloseBtnOnClick.
        UICommonTitle tmpUICommonTitle = CheckAndAddComp<UICommonTitle>(attr.m_lstGameObj[3], true);
        tmpUICommonTitle.Init((int)EUIDefine.CombatPetCopySceneEnter, true, false,
            MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        tmpUICommonTitle.closeCallBack = CloseBtnOnClick;

        m_DropPanel = attr.m_lstGameObj[4];

        m_GiftEffect_0 = attr.m_lstGameObj[8];
        m_GiftEffect_1 = attr.m_lstGameObj[5];
        m_GiftEffect_2 = attr.m_lstGameObj[6];
        m_GiftEffect_3 = attr.m_lstGameObj[7];
        m_TipUIItemCtrl_1 = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[9], true);
        m_TipUIItemCtrl_2 = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[10], true);
        m_TipPanel = attr.m_lstGameObj[11];

        m_StarGiftEffects = new List<GameObject>();
        m_StarGiftEffects.Add(attr.m_lstGameObj[12]);
        m_StarGiftEffects.Add(attr.m_lstGameObj[13]);
        m_StarGiftEffects.Add(attr.m_lstGameObj[14]);
        m_PassRewardEffect = attr.m_lstGameObj[15];

        m_TweenEffects = new List<TweenRotation>();
        m_TweenEffects.Add(attr.m_lstGameObj[16].GetComponent<TweenRotation>());
        m_TweenEffects.Add(attr.m_lstGameObj[17].GetComponent<TweenRotation>());
        m_TweenEffects.Add(attr.m_lstGameObj[18].GetComponent<TweenRotation>());
        m_PassRewardTween = attr.m_lstGameObj[19].GetComponent<TweenRotation>();

        m_ChapterEffect = attr.m_lstGameObj[20];
        // This tween sits on the same sprite as m_Bg, so the background itself fades in while
        // m_ChapterTwwen2 animates the effect background.
        m_ChapterTween = attr.m_lstSprite[0].GetComponent<TweenAlpha>();
        m_ChapterEffectBg = attr.m_lstSprite[7];
        m_ChapterTwwen2 = m_ChapterEffectBg.GetComponent<TweenAlpha>();

        m_Arrow = attr.m_lstSprite[1];
        m_Foreground = attr.m_lstSprite[2];
        m_StarGiftSprs = new List<UISprite>();
        m_StarGiftSprs.Add(attr.m_lstSprite[3]);
        m_StarGiftSprs.Add(attr.m_lstSprite[4]);
        m_StarGiftSprs.Add(attr.m_lstSprite[5]);
        m_PassRewardSpr = attr.m_lstSprite[6];

        m_FakeObjTexture = attr.m_lstTexture[0];
        // Displays the render target of the camera on the active scene's fake-object root.
        m_FakeObjTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;


        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(BuyAddCountBtnOnClick));
        attr.m_lstUIButton[1].onClick.Add(new EventDelegate(MopUpBtnOnClick));
        attr.m_lstUIButton[2].onClick.Add(new EventDelegate(EnterSceneBtnOnClick));
        attr.m_lstUIButton[4].onClick.Add(new EventDelegate(DropBtnOnClick));
        // Drop-item and star-gift buttons pass their own GameObject; the handlers parse its name
        // as an integer, so those objects must be named with a chapter number (drop items) or a
        // slot index 0..2 (star gifts).
        attr.m_lstUIButton[5].onClick.Add(new EventDelegate(DropItemOnClick, attr.m_lstUIButton[5].gameObject));
        attr.m_lstUIButton[6].onClick.Add(new EventDelegate(DropItemOnClick, attr.m_lstUIButton[6].gameObject));
        attr.m_lstUIButton[7].onClick.Add(new EventDelegate(DropItemOnClick, attr.m_lstUIButton[7].gameObject));
        attr.m_lstUIButton[3].onClick.Add(new EventDelegate(PassRewardBtnOnClick));
        attr.m_lstUIButton[8].onClick.Add(new EventDelegate(StarGiftBtnOnClick, attr.m_lstUIButton[8].gameObject));
        attr.m_lstUIButton[9].onClick.Add(new EventDelegate(StarGiftBtnOnClick, attr.m_lstUIButton[9].gameObject));
        attr.m_lstUIButton[10].onClick.Add(new EventDelegate(StarGiftBtnOnClick, attr.m_lstUIButton[10].gameObject));
        attr.m_lstUIButton[11].onClick.Add(new EventDelegate(CloseGiftTip));
        attr.m_lstUIButton[12].onClick.Add(new EventDelegate(CloseGiftTip2));
    }

    /// <summary>
    /// Loads the activity row first because handlers and UpdateJoinLabel read m_Data, then binds
    /// the UI, then calls Start and OnEnable directly so stage setup and event registration happen
    /// right here.
    /// </summary>
    public override void Awake()
    {
        m_Data = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_ActivityId);

        InitInspector();
        Start();
        OnEnable();
    }

    public override void OnEnable()
    {
        // Each registration must be matched in OnDisable. The buy-count event fired by the
        // handlers below is also received here by UpdateJoinLabel, so opening the buy window
        // refreshes this window's attempt label too.
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_CombatPetCopySceneUnitItem, SetCopySceneLimitId);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CombatPetCSUpdate, UpdateInfo);
        CEventManager.Instance.RegisterEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, UpdateJoinLabel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateJoinLabel2);
    }

    /// <summary>
    /// Removes exactly the four listeners added in OnEnable.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_CombatPetCopySceneUnitItem, SetCopySceneLimitId);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CombatPetCSUpdate, UpdateInfo);
        CEventManager.Instance.UnRegisterEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, UpdateJoinLabel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateJoinLabel2);
    }

    /// <summary>
    /// SetStageParam must run first: Init filters rows by m_StageType and matches m_LockStageIndex,
    /// both written there.
    /// </summary>
    void Start()
    {
        SetStageParam();
        Init(true);
    }

    /// <summary>
    /// Rebuilds the grid for m_StageType: filters table rows by chapter, hides every existing
    /// child, then reuses child i or adds one from the prefab. The grid therefore only grows and
    /// surplus rows stay hidden. Each row gets the label "type-index", e.g. chapter 2, third row
    /// gives "2-3".
    /// </summary>
    void Init(bool bFirst = false)
    {
        List<Tab_CombatPetScene> datas = DataInstance<Tab_CombatPetScene>.Instance.ListData;

        List<Tab_CombatPetScene> sceneDatas = new List<Tab_CombatPetScene>();

        for (int i = 0; i < datas.Count; i++)
        {
            if (datas[i].StageType == m_StageType)
            {
                sceneDatas.Add(datas[i]);
            }
        }

        for (int i = 0 ; i < m_GridTr.childCount; i++)
        {
            m_GridTr.GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < sceneDatas.Count; i++)
        {
            if (sceneDatas[i].StageType == m_StageType)
            {
                GameObject go = null;
                if (m_GridTr.childCount <= i)
                {
                    go = NGUITools.AddChild(m_Grid.gameObject, m_UnitPrefab);
                }
                else
                {
                    go = m_GridTr.GetChild(i).gameObject;
                }
                go.SetActive(true);
                CombatPetCopySceneUnit unit = CheckAndAddComp<CombatPetCopySceneUnit>(go, true);
                string stageIndex = string.Format("{0}-{1}", m_StageType, i + 1);
                unit.Init(sceneDatas[i], stageIndex, i, m_StageIndex);

                // Only on the first build, the row at 1-based position m_LockStageIndex supplies
                // m_CombatPetBaseId, so the buttons start on the reached stage; lock index 4 picks
                // sceneDatas[3].
                if (bFirst && ((i + 1) == GameManager.gameManager.PlayerDataPool.m_combatPetData.m_LockStageIndex))
                {
                    m_CombatPetBaseId = sceneDatas[i].CombatPetBaseId;
                }
            }
        }

        // Reposition runs after activation so hidden rows take no cells, then the scroll view is
        // reset before any offset is applied.
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();

        // Scrolls to the selected stage only when the selected chapter is shown. y = 230 -
        // (index-1)*cellHeight, clamped between -260 - cellHeight*(rows-6) and 0, then negated.
        // Example: cellHeight 100, index 5, 8 rows gives y = -170 within the bound -460, so offset
        // 170; index 1 gives 230, clamped to 0.
        if (GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageType == m_StageType)
        {
            int y = (int)(-(GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageIndex-1) * m_Grid.cellHeight) + 230;
            if (y > 0)
            {
                y = 0;
            } 
            else if (y < -260f - m_Grid.cellHeight * (sceneDatas.Count-6))
            {
                y = -260 - (int)m_Grid.cellHeight * (sceneDatas.Count - 6);
            }
            UIManager.SetScrollViewOffset(m_ScrollView, -y);
        }
        UpdateJoinLabel();
        UpdateGiftBtn();

        // Only for chapter switches: the old background name is copied into the effect background
        // before m_Bg is renamed below, so the effect shows the previous chapter while the tweens
        // run; toggling SetActive off then on restarts the effect.
        if (!bFirst)
        {
            m_ChapterEffectBg.spriteName = m_Bg.spriteName;
            m_ChapterEffect.SetActive(false);
            m_ChapterEffect.SetActive(true);
            m_ChapterTween.ResetToBeginning();
            m_ChapterTween.PlayForward();
            m_ChapterTwwen2.ResetToBeginning();
            m_ChapterTwwen2.PlayForward();
        }

        // Background sprite name is "bg_" plus the chapter, e.g. "bg_2"; the builder is taken from
        // a pool and returned before use of the string.
        StringBuilder sb = MyStrBuilder.Get();
        sb.Append("bg_");
        sb.Append(m_StageType);
        string bgname = sb.ToString();
        MyStrBuilder.Recycle(sb);
        m_Bg.spriteName = bgname;
    }

    /// <summary>
    /// Handler for the row-selection event; only the base id is stored, nId is not read.
    /// </summary>
    void SetCopySceneLimitId(int nId, int nCombatPetBaseId)
    {
        m_CombatPetBaseId = nCombatPetBaseId;
    }

    /// <summary>
    /// Resolves the limit row through the selected stage's base row; once the buy window is shown,
    /// it receives that row through the init event.
    /// </summary>
    void BuyAddCountBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        Tab_CombatPetBase combatPetBase = DataInstance<Tab_CombatPetBase>.Instance.GetDataById(m_CombatPetBaseId);
        if (combatPetBase == null)
        {
            return;
        }

        Tab_CopySceneLimit m_CopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(combatPetBase.CopySceneId);

        if (m_CopySceneData == null) { return; }

        UIManager.ShowUI((int)EUIDefine.CopySceneAddCountWin, (bool bSync, object[] vParams) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
        });
    }

    /// <summary>
    /// Checks in order and stops at the first failure with a tip or silent return: chapter shown is
    /// the selected one, current scene row, base and limit rows, not inside a copy scene or the
    /// citizenship city, level, stars earned, then attempts.
    /// </summary>
    void MopUpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        if (GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageType != m_StageType)
        {
            MessageTipManager.ShowTips(2030914);
            return;
        }
        if (m_Data == null || m_Data == null) { return; }

        Tab_SceneClass cstab = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (cstab == null) { return; }

        Tab_CombatPetBase combatPetBase = DataInstance<Tab_CombatPetBase>.Instance.GetDataById(m_CombatPetBaseId);
        if (combatPetBase == null)
        {
            return;
        }

        Tab_CopySceneLimit m_CopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(combatPetBase.CopySceneId);

        if (m_CopySceneData == null) { return; }

        // Mop-up is refused while in a copy scene or the citizenship main city.
        if (cstab.Type == (int)ECombatType.COMBAT_COPYSCENE || cstab.SceneID == (int)MAINCITY.CITIZENSHIP)
        {
            MessageTipManager.ShowTips(24018);
            return;
        }

        // Without a mop-up row the limit stays -1, so any level passes.
        int mopUpLimitLvl = -1;
        Tab_MopUpBase mopUpBase = DataInstance<Tab_MopUpBase>.Instance.GetDataById(m_Data.MopUpID);
        if (mopUpBase != null)
        {
            mopUpLimitLvl = mopUpBase.LimitLvl;
        }

        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < mopUpLimitLvl)
        {
            MessageTipManager.ShowTips(24042, mopUpLimitLvl);
            return;
        }

        // A stage with no stars cannot be mopped up.
        int starNum = GameManager.gameManager.PlayerDataPool.m_combatPetData.GetStarNumById(m_CombatPetBaseId);
        if (starNum <= 0)
        {
            MessageTipManager.ShowTips(86000);
            return;
        }

        // Both mission values are packed: value / 100 is compared with the current period from
        // CheckRefreshTime (daily at five) and value % 100 is a count. E.g. 1234507 gives 12345
        // and 7. The first value's count is compared with Rounds as attempts taken; the second is
        // attempts bought.
        int missionLeftCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
            (EMissionDataId)m_CopySceneData.MDId);
        int buyAddCounNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
            (EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);

        int todayRefreshT = TimeCheckHelp.CheckRefreshTime(missionLeftCount / 100, ERefreshType.DailyAtFive);
        // When the attempt stamp is current: with no purchase this period the cap is Rounds,
        // otherwise Rounds plus bought; reaching the cap opens the buy window instead. Example:
        // Rounds 5, bought 2, taken 7 gives 5+2-7 = 0, so the buy window. A stale stamp skips this
        // block.
        if (missionLeftCount / 100 == todayRefreshT)
        {
            if (buyAddCounNum / 100 != todayRefreshT)
            {
                if ((m_Data.Rounds - missionLeftCount % 100) == 0)
                {
                    UIManager.ShowUI((int)EUIDefine.CopySceneAddCountWin, (bool bSync, object[] vParams) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                    });
                    return;

                }
            }
            else if ((m_Data.Rounds + buyAddCounNum % 100 - missionLeftCount % 100) == 0)
            {
                UIManager.ShowUI((int)EUIDefine.CopySceneAddCountWin, (bool bSync, object[] vParams) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                });

                return;
            }
        }

        // A raw value of 0 shows a tip instead of opening the mop-up window.
        if (missionLeftCount == 0)
        {
            MessageTipManager.ShowTips(2003272);
            return;
        }

        // Once shown, the mop-up window receives the limit row, activity row and stage base id
        // through the event.
        UIManager.ShowUI((int)EUIDefine.MopUpNeedWin, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitMopUpNeedUI, m_CopySceneData, m_Data, m_CombatPetBaseId);
        });
    }

    /// <summary>
    /// Same prechecks as mop-up plus the stage's MinLvl, whether the current scene allows entering
    /// and the copy-scene cooldown (silent return); attempts are then judged from the same packed
    /// values.
    /// </summary>
    void EnterSceneBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        if (GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageType != m_StageType)
        {
            MessageTipManager.ShowTips(2030913);
            return;
        }

        if (m_Data == null) { return; }

        Tab_CombatPetBase combatPetBase = DataInstance<Tab_CombatPetBase>.Instance.GetDataById(m_CombatPetBaseId);
        if (combatPetBase == null)
        {
            return;
        }

        Tab_SceneClass cstab = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (cstab == null) { return; }

        Tab_CopySceneLimit m_CopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(combatPetBase.CopySceneId);

        if (m_CopySceneData == null) { return; }

        // Level below the stage's MinLvl shows a dictionary tip and sends nothing.
        if (combatPetBase.MinLvl > GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(8548,""));
            return;
        }

        if (!cstab.CanEnterCopyScene)
        {
            MessageTipManager.ShowTips(2003188);
            return;
        }
        if (cstab.Type == (int)ECombatType.COMBAT_COPYSCENE || cstab.SceneID == (int)MAINCITY.CITIZENSHIP)
        {
            MessageTipManager.ShowTips(24021);
            return;
        }

        if (GameManager.gameManager.IsCopySceneCD(m_CopySceneData.Id))
        {
            return;
        }

        bool bCanEnter = false;

        int missionLeftCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
            (EMissionDataId)m_CopySceneData.MDId);
        int buyAddCounNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
            (EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);

        int todayRefreshT = TimeCheckHelp.CheckRefreshTime(missionLeftCount / 100, ERefreshType.DailyAtFive);
        // A stale stamp means counts belong to an earlier period, so entry is allowed outright.
        // Otherwise entry is allowed while Rounds (or Rounds plus bought, after a purchase this
        // period) minus taken is not zero; at zero the buy window opens and nothing is sent.
        if (missionLeftCount / 100 != todayRefreshT)
        {
            bCanEnter = true;
        }
        else if (buyAddCounNum / 100 != todayRefreshT)
        {
            if ((m_Data.Rounds - missionLeftCount % 100) != 0)
            {
                bCanEnter = true;
            }
            else
            {
                UIManager.ShowUI((int)EUIDefine.CopySceneAddCountWin, (bool bSync, object[] vParams) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                });
                return;
            }
        }
        else if ((m_Data.Rounds + buyAddCounNum % 100 - missionLeftCount % 100) != 0)
        {
            bCanEnter = true;
        }
        else
        {
            UIManager.ShowUI((int)EUIDefine.CopySceneAddCountWin, (bool bSync, object[] vParams) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
            });

            return;
        }

        if (bCanEnter)
        {
            // Sends the stage selection, then the copy-scene request, and records the entered
            // stage as CurrentCopySceneBaseId in player data.
            CG_EnterCombatPetScene xMsg = new CG_EnterCombatPetScene();
            xMsg.LevelId = combatPetBase.ID;
            NetworkSystem.Instance.SendMessage(xMsg);

            CG_RequestGoToCopyScene msg = new CG_RequestGoToCopyScene();
            msg.CopySceneId = m_CopySceneData.Id;
            NetworkSystem.Instance.SendMessage(msg);
            GameManager.gameManager.PlayerDataPool.m_combatPetData.CurrentCopySceneBaseId = combatPetBase.ID;
        }
    }

    /// <summary>
    /// Toggles the chapter list; the arrow is flipped vertically while closed and unflipped while
    /// open, matching CloseDropPanel.
    /// </summary>
    void DropBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        if (m_DropPanel.activeSelf)
        {
            m_DropPanel.SetActive(false);
            m_Arrow.flip = UIBasicSprite.Flip.Vertically;
        }
        else
        {
            m_DropPanel.SetActive(true);
            m_Arrow.flip = UIBasicSprite.Flip.Nothing;
        }
    }

    /// <summary>
    /// The button name is the chapter; non-numeric names are ignored. Choosing the shown chapter
    /// only closes the list; otherwise SetStageType and Init() without bFirst run, so the
    /// transition plays and m_CombatPetBaseId keeps its previous value.
    /// </summary>
    void DropItemOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        int nIndex = 1;
        if (!int.TryParse(go.name, out nIndex))
        {
            return;
        }

        if (m_StageType == nIndex)
        {
            CloseDropPanel();
            return;
        }

        SetStageType(nIndex);
        Init();
        CloseDropPanel();
        
    }

    /// <summary>
    /// Returns before clamping when the value is unchanged, so re-selecting the same chapter
    /// refreshes nothing. Other values are clamped to junior..advanced. Everything after the
    /// assignment needs the reward row; without it only m_StageType changes.
    /// </summary>
    void SetStageType(int nIndex)
    {
        if (m_StageType == nIndex)
        {
            return;
        }
        m_StageType = nIndex;

        if (m_StageType < (int)ECombatPetStageType.COMBATPETSTAGE_JUNIOR)
        {
            m_StageType = (int)ECombatPetStageType.COMBATPETSTAGE_JUNIOR;
        }
        else if (m_StageType > (int)ECombatPetStageType.COMBATPETSTAGE_ADVANCED)
        {
            m_StageType = (int)ECombatPetStageType.COMBATPETSTAGE_ADVANCED;
        }

        Tab_CombatPetReward tab = DataInstance<Tab_CombatPetReward>.Instance.GetDataById(m_StageType);
        if (tab != null)
        {
            if (m_FakeObj == null)
            {
                // The fake object is created once and re-initialized with the chapter's
                // FakeObjectId on every switch.
                m_FakeObj = new FakeObject();
            }
            m_FakeObj.initFakeObject(tab.FakeObjectId,
                GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1,
                -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow,
                null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);

            m_Gift_1.text = tab.StarLimitList[0].ToString();
            m_Gift_2.text = tab.StarLimitList[1].ToString();
            m_Gift_3.text = tab.StarLimitList[2].ToString();

            // The chapter's star total is read at m_StageType-1 when the list is long enough;
            // otherwise it stays 0.
            int nStar = 0;
            List<int> list = GameManager.gameManager.PlayerDataPool.m_combatPetData.m_StageTypeStarNum;
            if (list.Count >= m_StageType)
            {
                nStar = list[m_StageType - 1];
            }

            // Bar width runs in three segments: 0 to 126 up to the first threshold, 189 to 321 up
            // to the second, 384 to 516 up to the third. With thresholds 10/20/30, 5 stars give 63
            // and 15 stars give 189 + 5/10*132 = 255. Above the third threshold the width is left
            // unchanged.
            if (nStar <= tab.StarLimitList[0])
            {
                m_Foreground.width = (int)((float)nStar / tab.StarLimitList[0] * 126);
            }
            else if (nStar <= tab.StarLimitList[1])
            {
                m_Foreground.width = (int)(189 + (float)(
                    nStar - tab.StarLimitList[0]) / (tab.StarLimitList[1] - tab.StarLimitList[0]) * 132);
            }
            else if (nStar <= tab.StarLimitList[2])
            {
                m_Foreground.width = (int)(384 + (float)(
                    nStar - tab.StarLimitList[1]) / (tab.StarLimitList[2] - tab.StarLimitList[1]) * 132);
            }

            // The stage name reuses the chapter label text set in InitInspector.
            if (m_StageType == (int)ECombatPetStageType.COMBATPETSTAGE_JUNIOR)
            {
                m_StageNameLbl.text = m_DropLabel_1.text;
            }
            else if (m_StageType == (int)ECombatPetStageType.COMBATPETSTAGE_INTERMIDATE)
            {
                m_StageNameLbl.text = m_DropLabel_2.text;
            }
            else if (m_StageType == (int)ECombatPetStageType.COMBATPETSTAGE_ADVANCED)
            {
                m_StageNameLbl.text = m_DropLabel_3.text;
            }
            UpdateRedPoint();
        }
    }

    /// <summary>
    /// Closes the chapter list and resets the arrow to its closed orientation.
    /// </summary>
    void CloseDropPanel()
    {
        m_DropPanel.SetActive(false);
        m_Arrow.flip = UIBasicSprite.Flip.Vertically;
    }

    void CloseBtnOnClick()
    {
        UIManager.CloseUI((int)EUIDefine.CombatPetCopySceneEnter);
    }

    /// <summary>
    /// The slot index parsed from the button name picks the threshold and bonus row. With enough
    /// stars a claim is sent unless the flag for that chapter and slot is already 1. Otherwise a
    /// tip lists the bonus items.
    /// </summary>
    void StarGiftBtnOnClick(GameObject go)
    {
        int nIndex = -1;
        if (!int.TryParse(go.name, out nIndex))
        {
            return;
        }

        Tab_CombatPetReward tab = DataInstance<Tab_CombatPetReward>.Instance.GetDataById(m_StageType);
        if (tab == null)
        {
            return;
        }

        int nStar = 0;
        List<int> list = GameManager.gameManager.PlayerDataPool.m_combatPetData.m_StageTypeStarNum;
        if (list.Count >= m_StageType)
        {
            nStar = list[m_StageType - 1];
        }

        int nNeedStar = tab.StarLimitList[nIndex];
        if (nStar >= nNeedStar)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            // The claim parameter packs chapter and threshold: chapter 2 with a 30-star threshold
            // gives 20030. Type 1 is the star reward; the pass reward uses type 2.
            int nRewardParam = m_StageType * 10000 + nNeedStar;
            if (GameManager.gameManager.PlayerDataPool.m_combatPetData.m_CombatPetRewards[m_StageType-1][nIndex] == 1)
            {
                return;
            }
            CG_CombatPetReward xMsg = new CG_CombatPetReward();
            xMsg.Type = 1;
            xMsg.RewardParam = nRewardParam;
            NetworkSystem.Instance.SendMessage(xMsg);
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            Tab_SYHBonusByStage tabBonus = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(tab.BonusIndexList[nIndex]);
            if (tabBonus == null)
            {
                return;
            }
            m_TipPanel.SetActive(true);
            // The tip anchor moves under the clicked chest; an index outside 0..2 leaves it where
            // it was.
            if (nIndex == 0)
            {
                m_TipPanel.transform.Find("Position").localPosition = new Vector3(-263f, -17f, 0);
            }
            else if (nIndex == 1)
            {
                m_TipPanel.transform.Find("Position").localPosition = new Vector3(-69f, -17f, 0);
            }
            else if (nIndex == 2)
            {
                m_TipPanel.transform.Find("Position").localPosition = new Vector3(124f, -17f, 0);
            }
            m_GiftTipName.text = StrDictionary.GetClientDictionaryString(2030902, nNeedStar);
            CItem pkItem = null;
            // Item ids and counts are read pairwise. Only the first two items are shown, and a
            // one-item bonus leaves the second control with its previous content.
            for (int i = 0; i < tabBonus.ItemIDList.Count; i++)
            {
                pkItem = new CItem();
                pkItem.ItemId = tabBonus.ItemIDList[i];
                pkItem.m_nItemCount = tabBonus.ItemNumList[i];
                if (i == 0)
                {
                    m_TipUIItemCtrl_1.ChangeItem(pkItem, m_BitNum);
                    m_TipUIItemCtrl_1.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
                else if (i == 1)
                {
                    m_TipUIItemCtrl_2.ChangeItem(pkItem, m_BitNum);
                    m_TipUIItemCtrl_2.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
            }
        }
    }

    /// <summary>
    /// A chapter's stage count is the number of scene rows with that StageType. The pass chest is
    /// claimable when the player's entry for the chapter lists at least that many passed stages; an
    /// already-claimed chest returns silently.
    /// </summary>
    void PassRewardBtnOnClick()
    {
        Tab_CombatPetReward tab = DataInstance<Tab_CombatPetReward>.Instance.GetDataById(m_StageType);
        if (tab == null)
        {
            return;
        }
        WELTATROCombatPetSceneData data = GameManager.gameManager.PlayerDataPool.m_combatPetData.m_CombatPetUnits;
        int nUnitCount = 0;
        List<Tab_CombatPetScene> datas = DataInstance<Tab_CombatPetScene>.Instance.ListData;
        for (int i = 0; i < datas.Count; i++)
        {
            if (datas[i].StageType == m_StageType)
            {
                nUnitCount += 1;
            }
        }
         
        bool bPass = false;

        if (data.CombatPetUnits.Count >= m_StageType)
        {
            bPass = data.CombatPetUnits[m_StageType - 1].IsPassReward;
        }

        if (bPass)
        {
            return;
        }

        if (data.CombatPetUnits.Count >= m_StageType &&
            data.CombatPetUnits[m_StageType - 1].PassListId.Count >= nUnitCount)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021); 
            CG_CombatPetReward xMsg = new CG_CombatPetReward();
            // Type 2 with the chapter number as the parameter.
            xMsg.Type = 2;
            xMsg.RewardParam = m_StageType;
            NetworkSystem.Instance.SendMessage(xMsg);
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            Tab_SYHBonusByStage tabBonus = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(tab.PassReward);
            if (tabBonus == null)
            {
                return;
            }
            m_TipPanel.SetActive(true);
            // Not yet claimable: shows the pass reward at a fixed anchor, using
            // SetBtnOnClickNoneBtn rather than the star chest's variant.
            m_TipPanel.transform.Find("Position").localPosition= new Vector3(-202f, 57f, 0);
            m_GiftTipName.text = StrDictionary.GetClientDictionaryString(2030903);
            CItem pkItem = null;
            for (int i = 0; i < tabBonus.ItemIDList.Count; i++)
            {
                pkItem = new CItem();
                pkItem.ItemId = tabBonus.ItemIDList[i];
                pkItem.m_nItemCount = tabBonus.ItemNumList[i];
                if (i == 0)
                {
                    m_TipUIItemCtrl_1.ChangeItem(pkItem, m_BitNum);
                    m_TipUIItemCtrl_1.SetBtnOnClickNoneBtn();
                }
                else if (i == 1)
                {
                    m_TipUIItemCtrl_2.ChangeItem(pkItem, m_BitNum);
                    m_TipUIItemCtrl_2.SetBtnOnClickNoneBtn();
                }
            }
        }
    }

    /// <summary>
    /// Both handlers hide the tip; only this one plays a sound. They are bound to different
    /// buttons.
    /// </summary>
    void CloseGiftTip()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        m_TipPanel.SetActive(false);
    }

    void CloseGiftTip2()
    {
        m_TipPanel.SetActive(false);
    }

    /// <summary>
    /// The reached chapter is the count of chapter entries in player data, and the reached stage is
    /// the number of passed stages in the last one; defaults are junior and zero with no entries.
    /// With null data it returns without setting anything, so m_StageType stays -1.
    /// </summary>
    void SetStageParam()
    {
        WELTATROCombatPetSceneData data = GameManager.gameManager.PlayerDataPool.m_combatPetData.m_CombatPetUnits;
        if (data == null)
        {
            return;
        }

        int nStageType = (int)ECombatPetStageType.COMBATPETSTAGE_JUNIOR;
        int nStageIndex = (int)ECPCopyLimitStageIndex.COMBATPETSTAGE_ZERO;

        if (data.CombatPetUnits != null && data.CombatPetUnits.Count > 0)
        {
            nStageType = data.CombatPetUnits.Count;
            nStageIndex = data.CombatPetUnits[nStageType - 1].PassListId.Count;
        }

        List<Tab_CombatPetScene> datas = DataInstance<Tab_CombatPetScene>.Instance.ListData;
        List<Tab_CombatPetScene> sceneDatas = new List<Tab_CombatPetScene>();

        for (int i = 0; i < datas.Count; i++)
        {
            if (datas[i].StageType == nStageType)
            {
                sceneDatas.Add(datas[i]);
            }
        }

        bool bNextChapter = false;

        // When every stage in the chapter is passed, the next chapter counts as reached only if
        // its first row has base and limit rows and the player meets MinLvl; the loop stops at
        // that first row either way.
        if (nStageIndex >= sceneDatas.Count)
        {
            int nextChapter = nStageType + 1;
            Tab_CombatPetScene nextChapterFirstStage = null;

            for (int i = 0; i < datas.Count; i++)
            {
                if (datas[i].StageType == nextChapter)
                {
                    nextChapterFirstStage = datas[i];
                    Tab_CombatPetBase pkBase = DataInstance<Tab_CombatPetBase>.Instance.GetDataById(nextChapterFirstStage.CombatPetBaseId);
                    if (pkBase == null
                        || DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(pkBase.CopySceneId) == null
                        || GameManager.gameManager.PlayerDataPool.AttrData.Level < pkBase.MinLvl)
                    {
                        break;
                    }
                    bNextChapter = true;
                    break;
                }
            }
        }
        else if (nStageType == (int)ECombatPetStageType.COMBATPETSTAGE_JUNIOR
            && nStageIndex == (int)ECPCopyLimitStageIndex.COMBATPETSTAGE_ZERO
            && sceneDatas.Count > 0)
        {
            // New player: the first junior stage counts as reached once the level meets its
            // MinLvl.
            Tab_CombatPetBase pkBase = DataInstance<Tab_CombatPetBase>.Instance.GetDataById(sceneDatas[0].CombatPetBaseId);
            if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= pkBase.MinLvl)
            {
                nStageIndex++;
            }

        }
        else
        {
            // Otherwise finds the row at position nStageIndex, the last passed stage. It advances
            // by one if that stage has base and limit rows, a next row exists and the level meets
            // the next MinLvl. E.g. 3 of 6 passed and a high enough level gives 4.
            for (int i = 0; i < sceneDatas.Count; i++)
            {
                if (nStageType == sceneDatas[i].StageType && i + 1 == nStageIndex)
                {
                    Tab_CombatPetBase pkBase = DataInstance<Tab_CombatPetBase>.Instance.GetDataById(sceneDatas[i].CombatPetBaseId);

                    if (pkBase == null || DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(pkBase.CopySceneId) == null)
                    {
                        break;
                    }

                    int nNext = i + 1;
                    if (nNext >= sceneDatas.Count)
                    {
                        break;
                    }

                    Tab_CombatPetBase pkBaseNext = DataInstance<Tab_CombatPetBase>.Instance.GetDataById(sceneDatas[nNext].CombatPetBaseId);

                    if (pkBaseNext == null || GameManager.gameManager.PlayerDataPool.AttrData.Level < pkBaseNext.MinLvl)
                    {
                        break;
                    }
                    nStageIndex += 1;
                    break;
                }
            }
        }

        // Entering the next chapter starts at its first stage.
        if (bNextChapter)
        {
            nStageIndex = (int)ECPCopyLimitStageIndex.COMBATPETSTAGE_FIRST;
            nStageType += 1;
        }

        // SetStageType may clamp the chapter, so the stored values use m_StageType rather than
        // nStageType. Lock values feed Init(true); select values drive the scroll target and the
        // chapter checks in enter and mop-up.
        SetStageType(nStageType);
        m_StageIndex = nStageIndex;
        GameManager.gameManager.PlayerDataPool.m_combatPetData.m_LockStageType = m_StageType;
        GameManager.gameManager.PlayerDataPool.m_combatPetData.m_LockStageIndex = m_StageIndex;
        GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageType = m_StageType;
        GameManager.gameManager.PlayerDataPool.m_combatPetData.m_SelectStageIndex = m_StageIndex;

    }

    /// <summary>
    /// Returns attempts bought in the current period: 0 with no limit row, a purchase mission id of
    /// -1 or a stale stamp, otherwise the low two digits. E.g. 1234502 in period 12345 gives 2.
    /// </summary>
    int GetAddJoninCount(Tab_CopySceneLimit m_CopySceneData)
    {
        if (m_CopySceneData == null) { return 0; }

        if (m_CopySceneData.BuyAttendTimesMDID == -1)
        {
            return 0;
        }

        int nMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
        int t = TimeCheckHelp.CheckRefreshTime(nMDValue / 100, ERefreshType.DailyAtFive);
        int nBuyTimes = 0;
        if (nMDValue / 100 != t)
        {
            nBuyTimes = 0;
        }
        else
        {
            nBuyTimes = nMDValue % 100;
        }
        return nBuyTimes;
    }

    /// <summary>
    /// Each chapter label has a "RedPoint" child driven by that chapter's check; the stage name's
    /// red point reflects all chapters together.
    /// </summary>
    void UpdateRedPoint()
    {
        m_DropLabel_1.transform.Find("RedPoint").gameObject.SetActive(GameManager.gameManager.PlayerDataPool.m_combatPetData.CheckCombatPetCopySceneRedPointByStageType((int)ECombatPetStageType.COMBATPETSTAGE_JUNIOR));
        m_DropLabel_2.transform.Find("RedPoint").gameObject.SetActive(GameManager.gameManager.PlayerDataPool.m_combatPetData.CheckCombatPetCopySceneRedPointByStageType((int)ECombatPetStageType.COMBATPETSTAGE_INTERMIDATE));
        m_DropLabel_3.transform.Find("RedPoint").gameObject.SetActive(GameManager.gameManager.PlayerDataPool.m_combatPetData.CheckCombatPetCopySceneRedPointByStageType((int)ECombatPetStageType.COMBATPETSTAGE_ADVANCED));
        m_StageNameLbl.transform.Find("RedPoint").gameObject.SetActive(GameManager.gameManager.PlayerDataPool.m_combatPetData.CheckAllCombatPetCopySceneRedPoint());

    }

    /// <summary>
    /// Shows attempts taken over attempts allowed, where allowed = Rounds plus bought this period.
    /// The tab argument from the event is not read; everything is recomputed from
    /// m_CombatPetBaseId. A count above the cap shows as 0. E.g. Rounds 3, bought 1: a count of 4
    /// shows "4/4" in the first colour tag, 2 shows "2/4" in the second.
    /// </summary>
    void UpdateJoinLabel(Tab_CopySceneLimit tab = null)
    {
        Tab_CombatPetBase combatPetBase = DataInstance<Tab_CombatPetBase>.Instance.GetDataById(m_CombatPetBaseId);
        if (combatPetBase == null)
        {
            return;
        }

        Tab_CopySceneLimit limitTab = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(combatPetBase.CopySceneId);

        int addNum = GetAddJoninCount(limitTab);
        int nMission = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_Data.JoinCountId) % 100;
        int nMax = m_Data.Rounds + addNum;

        if (nMission > nMax)
        {
            nMission = 0;
        }

        if (nMission >= nMax)
        {
            m_JoinCount.text = string.Format("[F93F4C]{0}/{1}[-]", nMission, nMax);
        }
        else
        {
            m_JoinCount.text = string.Format("[34BA45]{0}/{1}[-]", nMission, nMax);
        }
    }

    /// <summary>
    /// Parameterless adapter for the after-purchase event.
    /// </summary>
    void UpdateJoinLabel2()
    {
        UpdateJoinLabel();
    }

    /// <summary>
    /// Handler for the combat-pet update event: refreshes attempts, red points and chests; grid
    /// rows are not rebuilt here.
    /// </summary>
    void UpdateInfo()
    {
        UpdateJoinLabel();
        UpdateRedPoint();
        UpdateGiftBtn();
    }

    /// <summary>
    /// Refreshes the three star chests, then the pass chest, for the shown chapter.
    /// </summary>
    void UpdateGiftBtn()
    {
        for (int i = 0; i < m_StarGiftSprs.Count; i++)
        {
            SetStarGiftBtn(i);
        }
        SetPassRewardBtn();
    }

    /// <summary>
    /// Three states per chest. Claimed gives sprite "xiangzi_{i}_open" with effect and tween off.
    /// Claimable gives sprite "xiangzi_{i}" with effect and tween on. Too few stars gives the
    /// closed sprite with both off. Slots outside 0..2 are ignored because the lists hold three
    /// entries.
    /// </summary>
    void SetStarGiftBtn(int nIndex)
    {
        if (nIndex < 0 || nIndex > 2)
        {
            return;
        }

        Tab_CombatPetReward tab = DataInstance<Tab_CombatPetReward>.Instance.GetDataById(m_StageType);
        if (tab == null)
        {
            return;
        }

        int nStar = 0;
        List<int> list = GameManager.gameManager.PlayerDataPool.m_combatPetData.m_StageTypeStarNum;
        if (list.Count >= m_StageType)
        {
            nStar = list[m_StageType - 1];
        }

        int nNeedStar = tab.StarLimitList[nIndex];
        if (nStar >= nNeedStar)
        {
            if (GameManager.gameManager.PlayerDataPool.m_combatPetData.m_CombatPetRewards[m_StageType - 1][nIndex] == 1)
            {
                m_StarGiftSprs[nIndex].spriteName = string.Format("xiangzi_{0}_open", nIndex);
                m_StarGiftEffects[nIndex].SetActive(false);
                m_TweenEffects[nIndex].enabled = false;
            }
            else
            {
                m_StarGiftEffects[nIndex].SetActive(true);
                // Effect prefabs are created only while the holder has no children, so later
                // refreshes reuse them; slot 0 loads the "_01_01" and "_01_02" paths.
                if (m_StarGiftEffects[nIndex].transform.childCount == 0)
                {
                    string path = string.Format("WSUIeffect/WS_UI_ZCFB_baoxiang_0{0}_01", nIndex + 1);
                    EffectManager.Instance.CreateEffect(path, m_StarGiftEffects[nIndex], 0, "GiftEffect_01");

                    path = string.Format("WSUIeffect/WS_UI_ZCFB_baoxiang_0{0}_02", nIndex + 1);
                    EffectManager.Instance.CreateEffect(path, m_StarGiftEffects[nIndex], 0, "GiftEffect_02");
                }
               
                m_TweenEffects[nIndex].enabled = true;
                m_StarGiftSprs[nIndex].spriteName = string.Format("xiangzi_{0}", nIndex);
            }
            
        }
        else
        {
            // If the bonus row is missing it returns before resetting the sprite, leaving the
            // chest in its previous state.
            Tab_SYHBonusByStage tabBonus = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(tab.BonusIndexList[nIndex]);
            if (tabBonus == null)
            {
                return;
            }
            m_StarGiftSprs[nIndex].spriteName = string.Format("xiangzi_{0}", nIndex);
            m_StarGiftEffects[nIndex].SetActive(false);
            m_TweenEffects[nIndex].enabled = false;
        }
    }

    /// <summary>
    /// Same three states for the pass chest with sprite "xiangzi_3"; claimable uses the same rule
    /// as PassRewardBtnOnClick, passed stages reaching the chapter's stage count.
    /// </summary>
    void SetPassRewardBtn()
    {
        Tab_CombatPetReward tab = DataInstance<Tab_CombatPetReward>.Instance.GetDataById(m_StageType);
        if (tab == null)
        {
            return;
        }

        WELTATROCombatPetSceneData data = GameManager.gameManager.PlayerDataPool.m_combatPetData.m_CombatPetUnits;
        int nUnitCount = 0;
        List<Tab_CombatPetScene> datas = DataInstance<Tab_CombatPetScene>.Instance.ListData;
        for (int i = 0; i < datas.Count; i++)
        {
            if (datas[i].StageType == m_StageType)
            {
                nUnitCount += 1;
            }
        }

        bool bPass = false;

        if (data.CombatPetUnits.Count >= m_StageType)
        {
            bPass = data.CombatPetUnits[m_StageType - 1].IsPassReward;
        }

        if (bPass)
        {
            m_PassRewardSpr.spriteName = string.Format("xiangzi_3_open");
            m_PassRewardEffect.SetActive(false);
            m_PassRewardTween.enabled = false;
            return;
        }

        m_PassRewardSpr.spriteName = string.Format("xiangzi_3");
        if (data.CombatPetUnits.Count >= m_StageType &&
            data.CombatPetUnits[m_StageType - 1].PassListId.Count >= nUnitCount)
        {
            m_PassRewardEffect.SetActive(true);
            // As with the star chests, the two effect prefabs are created only once per holder.
            if (m_PassRewardEffect.transform.childCount == 0)
            {
                string path = string.Format("WSUIeffect/WS_UI_ZCFB_baoxiang_04_01");
                EffectManager.Instance.CreateEffect(path, m_PassRewardEffect, 0, "GiftEffect_01");

                path = string.Format("WSUIeffect/WS_UI_ZCFB_baoxiang_04_02");
                EffectManager.Instance.CreateEffect(path, m_PassRewardEffect, 0, "GiftEffect_02");
            }

            m_PassRewardTween.enabled = true;
        }
        else
        {
            m_PassRewardEffect.SetActive(false);
            m_PassRewardTween.enabled = false;
        }
    }
}
