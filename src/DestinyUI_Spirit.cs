/*
 * Drives the spirit page of the destiny screen: a grid of natal chart entries and, for the picked
 * entry, a detail view with three sub-panels: MingPan (unlock requirements), MingHun (level-up
 * costs and attributes) and MingYuan (temper values and culture slots). Awake passes InitInfo to
 * LoadPart_Spirit as a callback; InitInfo caches scene references by fixed index, builds the grid
 * and culture slots, and may open a sub-panel from a cached code id*1000 + panel. CurSelectId is
 * the state every render, red-point check and request reads, and the events registered in OnEnable
 * redraw for it. Handlers check levels and item counts locally, show a tip on failure, and
 * otherwise send a request message.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using UnityEngine;
using Garrevex;

/// <summary>
/// Every reference field below is filled by InitInspector and InitPanel, which run from the
/// InitInfo callback; handlers that reach UI objects before that callback has run find these fields
/// unset.
/// </summary>
public class DestinyUI_Spirit : ComponentBase
{
    /// <summary>
    /// Table id of the entry shown in the detail view, -1 until one is opened. Table rows are keyed
    /// off it as CurSelectId*1000 + n, so for id 12 the level-25 level-up row is 12025 and culture
    /// slot 3 is row 12003.
    /// </summary>
    private int CurSelectId = -1;

    /// <summary>
    /// Id the temper sub-panel rendered last; ShowChuiLianSubPanel sets it at the end and, on a
    /// non-first redraw, only shows change arrows when the id is unchanged, so switching entries
    /// never shows arrows computed against another entry's snapshot.
    /// </summary>
    private int LastSekectId = -1;

    /// <summary>
    /// Cleared to -1 when the detail view closes.
    /// </summary>
    private int LastSekectId2 = -1;

    /// <summary>
    /// Lower bound for the previous button and, with ChartLastId, upper bound for the next button;
    /// both come from the first and last row of the Old_Spirit base list in InitPanel, and
    /// GoPreBtnClick and GoNextBtnClick never step CurSelectId past them.
    /// </summary>
    private int ChartFirstId = -1;

    private int ChartLastId = -1;

    private int PeiYuanDefaultSelectId = -1;

    private int CurTemperTotalCount = -1;

    /// <summary>
    /// Bit count for the DestinyItemSpirit tips type, computed once in InitPanel and passed to
    /// every ChangeItem call on the cost item controls.
    /// </summary>
    private int BitNum = 0;

    /// <summary>
    /// First culture slot found unlockable while a tips request is pending; -1 means none found
    /// yet. RefreshCuiLianItem fills it during a first render and then opens that slot's tips.
    /// </summary>
    private int ShowCuiLianItemIndex = -1;

    /// <summary>
    /// Per temper attribute change tag, rebuilt in ShowChuiLianSubPanel: 1 and 3 set an up arrow
    /// sprite and play a rise effect, 2 sets a rotated arrow without an effect, 4 hides the icon.
    /// </summary>
    private int[] changeDataTagArr = new int[5];

    /// <summary>
    /// Set as a side effect of UpDateRedPoint: true when the selected entry has no temper data yet
    /// or any configured attribute is still under MaxPercent; it gates the temper red point
    /// together with the cost item count.
    /// </summary>
    private bool NotMaxTemper = false;

    /// <summary>
    /// Close guards for the MingHun and MingYuan panels; each stays true from the click until
    /// DelayShowMingPanPanel clears both after its 0.2 s wait, so repeated clicks during the close
    /// animation are ignored.
    /// </summary>
    private bool IsCloseingMingHun = false;

    private bool IsCloseingMingYuan = false;

    /// <summary>
    /// Set when the page is opened with a cached code ending in 3; RefreshCuiLianItem consumes it
    /// on a first render by opening the tips of the first slot that can be unlocked, and then
    /// clears it.
    /// </summary>
    private bool IsShowCuilianItemTips = false;

    private bool IsShowingNextAndPreUE = false;

    /// <summary>
    /// Scale of stored temper values: 10000 means 100%. A stored 2500 becomes ratio 0.25, is
    /// printed as "(25.00%)" and contributes a quarter of the attribute's table value; the change
    /// tags also test thresholds at 10000 and 12000.
    /// </summary>
    private const float MaxValue = 10000F;

    /// <summary>
    /// Temper snapshot from the previous render; ShowChuiLianSubPanel compares it per attribute
    /// with curDataList and then stores the current list as the new snapshot through the destiny
    /// manager.
    /// </summary>
    private List<int> preDataList;

    /// <summary>
    /// Current temper data; it is overwritten by UpdateComabt (last row of the loop) and
    /// UpDateRedPoint as well as ShowChuiLianSubPanel, so each reader loads it again for
    /// CurSelectId before use.
    /// </summary>
    private List<int> curDataList;

    /// <summary>
    /// Per attribute result list from the destiny manager; only entries equal to 0 go through the
    /// previous/current comparison, any other value yields tag 4.
    /// </summary>
    private List<int> isSuccessfulList;

    private List<int> idList;

    /// <summary>
    /// The five LimitTemperCount thresholds of culture slots 1 to 5 for CurSelectId.
    /// RefreshLimitTemperCount must fill it before RefreshCuiLianItem indexes it by slot number.
    /// </summary>
    private List<int> LimitTemperCountList;

    /// <summary>
    /// Five parents under the MingHun skill root; each holds at most one skill widget, reused on
    /// later renders, and BreakOutBtnClick plays milestone effects on indices 1 to 4.
    /// </summary>
    private GameObject[] skillParentArr = new GameObject[5];

    /// <summary>
    /// Five culture slot widgets, one instantiated under each child of m_CuiLianRoot; the show,
    /// hide, reset and refresh methods touch all five, so that root needs exactly five children.
    /// </summary>
    private DestinyCuiLian[] CuiLianAttr = new DestinyCuiLian[5];

    /// <summary>
    /// Attribute values of the current level row, rebuilt by ShowMingHunPanel; BreakOutBtnClick
    /// reads this and nextAttrValue again to decide whether one row gets an effect, so it relies on
    /// that panel having been rendered for the same entry.
    /// </summary>
    private int[] curAttrValue;

    /// <summary>
    /// Attribute values of the next level row, zero-filled when no next row exists.
    /// </summary>
    private int[] nextAttrValue;

    /// <summary>
    /// Grid entries keyed by Tab_DestinyBase id, only for rows whose Class is 3; built once in
    /// InitItemGrid and looked up by click, navigation and cached-code paths.
    /// </summary>
    private Dictionary<int, DestinyUI_NatalChartItem> natalChartItemDic = new Dictionary<int, DestinyUI_NatalChartItem>();

    /// <summary>
    /// Which sub-panel was rendered last; each Show*Panel method sets it, and navigation, the
    /// center tab and slot reverse animations branch on it.
    /// </summary>
    private OpenPanelType openPanelType;

    /// <summary>
    /// Template tweens whose curve and duration are copied onto each culture slot's scale tween,
    /// one for scaling in and one for the reverse animation.
    /// </summary>
    private TweenScale animationCurve;

    private TweenScale animationCurveRevert;

    /// <summary>
    /// Scale tweens on the MingHun and MingYuan close buttons, reconfigured by SetTweenScaleValue
    /// each time a sub-panel opens.
    /// </summary>
    private TweenScale tweenScale1_minghun;

    private TweenScale tweenScale1_mingyuan;

    /// <summary>
    /// Fade tween and panel of the MingPan sub-panel; the panel alpha is set to 0 before each
    /// fade-in so the tween starts from transparent.
    /// </summary>
    private TweenAlpha tweenAlpha_mingpan;

    private UIPanel m_MingPanUIPanel;

    /// <summary>
    /// Combat value display created under m_CombatParent in InitPanel; UpdateComabt writes the
    /// computed value into it.
    /// </summary>
    private CombatShow CombatList;

    /// <summary>
    /// One item control per child of m_ItemRoot, matched by index to CostItemIdList of the next
    /// level row.
    /// </summary>
    private List<UIItemCtrl> ItemCtrls;

    /// <summary>
    /// Item control for the single temper cost item.
    /// </summary>
    private UIItemCtrl ChuiLianItemCtrl;

    private GameObject m_LockSeal;


    private GameObject m_CombatParent;

    private GameObject m_CombatPrefab;

    private GameObject m_CuiLianRoot;

    private GameObject m_CuiLianPrefab;

    private UIButton m_GoPreBtn;

    private UILabel m_LeftFragmentName;

    private UISprite m_MingHunSkillProgress;

    private GameObject m_SuiPianPanel;

    private GameObject m_MingHunPanel;

    private GameObject m_MingYuanPanel;

    private GameObject m_Skill;

    private GameObject m_AttrList;

    private Transform m_AttrListTr;

    private GameObject m_SquareItem;

    private GameObject m_MingHunSkillRoot;

    private GameObject m_MingHunSkillItem;

    private GameObject m_ChuiLianAttrList;

    private Transform m_ChuiLianAttrListTr;

    private GameObject m_ChuiLianSquareItem;

    private GameObject m_SquareItemBg;

    private GameObject m_MaxLevelBg;

    private GameObject m_ChuiLianItemBg;

    private GameObject m_ChuiLianMaxIcon;

    private GameObject m_ButtonEffectPrefab;

    private GameObject m_ButtonEffectRoot1;

    private GameObject m_ButtonEffectRoot2;

    private GameObject m_ButtonEffectRoot3;

    private GameObject m_LeftEffectRoot01;

    private GameObject m_AlreadyGetBg;

    /// <summary>
    /// Four progress bars covering 25 levels each; ShowMingHunPanel fills the bands below the
    /// current one and a fraction of the current band.
    /// </summary>
    private UISprite m_MHProgress01;

    private UISprite m_MHProgress02;

    private UISprite m_MHProgress03;

    private UISprite m_MHProgress04;

    private UILabel m_RightFragmentName;

    private UILabel m_FragmentDesc;

    /// <summary>
    /// Requirement lines of the MingPan panel: 01 holds the get path, 02 the main requirement text,
    /// 03 and 04 the two gold attack requirements, and 05 a line set only when a gold attack
    /// requirement exists.
    /// </summary>
    private UILabel m_GetPath01;

    private UILabel m_GetPath02;

    private UILabel m_GetPath03;

    private UILabel m_GetPath04;

    private UILabel m_GetPath05;

    private UILabel m_SkillName;

    private UILabel m_SkillDesc;

    private UILabel m_PathName;

    private UILabel m_MingHunNeedLabel;

    private UILabel m_BreakOutLabel;

    private UIButton m_GoNextBtn;

    private UIButton m_ChuiLianBtn;

    private UIButton m_ChangePanelBtn;

    private TweenRotation tweenRotation;

    private UISprite m_TabCenter;

    /// <summary>
    /// Parent of the cost item slots; it also carries a UIGrid that is repositioned after slots are
    /// shown or hidden.
    /// </summary>
    private GameObject m_ItemRoot;

    private Transform m_ItemRootTr;

    private GameObject itemPrefab;

    /// <summary>
    /// Overview grid and detail view; the open and close methods keep exactly one of the two
    /// active.
    /// </summary>
    private GameObject overviewPanel;

    private TweenPosition overviewPanelTP;

    private GameObject detailPanel;

    /// <summary>
    /// Red point markers; UpDateRedPoint hides all of them and then turns on the ones whose
    /// conditions hold for CurSelectId.
    /// </summary>
    private GameObject m_RedPoint7_Pan;

    private GameObject m_RedPoint3;

    private GameObject m_RedPoint4;

    private GameObject m_RedPoint5;

    private GameObject m_RedPoint6;

    private GameObject m_RedPoint7;

    private GameObject m_RedPoint12;

    private GameObject m_RedPoint13;

    private UIButton m_MingHunCloseShowBtn;

    private UIButton m_MingYuanCloseShowBtn;

    /// <summary>
    /// Each tab has a clickable DeActive button and a non-clickable Active sprite;
    /// SetSelectButtonState shows one of each pair, and rotation type 1 and 4 read which sprite is
    /// active.
    /// </summary>
    private UIButton m_OpenMingHunDeActiveBtn;

    private UIButton m_OpenMingYuanDeActiveBtn;

    private UIButton m_GoGoChallengeBtn;

    private UIButton m_BreakOutBtn;

    private UISprite m_OpenMingHunActiveBtn;

    private UISprite m_OpenMingYuanActiveBtn;

    private UIGrid itemGrid;

    /// <summary>
    /// Mission id the change-panel button opens in the mission UI; ShowMingPanPanel sets it
    /// whenever it shows that button.
    /// </summary>
    private int m_MissionId = -1;

    /// <summary>
    /// Counters for the center tab rotation; ChangeTabCenterAni uses their parity to alternate
    /// start and end angles, and LastCount2 holds UeCount2 from the end of the previous call.
    /// </summary>
    private int UeCount = 0;

    private int UeCount2 = 0;

    private int LastCount2 = 0;

    /// <summary>
    /// Direction of the last rotation request, true for next; a change of direction bumps both
    /// counters.
    /// </summary>
    private bool PreNext = true;

    public override void Awake()
    {
        // All setup happens in InitInfo, passed here as the callback of LoadPart_Spirit, so fields
        // stay unset until the manager invokes it.
        GameManager.gameManager.TheDestinyManager.LoadPart_Spirit(InitInfo);
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        // Each registration has a matching removal in OnDisable with the same generic arguments,
        // so the handlers only run while the page is enabled.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_DestinyClickObj, ClickSceneObj);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyNatalUnLock, ShowMingPanPanel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_DestinyNatalUpdateLevel, ShowMingHunPanel);
        CEventManager.Instance.RegisterEvent<bool, bool>(EEventType.Event_DestinyTemperLevelUp, ShowChuiLianSubPanel);
        CEventManager.Instance.RegisterEvent<bool, bool, bool>(EEventType.Event_DestinyCultureLevelUp, RefreshCuiLianItem);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_DestinyUpdateRedPoint, UpDateRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyUpdateCombat, UpdateComabt);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinySpiritUnlock, PlayEnterAni);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinySpiritStoryEnd, PlayEnterAni);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_DestinyCuiLianTipsBtnClick, PeiYuanBtnClick);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyCloseCommonItemTips, CloseCommonItemTips);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyTemperRedPoint, UpdatePageRedPoint);
        // Replays the overview entry tween each time the page is enabled; before InitInfo has run
        // the tween reference is null and the call does nothing.
        PlayEnterAni();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_DestinyClickObj, ClickSceneObj);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyNatalUnLock, ShowMingPanPanel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_DestinyNatalUpdateLevel, ShowMingHunPanel);
        CEventManager.Instance.UnRegisterEvent<bool, bool, bool>(EEventType.Event_DestinyCultureLevelUp, RefreshCuiLianItem);
        CEventManager.Instance.UnRegisterEvent<bool, bool>(EEventType.Event_DestinyTemperLevelUp, ShowChuiLianSubPanel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_DestinyUpdateRedPoint, UpDateRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyUpdateCombat, UpdateComabt);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinySpiritUnlock, PlayEnterAni);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinySpiritStoryEnd, PlayEnterAni);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_DestinyCuiLianTipsBtnClick, PeiYuanBtnClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyCloseCommonItemTips, CloseCommonItemTips);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyTemperRedPoint, UpdatePageRedPoint);

        // selectItem is static and shared by all grid entries, so the selection is released here
        // rather than kept by a disabled page.
        if (null != DestinyUI_NatalChartItem.selectItem)
        {
            DestinyUI_NatalChartItem.selectItem.Unselect();
        }
    }

    public override void Update()
    {
        CheckToClose();
    }

    /// <summary>
    /// Callback of LoadPart_Spirit: runs the one-time setup and then either hides the spirit object
    /// for a movie or plays the entry animation and possibly opens an entry.
    /// </summary>
    private void InitInfo()
    {
        // Order matters: InitItemGrid and InitPanel use the references that InitInspector caches.
        InitInspector();
        InitItemGrid();
        InitPanel();

        // A pending unlock whose base row has Class 1 or 2 is cleared to -1 here; the grid built
        // above contains only Class 3 rows.
        int unlockId = GameManager.gameManager.TheDestinyManager.UnlockId;
        if (unlockId > 0)
        {
            Tab_DestinyBase db = DataInstance<Tab_DestinyBase>.Instance.GetDataById(unlockId);
            if (db != null)
            {
                if (db.Class == 1 || db.Class == 2)
                {
                    GameManager.gameManager.TheDestinyManager.UnlockId = -1;
                }
            }
        }


        // While the manager reports a spirit movie to play, the spirit object is hidden and none
        // of the entry steps below run.
        if (GameManager.gameManager.TheDestinyManager.CheckSpiritPlayMov())
        {
            GameManager.gameManager.TheDestinyManager.SetSpiritObjActive(false);
        }
        else
        {
            CheckUnlock();
            PlayEnterAni();
            CEventManager.Instance.FireEvent(EEventType.Event_ShowArtifactUIEffect, false);

            // The cached value encodes entry and sub-panel as id*1000 + panel, so 12003 is entry
            // 12 with panel 3; ShowMingHunPanel and ShowChuiLianSubPanel write this code.
            int type = UIManager.GetCacheUIInfo();
            // First spirit entry whose red-point condition holds, or -1.
            int index = IsMeetCondition();
            bool open = GameManager.gameManager.TheDestinyManager.GetSpiritMovOpenState();
            // Nothing is opened during an unlock. A cached code whose entry is in the grid wins;
            // otherwise, with the movie state open, the entry found by IsMeetCondition is opened
            // only while its level is 0 or less.
            if (!GameManager.gameManager.TheDestinyManager.Unlocking)
            {
                if (type > 0 && natalChartItemDic.ContainsKey(type / 1000))
                {
                    ShowUIOfCommonItem(type);
                }
                else if (open && index > 0 && natalChartItemDic[index].level <= 0)
                {
                    natalChartItemDic[index].OnClick(null);
                }
            }

            GameManager.gameManager.TheDestinyManager.ChangeDestinySpiritDetail(false);
        }
    }

    /// <summary>
    /// Reads the prefab's AttributeList by fixed index into each list; the indices must match the
    /// prefab's order, and indices skipped here are not read by this class.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        m_SuiPianPanel = attrList.m_lstGameObj[0];
        m_MingHunPanel = attrList.m_lstGameObj[1];
        m_MingYuanPanel = attrList.m_lstGameObj[2];
        m_LockSeal = attrList.m_lstGameObj[4];
        m_Skill = attrList.m_lstGameObj[5];
        m_AlreadyGetBg = attrList.m_lstGameObj[6];
        m_CuiLianRoot = attrList.m_lstGameObj[7];
        m_CuiLianPrefab = attrList.m_lstGameObj[8];
        m_ItemRoot = attrList.m_lstGameObj[9];
        m_ItemRootTr = m_ItemRoot.transform;
        m_CombatParent = attrList.m_lstGameObj[10];
        m_CombatPrefab = attrList.m_lstGameObj[11];
        m_AttrList = attrList.m_lstGameObj[12];
        m_AttrListTr = m_AttrList.transform;
        m_SquareItem = attrList.m_lstGameObj[13];
        m_MingHunSkillRoot = attrList.m_lstGameObj[14];
        m_MingHunSkillItem = attrList.m_lstGameObj[15];
        animationCurve = attrList.m_lstGameObj[16].GetComponent<TweenScale>();
        animationCurveRevert = attrList.m_lstGameObj[17].GetComponent<TweenScale>();
        m_ChuiLianAttrList = attrList.m_lstGameObj[18];
        m_ChuiLianAttrListTr = m_ChuiLianAttrList.transform;
        m_ChuiLianSquareItem = attrList.m_lstGameObj[19];
        m_SquareItemBg = attrList.m_lstGameObj[24];
        m_MaxLevelBg = attrList.m_lstGameObj[25];
        itemGrid = attrList.m_lstGameObj[26].GetComponent<UIGrid>();
        itemPrefab = attrList.m_lstGameObj[27];
        overviewPanelTP = attrList.m_lstGameObj[29].GetComponent<TweenPosition>();
        // TweenOver runs each time the overview entry tween finishes.
        overviewPanelTP.SetOnFinished(TweenOver);
        overviewPanel = attrList.m_lstGameObj[30];
        detailPanel = attrList.m_lstGameObj[31];

        m_RedPoint3 = attrList.m_lstGameObj[36];
        m_RedPoint4 = attrList.m_lstGameObj[37];
        m_RedPoint5 = attrList.m_lstGameObj[38];
        m_RedPoint6 = attrList.m_lstGameObj[39];
        m_RedPoint7_Pan = attrList.m_lstGameObj[35];
        m_RedPoint7 = attrList.m_lstGameObj[40];
        m_RedPoint12 = attrList.m_lstGameObj[45];
        m_ChuiLianItemBg = attrList.m_lstGameObj[47];
        m_ChuiLianMaxIcon = attrList.m_lstGameObj[48];
        m_ButtonEffectPrefab = attrList.m_lstGameObj[50];
        m_ButtonEffectRoot1 = attrList.m_lstGameObj[51];
        m_ButtonEffectRoot2 = attrList.m_lstGameObj[52];
        m_LeftEffectRoot01 = attrList.m_lstGameObj[54];

        m_TabCenter = attrList.m_lstSprite[0];
        tweenRotation = attrList.m_lstSprite[0].GetComponent<TweenRotation>();
        m_OpenMingHunActiveBtn = attrList.m_lstSprite[1];
        m_OpenMingYuanActiveBtn = attrList.m_lstSprite[2];
        m_MHProgress01 = attrList.m_lstSprite[5];
        m_MHProgress02 = attrList.m_lstSprite[6];
        m_MHProgress03 = attrList.m_lstSprite[7];
        m_MHProgress04 = attrList.m_lstSprite[8];
        m_LeftFragmentName = attrList.m_lstLabel[0];
        m_RightFragmentName = attrList.m_lstLabel[1];
        m_FragmentDesc = attrList.m_lstLabel[2];
        m_GetPath01 = attrList.m_lstLabel[3];
        m_GetPath02 = attrList.m_lstLabel[4];
        m_MingHunNeedLabel = attrList.m_lstLabel[5];
        m_BreakOutLabel = attrList.m_lstLabel[6];
        m_SkillName = attrList.m_lstLabel[8];
        m_SkillDesc = attrList.m_lstLabel[9];
        m_PathName = attrList.m_lstLabel[10];
        m_GetPath03 = attrList.m_lstLabel[11];
        m_GetPath04 = attrList.m_lstLabel[12];
        m_GetPath05 = attrList.m_lstLabel[13];
        // Center tab button; its click closes whichever of the MingHun or MingYuan panels is open.
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(TabCenterBtnClick));
        m_OpenMingHunDeActiveBtn = attrList.m_lstUIButton[1];
        m_OpenMingYuanDeActiveBtn = attrList.m_lstUIButton[2];
        m_GoPreBtn = attrList.m_lstUIButton[3];
        m_GoNextBtn = attrList.m_lstUIButton[4];
        m_GoGoChallengeBtn = attrList.m_lstUIButton[5];
        m_MingHunCloseShowBtn = attrList.m_lstUIButton[6];
        m_MingYuanCloseShowBtn = attrList.m_lstUIButton[7];
        m_BreakOutBtn = attrList.m_lstUIButton[9];
        // These two buttons and the two close buttons wired below call the same close handlers;
        // the IsCloseing flags stop a second call from restarting the animation.
        attrList.m_lstUIButton[10].onClick.Add(new EventDelegate(CloseMingHunShowBtnClick));
        attrList.m_lstUIButton[11].onClick.Add(new EventDelegate(CloseMingYuanShowBtnClick));
        m_ChuiLianBtn = attrList.m_lstUIButton[12];
        attrList.m_lstUIButton[15].onClick.Add(new EventDelegate(CloseDetailPanel));
        m_ChangePanelBtn = attrList.m_lstUIButton[16];

        m_MingHunCloseShowBtn.onClick.Add(new EventDelegate(CloseMingHunShowBtnClick));
        m_MingYuanCloseShowBtn.onClick.Add(new EventDelegate(CloseMingYuanShowBtnClick));
        m_OpenMingHunDeActiveBtn.onClick.Add(new EventDelegate(OpenMingHunPanelDeActiveBtnClick));
        m_OpenMingYuanDeActiveBtn.onClick.Add(new EventDelegate(OpenMingYuanPanelDeActiveBtnClick));
        m_GoPreBtn.onClick.Add(new EventDelegate(GoPreBtnClick));
        m_GoNextBtn.onClick.Add(new EventDelegate(GoNextBtnClick));
        m_GoGoChallengeBtn.onClick.Add(new EventDelegate(GoChallengeBtnClick));
        m_BreakOutBtn.onClick.Add(new EventDelegate(BreakOutBtnClick));
        m_ChuiLianBtn.onClick.Add(new EventDelegate(ChuiLianBtnClick));
        m_ChangePanelBtn.onClick.Add(new EventDelegate(ChangeMissionPanelBtnClick));
        // The first animation curve of the list is handed to the destiny manager.
        GameManager.gameManager.TheDestinyManager.m_Curve = attrList.m_lstAnimCurve[0];
    }

    private void CheckUnlock()
    {
        var mgr = GameManager.gameManager.TheDestinyManager;
        // The coroutine receives UnlockId as an argument before it is reset to -1, so the reset
        // does not affect the unlock already started.
        if (mgr.IsUnlockingByType((int)EDestinyType.Old_Spirit))
        {
            AddAndProcessCoroutine(mgr.UnlockSpirit(mgr.UnlockId, (int)EDestinyType.Old_Spirit));
            mgr.UnlockId = -1;
        }
    }

    /// <summary>
    /// Plays the overview slide-in only when the manager reports the movie state open and no unlock
    /// is running.
    /// </summary>
    private void PlayEnterAni()
    {
        // Null until InitInspector has run, which is the case when OnEnable fires before the load
        // callback.
        if (null != overviewPanelTP)
        {
            bool open = GameManager.gameManager.TheDestinyManager.GetSpiritMovOpenState();
            bool unlocking = GameManager.gameManager.TheDestinyManager.Unlocking;
            if (open && !unlocking)
            {
                // Reset first so every call replays from the start instead of continuing where the
                // last play stopped.
                overviewPanelTP.ResetToBeginning();
                overviewPanelTP.PlayForward();
            }
        }
    }

    private void TweenOver()
    {
        // When the guide display is delayed, the end of the entry tween is where the guide figure
        // becomes visible.
        if (GameManager.gameManager.GuideManager.DelayShow)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SetGuideBeautyVisible, true);
        }
    }

    /// <summary>
    /// Creates one grid entry per Class 3 base row, named after its id and keyed by it; a repeated
    /// id would make Dictionary.Add throw.
    /// </summary>
    private void InitItemGrid()
    {
        List<Tab_DestinyBase> list = DataInstance<Tab_DestinyBase>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            Tab_DestinyBase db = list[i];
            if (null != db && db.Class == 3)
            {
                var go = NGUITools.AddChild(itemGrid.gameObject, itemPrefab, false);
                go.name = db.Id.ToString();
                DestinyUI_NatalChartItem item = new DestinyUI_NatalChartItem(go);
                // UpdateDetailPanel is the click callback each entry receives.
                item.Init(db, UpdateDetailPanel);
                natalChartItemDic.Add(db.Id, item);
            }
        }
        // Repositioned once after all children are added.
        itemGrid.Reposition();
    }

    /// <summary>
    /// Opens the detail view straight on a sub-panel from a cached code id*1000 + panel: 0 lets
    /// UpdateDetailPanel choose, 1 opens MingHun, 2 MingYuan, 3 MingYuan plus the tips of the first
    /// unlockable culture slot. For 12001 CurSelectId becomes 12 and MingHun opens.
    /// </summary>
    private void ShowUIOfCommonItem(int id)
    {
        overviewPanel.SetActive(false);
        detailPanel.SetActive(true);

        TweenAlpha alpha = detailPanel.GetComponent<TweenAlpha>();
        alpha.ResetToBeginning();
        alpha.Play();
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyHideTab, false);

        // CurSelectId must be set before the item click and the panel openers below, which all
        // read it.
        CurSelectId = id / 1000;
        DestinyUI_NatalChartItem.select = true;
        natalChartItemDic[CurSelectId].OnClick();
        switch (id % 1000)
        {
            case 0:
                {
                    UpdateDetailPanel();
                    break;
                }
            case 1:
                {
                    OpenMingHunPanelDeActiveBtnClick();
                    UpDateRedPoint();
                    // MingHun has no culture slots, so their root is hidden explicitly.
                    m_CuiLianRoot.SetActive(false);
                    break;
                }
            case 2:
                {
                    OpenMingYuanPanelDeActiveBtnClick();
                    UpDateRedPoint();
                    break;
                }
            case 3:
                {
                    // Set before the MingYuan panel opens, because its first RefreshCuiLianItem
                    // pass is what reads the flag.
                    IsShowCuilianItemTips = true;
                    OpenMingYuanPanelDeActiveBtnClick();
                    UpDateRedPoint();
                    break;
                }
        }
    }

    /// <summary>
    /// Public click callback given to every grid entry; it reads
    /// DestinyUI_NatalChartItem.selectItem, so an entry must be selected before it runs.
    /// </summary>
    public void UpdateDetailPanel()
    {
        // Scene clicks stay disabled while the detail view is open; CloseDetailPanel enables them
        // again.
        GameManager.gameManager.TheDestinyManager.canOnClick = false;

        overviewPanel.SetActive(false);
        detailPanel.SetActive(true);

        TweenAlpha alpha = detailPanel.GetComponent<TweenAlpha>();
        alpha.ResetToBeginning();
        alpha.Play();
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyHideTab, false);

        CurSelectId = DestinyUI_NatalChartItem.selectItem.itemId;

        // With isFirst true the red-point pass also chooses which sub-panel opens first.
        UpDateRedPoint(true);
    }

    /// <summary>
    /// Closes the detail view; it reads selectItem.itemId, so a selection must still exist when the
    /// close button is pressed.
    /// </summary>
    private void CloseDetailPanel()
    {
        GameManager.gameManager.TheDestinyManager.canOnClick = true;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        LastSekectId2 = -1;
        overviewPanel.SetActive(true);
        detailPanel.SetActive(false);
        // Alpha is forced to 0 so the next open fades in from transparent.
        detailPanel.GetComponent<UIPanel>().alpha = 0F;
        tweenRotation.ResetToBeginning();
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyHideTab, true);

        // An unlocked entry sends the camera to the PART_EXIT state on the id the manager returns
        // for it; a locked one keeps the camera on the entry itself in DETAIL state.
        if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(DestinyUI_NatalChartItem.selectItem.itemId) > 0)
        {
            GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.PART_EXIT);
            int id = GameManager.gameManager.TheDestinyManager.GetBackDetailParamId((int)DestinyCamera.CameraState.PART_EXIT);
            GameManager.gameManager.TheDestinyManager.ChangeTarget(id, (int)EDestinyType.Old_Spirit, -1);
        }
        else
        {
            GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.DETAIL);
            GameManager.gameManager.TheDestinyManager.ChangeTarget(DestinyUI_NatalChartItem.selectItem.itemId, (int)EDestinyType.Old_Spirit, -1);
        }

        GameManager.gameManager.TheDestinyManager.SelectTarget(false);
        GameManager.gameManager.TheDestinyManager.UnselectSpirit((int)EDestinyType.Old_Spirit);
        GameManager.gameManager.TheDestinyManager.ChangeDestinySpiritDetail(false);

        // Culture slots are collapsed, and every grid entry refreshes because levels or items may
        // have changed while the detail view was open.
        ResetCuiLianItemScale();
        foreach (var key in natalChartItemDic.Keys)
        {
            natalChartItemDic[key].UpdateItem();
        }
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyInitRedPointFunc);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateItem);
    }

    /// <summary>
    /// Handles a scene click: an id that is an entry key opens that entry; otherwise it is tried
    /// again as id / 10, so 1234 maps to entry 123. An id matching neither form is ignored.
    /// </summary>
    private void ClickSceneObj(int id)
    {
        // Clicks are ignored while an unlock is running.
        if (GameManager.gameManager.TheDestinyManager.Unlocking)
        {
            return;
        }

        if (natalChartItemDic.ContainsKey(id))
        {
            natalChartItemDic[id].OnClick();
            return;
        }
        else if (natalChartItemDic.ContainsKey((id = id / 10)))
        {
            DestinyUI_NatalChartItem temp = DestinyUI_NatalChartItem.selectItem;
            // The mapped entry opens only when it is unlocked and either nothing is selected or
            // the current selection is unlocked too; in every other case the selection is dropped
            // and the camera returns to the MAIN state.
            if (temp == null && natalChartItemDic[id].level > 0)
            {
                natalChartItemDic[id].OnClick();
                return;
            }
            else if (temp != null && temp.level > 0 && natalChartItemDic[id].level > 0)
            {
                natalChartItemDic[id].OnClick();
                return;
            }
            if (temp != null)
            {
                temp.Unselect();
            }

            GameManager.gameManager.TheDestinyManager.ChangeTarget(10000, (int)EDestinyType.Old_Part, -1);
            GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.MAIN);

            GameManager.gameManager.TheDestinyManager.SelectTarget(false);
        }
    }

    /// <summary>
    /// Returns the id of the first Old_Spirit entry, in list order, that satisfies the per-entry
    /// condition, or -1.
    /// </summary>
    public static int IsMeetCondition()
    {
        int mType;
        return IsMeetCondition(out mType);
    }

    /// <summary>
    /// mType receives the reason of the first match, or -1 when nothing matches or the Destiny
    /// function bit is not set.
    /// </summary>
    public static int IsMeetCondition(out int mType)
    {
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)FunctionOpenType.Destiny))
        {
            List<Tab_DestinyBase> list = GameManager.gameManager.TheDestinyManager.GetDestinyBaseList((int)EDestinyType.Old_Spirit);
            for (int i = 0; i < list.Count; i++)
                if (IsMeetCondition(list[i].Id, out mType))
                    return list[i].Id;
        }

        mType = -1;
        return -1;
    }

    public static bool IsMeetCondition(int id)
    {
        int mType;
        return IsMeetCondition(id, out mType);
    }

    /// <summary>
    /// Red-point condition for one entry. An entry with no row at id - 1 is the head of its chain
    /// and can report type 1 when its mission is held, the level gate passes and the combat check
    /// holds. Otherwise it is checked as locked (previous entry must be unlocked) or unlocked
    /// (level-up costs, then temper, then culture), and the first check that holds sets mType.
    /// </summary>
    public static bool IsMeetCondition(int id, out int mType)
    {
        if (DataInstance<Tab_DestinyBase>.Instance.GetDataById(id - 1) == null)
        {
            Tab_DestinyBase db = DataInstance<Tab_DestinyBase>.Instance.GetDataById(id);
            if (null != db && GameManager.gameManager.MissionManager.IsHaveMission(db.MissionID))
            {
                bool flag = false;
                // A positive HuaShenLevelLimit replaces the player level gate; only when it is 0
                // or less is Level compared with LevelLimit.
                if (db.HuaShenLevelLimit > 0)
                {
                    if (GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel >= db.HuaShenLevelLimit)
                        flag = true;
                }
                else if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= db.LevelLimit)
                    flag = true;

                // Either the manager's combat flag for this entry or a combat value at or above
                // AttributeLessId is enough.
                if (flag && (GameManager.gameManager.TheDestinyManager.IsCombatRedShow(db.Id) || GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= db.AttributeLessId))
                {
                    mType = 1;
                    return true;
                }
            }
        }

        int level = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(id);
        if (level == 0)
        {
            Tab_DestinyBase db = DataInstance<Tab_DestinyBase>.Instance.GetDataById(id);
            // The previous id's level must be above 0, so entries become unlockable in id order.
            if (null != db && GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(id - 1) > 0)
            {
                bool flag = false;
                if (db.HuaShenLevelLimit > 0)
                {
                    if (GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel >= db.HuaShenLevelLimit)
                        flag = true;
                }
                else if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= db.LevelLimit)
                    flag = true;

                if (flag && GameManager.gameManager.MissionManager.IsHaveMission(db.MissionID) && (GameManager.gameManager.TheDestinyManager.IsCombatRedShow(db.Id) || GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= db.AttributeLessId))
                {
                    mType = 1;
                    return true;
                }
            }
        }
        else
        {
            // The next level row is keyed id*1000 + level + 1; for entry 12 at level 24 that is
            // 12025. No row means the entry is at its last level and this check is skipped.
            Tab_DestinyBaseLevelUp up = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(id * 1000 + level + 1);
            if (null != up)
            {
                bool flag = true;
                // Cost ids and counts are parallel lists; an id of -1 marks an unused slot and is
                // skipped, and a single short item clears the flag.
                for (int i = 0; i < up.CostItemIdList.Count; i++)
                {
                    if (up.CostItemIdList[i] != -1 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(up.CostItemIdList[i]) < up.CostItemCountList[i])
                    {
                        flag = false;
                    }
                }

                if (flag)
                {
                    mType = (int)DestinyRedPointManager.SpiritPageRedPointType.MingHun;
                    return true;
                }
            }

            // Temper counts when the cost item is in stock and either no temper data exists yet or
            // some configured attribute (id not -1) is still below MaxPercent.
            Tab_DestinyTemperBase temp = DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(id);
            if (null != temp && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(temp.CostItemId) >= temp.CostItemNum)
            {
                List<int> tempData = GameManager.gameManager.TheDestinyManager.GetTemperData(id);
                if (null != tempData)
                {
                    if (tempData.Count == 0)
                    {
                        mType = (int)DestinyRedPointManager.SpiritPageRedPointType.MingYuan;
                        return true;
                    }
                    for (int i = 0; i < tempData.Count; i++)
                        if (tempData[i] < temp.MaxPercent && temp.AttrIdList[i] != -1)
                        {
                            mType = (int)DestinyRedPointManager.SpiritPageRedPointType.MingYuan;
                            return true;
                        }
                }
            }

            // Culture slots use rows id*1000 + 1 to id*1000 + 5. A slot at level 0 qualifies when
            // its row exists, either the temper total has reached its LimitTemperCount or
            // GetTemperIsMax reports false, and its cost item is in stock.
            List<int> cultureLevel = GameManager.gameManager.TheDestinyManager.GetCultureLevel(id);
            int temperTotalCount = GameManager.gameManager.TheDestinyManager.GetTemperTotalCount(id);
            if (null != cultureLevel)
            {
                if (cultureLevel.Count > 0)
                {
                    for (int i = 0; i < cultureLevel.Count; i++)
                    {
                        if (cultureLevel[i] == 0)
                        {
                            var tempPure = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(id * 1000 + i + 1);
                            if (null != tempPure && (temperTotalCount >= tempPure.LimitTemperCount || !GameManager.gameManager.TheDestinyManager.GetTemperIsMax(id)))
                            {
                                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tempPure.CostItemId) >= tempPure.CostItemCount)
                                {
                                    mType = (int)DestinyRedPointManager.SpiritPageRedPointType.Pure;
                                    return true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // An empty culture list means no slot has a level yet, so all five rows are
                    // checked the same way.
                    for (int i = 0; i < 5; i++)
                    {
                        var tempPure = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(id * 1000 + i + 1);
                        if (null != tempPure && (temperTotalCount >= tempPure.LimitTemperCount || !GameManager.gameManager.TheDestinyManager.GetTemperIsMax(id)))
                        {
                            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tempPure.CostItemId) >= tempPure.CostItemCount)
                            {
                                mType = (int)DestinyRedPointManager.SpiritPageRedPointType.Pure;
                                return true;
                            }
                        }
                    }
                }
            }
        }

        mType = -1;
        return false;
    }

    /// <summary>
    /// Clears every red point and button effect, then recomputes them for CurSelectId:
    /// m_RedPoint7_Pan for an entry whose unlock gates pass, level-up markers and effect root 1
    /// when all costs are in stock, and temper/culture markers. With isFirst it also opens a
    /// sub-panel according to what was lit.
    /// </summary>
    private void UpDateRedPoint(bool isFirst = false)
    {
        if (null != m_RedPoint3 && m_RedPoint3.gameObject.activeSelf)
        {
            m_RedPoint3.SetActive(false);
        }

        if (null != m_RedPoint4 && m_RedPoint4.gameObject.activeSelf)
        {
            m_RedPoint4.SetActive(false);
        }

        if (null != m_RedPoint5 && m_RedPoint5.gameObject.activeSelf)
        {
            m_RedPoint5.SetActive(false);
        }

        if (null != m_RedPoint6 && m_RedPoint6.gameObject.activeSelf)
        {
            m_RedPoint6.SetActive(false);
        }

        if (null != m_RedPoint7 && m_RedPoint7.gameObject.activeSelf)
        {
            m_RedPoint7.SetActive(false);
        }

        if (null != m_RedPoint12 && m_RedPoint12.gameObject.activeSelf)
        {
            m_RedPoint12.SetActive(false);
        }

        if (null != m_ButtonEffectRoot1 && m_ButtonEffectRoot1.activeSelf)
        {
            m_ButtonEffectRoot1.SetActive(false);
        }

        if (null != m_ButtonEffectRoot2 && m_ButtonEffectRoot2.activeSelf)
        {
            m_ButtonEffectRoot2.SetActive(false);
        }

        if (null != m_RedPoint7_Pan && m_RedPoint7_Pan.activeSelf)
        {
            m_RedPoint7_Pan.SetActive(false);
        }

        bool showMingPan = false;
        bool showMingHun = false;
        bool showShengTi = false;
        int natalLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
        // Head-of-chain entries: here the gate compares player Level with LevelLimit only, and the
        // marker shows when the combat flag is set or the combat value reaches AttributeLessId.
        if (DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId - 1) == null)
        {
            Tab_DestinyBase db = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
            if (null != db && GameManager.gameManager.MissionManager.IsHaveMission(db.MissionID) && GameManager.gameManager.PlayerDataPool.AttrData.Level >= db.LevelLimit)
            {
                showMingPan = true;
                bool isShow = GameManager.gameManager.TheDestinyManager.IsCombatRedShow(CurSelectId) || GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= db.AttributeLessId;
                if (null != m_RedPoint7_Pan && m_RedPoint7_Pan.activeSelf!= isShow)
                {
                    m_RedPoint7_Pan.SetActive(isShow);
                }
            }
        }

        // For a locked entry the previous entry must be unlocked, the level reached and the
        // mission held before the marker is considered.
        if (natalLevel == 0)
        {
            Tab_DestinyBase db = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
            if (null != db && GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId - 1) > 0 && GameManager.gameManager.PlayerDataPool.AttrData.Level >= db.LevelLimit && GameManager.gameManager.MissionManager.IsHaveMission(db.MissionID))
            {
                showMingPan = true;
                bool isShow = GameManager.gameManager.TheDestinyManager.IsCombatRedShow(CurSelectId) || GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= db.AttributeLessId;
                if (null != m_RedPoint7_Pan && m_RedPoint7_Pan.activeSelf != isShow)
                {
                    m_RedPoint7_Pan.SetActive(isShow);
                }
            }
        }
        else
        {
            // Same next-level row key as in IsMeetCondition: CurSelectId*1000 + level + 1.
            Tab_DestinyBaseLevelUp baseLevel = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + natalLevel + 1);
            if (null != baseLevel)
            {
                bool flag = true;
                for (int i = 0; i < baseLevel.CostItemIdList.Count; i++)
                {
                    if (baseLevel.CostItemIdList[i] != -1 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(baseLevel.CostItemIdList[i]) < baseLevel.CostItemCountList[i])
                    {
                        flag = false;
                    }
                }

                if (flag)
                {
                    if (null != m_RedPoint3)
                    {
                        m_RedPoint3.SetActive(true);
                    }

                    if (null != m_RedPoint4)
                    {
                        m_RedPoint4.SetActive(true);
                    }

                    if (null != m_RedPoint7)
                    {
                        m_RedPoint7.SetActive(true);
                    }

                    if (null != m_ButtonEffectRoot1)
                    {
                        m_ButtonEffectRoot1.SetActive(true);
                    }
                    showMingHun = true;
                }
            }

            Tab_DestinyTemperBase temp = DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(CurSelectId);
            // This also refreshes the shared curDataList and NotMaxTemper for the selected entry.
            curDataList = GameManager.gameManager.TheDestinyManager.GetTemperData(CurSelectId);
            if (null != curDataList)
            {
                NotMaxTemper = curDataList.Count == 0;
                for (int i = 0; i < curDataList.Count; i++)
                {
                    if (temp != null && curDataList[i] < temp.MaxPercent && temp.AttrIdList[i] != -1)
                    {
                        NotMaxTemper = true;
                    }
                }
            }

            // Temper marker and effect: not maxed and enough cost items. m_RedPoint12 and effect
            // root 2 are only lit by temper, not by the culture checks below.
            if (NotMaxTemper && null != temp && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(temp.CostItemId) >= temp.CostItemNum)
            {
                if (null != m_RedPoint5)
                {
                    m_RedPoint5.SetActive(true);
                }

                if (null != m_RedPoint6)
                {
                    m_RedPoint6.SetActive(true);
                }

                if (null != m_RedPoint12)
                {
                    m_RedPoint12.SetActive(true);
                }

                if (null != m_ButtonEffectRoot2)
                {
                    m_ButtonEffectRoot2.SetActive(true);
                }
                showShengTi = true;
            }

            // Culture slots light only m_RedPoint5 and m_RedPoint6, with the same slot rule as
            // IsMeetCondition.
            List<int> cultureLevel = GameManager.gameManager.TheDestinyManager.GetCultureLevel(CurSelectId);
            int temperTotalCount = GameManager.gameManager.TheDestinyManager.GetTemperTotalCount(CurSelectId);
            if (null != cultureLevel && cultureLevel.Count > 0)
            {
                for (int i = 0; i < cultureLevel.Count; i++)
                {
                    if (cultureLevel[i] == 0)
                    {
                        var tempPure = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 + i + 1);
                        if (null != tempPure && (temperTotalCount >= tempPure.LimitTemperCount || !GameManager.gameManager.TheDestinyManager.GetTemperIsMax(CurSelectId)))
                        {
                            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tempPure.CostItemId) >= tempPure.CostItemCount)
                            {
                                if (null != m_RedPoint5)
                                {
                                    m_RedPoint5.SetActive(true);
                                }

                                if (null != m_RedPoint6)
                                {
                                    m_RedPoint6.SetActive(true);
                                }
                                showShengTi = true;
                            }
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    var tempPure = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 + i + 1);
                    if (null != tempPure && (temperTotalCount >= tempPure.LimitTemperCount || !GameManager.gameManager.TheDestinyManager.GetTemperIsMax(CurSelectId)))
                    {
                        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tempPure.CostItemId) >= tempPure.CostItemCount)
                        {
                            if (null != m_RedPoint5)
                            {
                                m_RedPoint5.SetActive(true);
                            }

                            if (null != m_RedPoint6)
                            {
                                m_RedPoint6.SetActive(true);
                            }
                            showShengTi = true;
                        }
                    }
                }
            }
        }

        // The first sub-panel follows the markers in order MingPan, MingHun, MingYuan; with none
        // lit, a locked entry opens MingPan and an unlocked one MingHun.
        if (isFirst)
        {
            if (showMingPan)
            {
                OpenMingPanPanelDeActiveBtnClick();
            }
            else if (showMingHun)
            {
                MingHunUeOfRedPoint();
            }
            else if (showShengTi)
            {
                MingYuanUeOfRedPoint();
            }
            else if (natalLevel == 0)
            {
                OpenMingPanPanelDeActiveBtnClick();
            }
            else if (natalLevel > 0)
            {
                MingHunUeOfRedPoint();
            }
        }
    }

    /// <summary>
    /// Refreshes every grid entry; handler of the temper red-point event.
    /// </summary>
    private void UpdatePageRedPoint()
    {
        foreach (var key in natalChartItemDic.Keys)
        {
            natalChartItemDic[key].UpdateItem();
        }
    }

    /// <summary>
    /// One-time construction of the dynamic parts: combat display, chart bounds, tween references,
    /// cost item controls, skill parents, the five culture slots and the initial temper snapshots.
    /// </summary>
    private void InitPanel()
    {
#region 战力
        GameObject go = NGUITools.AddChild(m_CombatParent, m_CombatPrefab, false);
        CombatList = this.CheckAndAddComp<CombatShow>(go);
#endregion
        LimitTemperCountList = new List<int>();
        List<Tab_DestinyBase> destinyBaseList = GameManager.gameManager.TheDestinyManager.GetDestinyBaseList((int)EDestinyType.Old_Spirit);
        // Assumes the Old_Spirit list is not empty; its first and last ids bound the previous/next
        // buttons.
        ChartFirstId = destinyBaseList[0].Id;
        ChartLastId = destinyBaseList[destinyBaseList.Count - 1].Id;

        tweenScale1_minghun = m_MingHunCloseShowBtn.GetComponent<TweenScale>();
        tweenScale1_mingyuan = m_MingYuanCloseShowBtn.GetComponent<TweenScale>();
        tweenAlpha_mingpan = m_SuiPianPanel.GetComponent<TweenAlpha>();
        m_MingPanUIPanel = m_SuiPianPanel.GetComponent<UIPanel>();

        // The list is cleared rather than replaced when it already exists, so a second run does
        // not keep stale controls.
        if (null == ItemCtrls)
        {
            ItemCtrls = new List<UIItemCtrl>();
        }
        else
        {
            ItemCtrls.Clear();
        }

        for (int i = 0; i < m_ItemRootTr.childCount; i++)
        {
            GameObject child = m_ItemRootTr.GetChild(i).gameObject;
            ItemCtrls.Add(this.CheckAndAddComp<UIItemCtrl>(child));
        }

        ChuiLianItemCtrl = this.CheckAndAddComp<UIItemCtrl>(m_ChuiLianSquareItem);

        BitNum = Utils.GetBitNumOfItemShowTypeList((int)CommonItemTipsType.DestinyItemSpirit);

        Transform root = m_MingHunSkillRoot.transform;
        // The skill root must have at least five children.
        for (int i = 0; i < 5; i++)
        {
            skillParentArr[i] = root.GetChild(i).gameObject;
        }

        Transform cuiLianRootTr = m_CuiLianRoot.transform;
        // One slot per child of the culture root, each given a star index, a name string and an
        // icon chosen by its position; all share the same background sprite.
        for (int i = 0; i < cuiLianRootTr.childCount; i++)
        {
            string attrBack = "";
            string icon = "";
            GameObject go2 = Object.Instantiate(m_CuiLianPrefab, cuiLianRootTr.GetChild(i));
            CuiLianAttr[i] = this.CheckAndAddComp<DestinyCuiLian>(go2);
            CuiLianAttr[i].SetStar(i);
            attrBack = "NC_CuiLianBg_houtian";
            switch (i)
            {
                case 0:
                    CuiLianAttr[i].SetName(StrDictionary.GetClientDictionaryString(160049));
                    icon = "NC_CuiLianIcon_houtian";
                    break;
                case 1:
                    CuiLianAttr[i].SetName(StrDictionary.GetClientDictionaryString(160050));
                    icon = "NC_CuiLianIcon_xiantian";
                    break;
                case 2:
                    CuiLianAttr[i].SetName(StrDictionary.GetClientDictionaryString(160051));
                    icon = "NC_CuiLianIcon_taiji";
                    break;
                case 3:
                    CuiLianAttr[i].SetName(StrDictionary.GetClientDictionaryString(160052));
                    icon = "NC_CuiLianIcon_wuji";
                    break;
                case 4:
                    CuiLianAttr[i].SetName(StrDictionary.GetClientDictionaryString(160053));
                    icon = "NC_CuiLianIcon_hundun";
                    break;
            }
            CuiLianAttr[i].SetSprite(attrBack, icon);
        }

        // Each spirit entry's current temper data is stored as its previous snapshot, so the first
        // comparison in ShowChuiLianSubPanel is against the state at load time.
        List<Tab_DestinyBase> baseList = GameManager.gameManager.TheDestinyManager.GetDestinyBaseList((int)EDestinyType.Old_Spirit);
        for (int i = 0; i < baseList.Count; i++)
        {
            GameManager.gameManager.TheDestinyManager.SetPreviousTemperData(baseList[i].Id, GameManager.gameManager.TheDestinyManager.GetTemperData(baseList[i].Id));
        }

        // The MingPan skill widget is display only.
        m_Skill.gameObject.GetComponent<UIButton>().isEnabled = false;
        // One effect instance is created under each button effect root; UpDateRedPoint later
        // toggles the roots, not the instances.
        Object.Instantiate(m_ButtonEffectPrefab, m_ButtonEffectRoot1.transform);
        Object.Instantiate(m_ButtonEffectPrefab, m_ButtonEffectRoot2.transform);
    }

    /// <summary>
    /// Activates one sub-panel: 1 MingPan, 2 MingHun, 3 MingYuan. Cases 1 and 3 collapse the
    /// culture slots; case 3 renders the temper data and then scales the slots in.
    /// </summary>
    private void SwitchPanel(int index)
    {
        switch (index)
        {
            case 1:
                m_SuiPianPanel.SetActive(true);
                m_MingHunPanel.SetActive(false);
                m_MingYuanPanel.SetActive(false);
                m_CuiLianRoot.SetActive(false);
                m_MingHunSkillRoot.SetActive(false);
                ResetCuiLianItemScale();
                break;
            case 2:
                m_SuiPianPanel.SetActive(false);
                m_MingYuanPanel.SetActive(false);
                m_MingHunPanel.SetActive(true);
                m_MingHunSkillRoot.SetActive(true);
                // Opening animation with the same parameters the coroutine variants use.
                UIAnimationUtil.Animation_ShowDestiny(m_MingHunPanel, 700F, 0.4F, null);
                SetTweenScaleValue(tweenScale1_minghun);
                ShowMingHunPanel();
                break;
            case 3:
                m_SuiPianPanel.SetActive(false);
                m_MingHunPanel.SetActive(false);
                m_MingYuanPanel.SetActive(true);
                m_MingHunSkillRoot.SetActive(false);
                ResetCuiLianItemScale();
                UIAnimationUtil.Animation_ShowDestiny(m_MingYuanPanel, 700F, 0.4F, null);
                SetTweenScaleValue(tweenScale1_mingyuan);
                ShowMingYuanPanel();
                ShowCuiLianItem();
                break;
        }
    }

    private void CheckToClose()
    {

    }

    /// <summary>
    /// Coroutine variant of opening MingHun, used by the red-point path: MingPan is rendered and
    /// faded in for one frame, then replaced by MingHun. ShowMingPanPanel sets openPanelType, which
    /// ShowMingHunPanel overwrites after the yield.
    /// </summary>
    private IEnumerator ShowMingHunUE()
    {
        m_SuiPianPanel.SetActive(false);
        m_MingYuanPanel.SetActive(false);
        m_MingHunPanel.SetActive(false);
        m_MingPanUIPanel.alpha = 0F;
        m_CuiLianRoot.gameObject.SetActive(false);
        ShowMingPanPanel();
        m_SuiPianPanel.gameObject.SetActive(true);
        tweenAlpha_mingpan.ResetToBeginning();
        tweenAlpha_mingpan.PlayForward();
        ResetCuiLianItemScale();
        // Waits one frame before switching panels.
        yield return null;
        m_SuiPianPanel.SetActive(false);
        ShowMingHunPanel();
        m_MingHunSkillRoot.SetActive(true);
        m_MingHunPanel.SetActive(true);
        UIAnimationUtil.Animation_ShowDestiny(m_MingHunPanel, 700F, 0.4F, null);
        SetTweenScaleValue(tweenScale1_minghun);
    }

    /// <summary>
    /// Same sequence as ShowMingHunUE but ending on MingYuan, where ShowMingYuanPanel fills the
    /// slot data before ShowCuiLianItem scales the slots in.
    /// </summary>
    private IEnumerator ShowMingYuanUE()
    {
        m_SuiPianPanel.SetActive(false);
        m_MingYuanPanel.SetActive(false);
        m_MingHunPanel.SetActive(false);
        m_MingPanUIPanel.alpha = 0F;
        m_CuiLianRoot.gameObject.SetActive(false);
        ShowMingPanPanel();
        m_SuiPianPanel.gameObject.SetActive(true);
        tweenAlpha_mingpan.ResetToBeginning();
        tweenAlpha_mingpan.PlayForward();
        ResetCuiLianItemScale();
        yield return null;
        m_SuiPianPanel.SetActive(false);
        ShowMingYuanPanel();
        ShowCuiLianItem();
        m_MingYuanPanel.SetActive(true);
        UIAnimationUtil.Animation_ShowDestiny(m_MingYuanPanel, 700F, 0.4F, null);
        SetTweenScaleValue(tweenScale1_mingyuan);
    }

    /// <summary>
    /// Shows one of each tab's button/sprite pair: 1 both tabs clickable, 2 the MingHun sprite
    /// active, 3 the MingYuan sprite active.
    /// </summary>
    private void SetSelectButtonState(int index)
    {
        switch (index)
        {
            case 1:
                m_OpenMingHunDeActiveBtn.gameObject.SetActive(true);
                m_OpenMingHunActiveBtn.gameObject.SetActive(false);
                m_OpenMingYuanDeActiveBtn.gameObject.SetActive(true);
                m_OpenMingYuanActiveBtn.gameObject.SetActive(false);
                break;
            case 2:
                m_OpenMingHunDeActiveBtn.gameObject.SetActive(false);
                m_OpenMingHunActiveBtn.gameObject.SetActive(true);
                m_OpenMingYuanDeActiveBtn.gameObject.SetActive(true);
                m_OpenMingYuanActiveBtn.gameObject.SetActive(false);
                break;
            case 3:
                m_OpenMingHunDeActiveBtn.gameObject.SetActive(true);
                m_OpenMingHunActiveBtn.gameObject.SetActive(false);
                m_OpenMingYuanDeActiveBtn.gameObject.SetActive(false);
                m_OpenMingYuanActiveBtn.gameObject.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Each button is first shown and then hidden when no base row exists at the neighbouring id,
    /// so entry 12 loses the previous button when row 11 is missing.
    /// </summary>
    private void SetPreAndNextBtnState()
    {
        if (!m_GoPreBtn.gameObject.activeSelf)
        {
            m_GoPreBtn.gameObject.SetActive(true);
        }

        if (DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId - 1) == null)
        {
            m_GoPreBtn.gameObject.SetActive(false);
        }

        if (!m_GoNextBtn.gameObject.activeSelf)
        {
            m_GoNextBtn.gameObject.SetActive(true);
        }

        if (DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId + 1) == null)
        {
            m_GoNextBtn.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The curve runs 0 to 1 to 0, so the button scales from 1 down to 0.8 and back once, over 0.3
    /// s after a 0.5 s delay. onFinished is cleared first so callbacks from earlier uses do not
    /// fire.
    /// </summary>
    private void SetTweenScaleValue(TweenScale scale)
    {
        scale.onFinished.Clear();
        scale.from = Vector3.one;
        scale.to = new Vector3(0.8F, 0.8F, 0.8F);
        scale.animationCurve = new AnimationCurve(new Keyframe(0F, 0F, 0F, 0F), new Keyframe(0.5F, 1F, 0F, 0F), new Keyframe(1F, 0F, 0F, 0F));
        scale.style = UITweener.Style.Once;
        scale.duration = 0.3F;
        scale.delay = 0.5F;
        scale.ResetToBeginning();
        scale.Play();
        // The breathing loop replaces this one-shot pulse after one second.
        AddAndProcessCoroutine(ShowBreathCloseBtn(scale));
    }

    /// <summary>
    /// After one second the same tween becomes a looping pulse down to 0.9 over 2 s, with the same
    /// 0-1-0 curve.
    /// </summary>
    private IEnumerator ShowBreathCloseBtn(TweenScale scale)
    {
        yield return new WaitForSeconds(1.0F);
        scale.from = Vector3.one;
        scale.to = new Vector3(0.9F, 0.9F, 0.9F);
        scale.animationCurve = new AnimationCurve(new Keyframe(0F, 0F, 0F, 0F), new Keyframe(0.5F, 1F, 0F, 0F), new Keyframe(1F, 0F, 0F, 0F));
        scale.style = UITweener.Style.Loop;
        scale.duration = 2F;
        scale.delay = 0.5F;
        scale.ResetToBeginning();
        scale.Play();
    }

    /// <summary>
    /// Finishes closing MingHun or MingYuan: if MingYuan was open its slots play the reverse scale
    /// first, then after 0.2 s both close guards are cleared and MingPan is rendered and faded in.
    /// isMingYuan is true when called from CloseMingHunShowBtnClick and selects which tab pair is
    /// reset.
    /// </summary>
    private IEnumerator DelayShowMingPanPanel(bool isMingYuan)
    {
        if (openPanelType == OpenPanelType.MingYuanPanel)
        {
            ShowCuiLianItemReverse();
        }
        yield return new WaitForSeconds(0.2F);
        IsCloseingMingYuan = false;
        IsCloseingMingHun = false;
        ShowMingPanPanel();
        m_SuiPianPanel.gameObject.SetActive(true);
        tweenAlpha_mingpan.ResetToBeginning();
        tweenAlpha_mingpan.PlayForward();
        if (isMingYuan)
        {
            m_OpenMingHunDeActiveBtn.gameObject.SetActive(true);
            m_OpenMingHunActiveBtn.gameObject.SetActive(false);
        }
        else
        {
            m_OpenMingYuanDeActiveBtn.gameObject.SetActive(true);
            m_OpenMingYuanActiveBtn.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// On MingPan the click does nothing.
    /// </summary>
    private void TabCenterBtnClick()
    {
        switch (openPanelType)
        {
            case OpenPanelType.MingHunPanel:
                CloseMingHunShowBtnClick();
                break;
            case OpenPanelType.MingYuanPanel:
                CloseMingYuanShowBtnClick();
                break;
        }
    }

    /// <summary>
    /// The close animation and the delayed MingPan reopen run in parallel; MingPan's alpha is
    /// zeroed so its fade-in starts from transparent.
    /// </summary>
    private void CloseMingHunShowBtnClick()
    {
        if (IsCloseingMingHun)
        {
            return;
        }
        // Rotation type 3 runs before the guard is set; a second click still returns at the guard
        // above.
        ChangeTabCenterAni(3, false);
        IsCloseingMingHun = true;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIAnimationUtil.Animation_CloseDestiny(m_MingHunPanel, 700F, 0.4F, 0.3F);
        m_MingPanUIPanel.alpha = 0F;
        AddAndProcessCoroutine(DelayShowMingPanPanel(true));
    }

    private void CloseMingYuanShowBtnClick()
    {
        if (IsCloseingMingYuan)
        {
            return;
        }
        IsCloseingMingYuan = true;
        ChangeTabCenterAni(2, false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIAnimationUtil.Animation_CloseDestiny(m_MingYuanPanel, 700F, 0.4F, 0.3F);
        m_MingPanUIPanel.alpha = 0F;
        AddAndProcessCoroutine(DelayShowMingPanPanel(false));

    }

    /// <summary>
    /// Opens MingPan without a coroutine; used when the red-point pass chooses it.
    /// </summary>
    private void OpenMingPanPanelDeActiveBtnClick()
    {
        SwitchPanel(1);
        SetSelectButtonState(1);
        ShowMingPanPanel();
    }

    /// <summary>
    /// Leaving MingYuan first reverses the slot scale animation. Rotation type 4 reads which tab
    /// sprite is active, so it has to run before SetSelectButtonState(2) changes them.
    /// </summary>
    private void OpenMingHunPanelDeActiveBtnClick()
    {
        ChangeTabCenterAni(4);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (openPanelType == OpenPanelType.MingYuanPanel)
        {
            ShowCuiLianItemReverse();
        }
        SwitchPanel(2);
        SetSelectButtonState(2);
        ShowMingHunPanel();
        tweenRotation.PlayForward();
        UpDateRedPoint();
    }

    /// <summary>
    /// Red-point variant: opens MingHun through the coroutine and marks the tab.
    /// </summary>
    private void MingHunUeOfRedPoint()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        AddAndProcessCoroutine(ShowMingHunUE());
        SetSelectButtonState(2);
    }

    /// <summary>
    /// MingYuan is gated by its function bit; when closed, only the locked tip from
    /// Tab_FunctionBase is shown and nothing changes.
    /// </summary>
    private void OpenMingYuanPanelDeActiveBtnClick()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)FunctionOpenType.MingYuan))
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(DataInstance<Tab_FunctionBase>.Instance.GetDataById((int)FunctionOpenType.MingYuan).LockedTipsID));
            return;
        }
        // Rotation type 1 reads the MingHun sprite state, so it runs before
        // SetSelectButtonState(3).
        ChangeTabCenterAni(1);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        SwitchPanel(3);
        SetSelectButtonState(3);
        UpDateRedPoint();
    }

    private void MingYuanUeOfRedPoint()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        AddAndProcessCoroutine(ShowMingYuanUE());
        SetSelectButtonState(3);
    }

    /// <summary>
    /// Unity's overloaded == treats a destroyed object as null, so clicks after destruction return
    /// early. With ChartFirstId 10, entry 12 steps to 11; at 10 the id stays and the current panel
    /// is redrawn for it.
    /// </summary>
    private void GoPreBtnClick()
    {
        if(null == gameObject)
        {
            return;
        }
        ChangeTabCenterAni(0, false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (CurSelectId > ChartFirstId)
        {
            CurSelectId--;
        }

        // The panel is redrawn for the new id before the grid entry is clicked, which moves the
        // grid selection.
        GoNextAndPreUE();
        if (natalChartItemDic.ContainsKey(CurSelectId))
        {
            natalChartItemDic[CurSelectId].OnClick();
        }
    }

    /// <summary>
    /// Mirror of GoPreBtnClick: steps up to ChartLastId and rotates the center tab in the next
    /// direction.
    /// </summary>
    private void GoNextBtnClick()
    {
        if (null == gameObject)
        {
            return;
        }
        ChangeTabCenterAni(0, true);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (CurSelectId < ChartLastId)
        {
            CurSelectId++;
        }

        GoNextAndPreUE();
        if (natalChartItemDic.ContainsKey(CurSelectId))
        {
            natalChartItemDic[CurSelectId].OnClick();
        }
    }

    /// <summary>
    /// Redraws the current sub-panel for the new CurSelectId without changing panels, restarting
    /// slot and button animations. UpDateRedPoint(true) at the end may still open another sub-panel
    /// when its markers say so.
    /// </summary>
    private void GoNextAndPreUE()
    {
        switch (openPanelType)
        {
            case OpenPanelType.MingPanPanel:
                ShowMingPanPanel();
                break;
            case OpenPanelType.MingHunPanel:
                ResetCuiLianItemScale();
                // false: no item effects, since the redraw is not a level-up.
                ShowMingHunPanel(false);
                m_MingPanUIPanel.alpha = 0F;
                m_CuiLianRoot.gameObject.SetActive(false);
                if (openPanelType == OpenPanelType.MingHunPanel)
                {
                    m_SuiPianPanel.gameObject.SetActive(true);
                    tweenAlpha_mingpan.ResetToBeginning();
                    tweenAlpha_mingpan.PlayForward();
                }
                m_SuiPianPanel.SetActive(false);
                SetTweenScaleValue(tweenScale1_minghun);
                break;
            case OpenPanelType.MingYuanPanel:
                openPanelType = OpenPanelType.MingYuanPanel;
                ShowCuiLianItemReverse();
                ShowMingYuanPanel();
                m_MingPanUIPanel.alpha = 0F;
                if (openPanelType == OpenPanelType.MingYuanPanel)
                {
                    m_SuiPianPanel.gameObject.SetActive(true);
                    tweenAlpha_mingpan.ResetToBeginning();
                    tweenAlpha_mingpan.PlayForward();
                }
                m_SuiPianPanel.SetActive(false);
                m_CuiLianRoot.gameObject.SetActive(true);
                ShowCuiLianItem();
                SetTweenScaleValue(tweenScale1_mingyuan);
                break;
        }
        UpDateRedPoint(true);
        IsShowingNextAndPreUE = false;
    }

    /// <summary>
    /// Chooses start and end angles of the center tab rotation: type 0 navigation, 1 opening
    /// MingYuan, 2 closing MingYuan, 3 closing MingHun, 4 opening MingHun. Parity of UeCount
    /// (MingPan) or UeCount2 (other panels) alternates half turns: with UeCount 0 the tab turns -45
    /// to 135, and the next call, with UeCount 1, 135 to 315.
    /// </summary>
    private void ChangeTabCenterAni(int changeType, bool IsNext=false)
    {
        // Reversing direction adds one to both counters, so the next half turn continues from the
        // angle the opposite direction left behind.
        if (PreNext != IsNext)
        {
            UeCount2++;
            UeCount++;
        }
        PreNext = IsNext;

        switch (changeType)
        {
            case 0:
                if (openPanelType == OpenPanelType.MingPanPanel)
                {
                    if (UeCount % 2 == 0)
                    {
                        tweenRotation.from = new Vector3(0, 0, -45);
                        tweenRotation.to = new Vector3(0, 0, 135);
                    }
                    else
                    {
                        tweenRotation.from = new Vector3(0, 0, 135);
                        tweenRotation.to = new Vector3(0, 0, 315);
                    }
                    UeCount++;
                }
                else
                {
                    if (UeCount2 % 2 == 0)
                    {
                        tweenRotation.from = new Vector3(0, 0, 0);
                        tweenRotation.to = new Vector3(0, 0, 180);
                    }
                    else
                    {
                        tweenRotation.from = new Vector3(0, 0, 180);
                        tweenRotation.to = new Vector3(0, 0, 360);
                    }
                    UeCount2++;
                }

                // Next plays the tween in reverse, previous plays it forward.
                if (IsNext)
                {
                    tweenRotation.PlayReverse();
                }
                else
                {
                    tweenRotation.PlayForward();
                }
                tweenRotation.ResetToBeginning();
                break;
            case 1:
                if (m_OpenMingHunActiveBtn.gameObject.activeSelf)
                {
                    if (UeCount2 % 2 == 1)
                    {
                        tweenRotation.from = new Vector3(0, 0, 0);
                        tweenRotation.to = new Vector3(0, 0, -90);
                    }
                    else
                    {
                        tweenRotation.from = new Vector3(0, 0, 180);
                        tweenRotation.to = new Vector3(0, 0, 90);
                    }
                }
                else
                {
                    tweenRotation.from = new Vector3(0, 0, 135);
                    tweenRotation.to = new Vector3(0, 0, 270);
                }

                tweenRotation.PlayForward();
                tweenRotation.ResetToBeginning();
                break;
            case 2:
                if (UeCount2 % 2 == 1)
                {
                    tweenRotation.from = new Vector3(0, 0, 270);
                    tweenRotation.to = new Vector3(0, 0, 135);
                }
                else
                {
                    tweenRotation.from = new Vector3(0, 0, 360);
                    tweenRotation.to = new Vector3(0, 0, 135);
                }

                // Closing MingYuan sets UeCount2 to 1, so the next rotation on the other panels
                // starts from the odd-parity angles.
                UeCount2 = 1;
                tweenRotation.PlayForward();
                tweenRotation.ResetToBeginning();
                break;
            case 3:
                tweenRotation.from = new Vector3(0, 0, 135);
                tweenRotation.to = new Vector3(0, 0, 0);
                tweenRotation.PlayReverse();
                tweenRotation.ResetToBeginning();
                break;
            case 4:
                if (m_OpenMingYuanActiveBtn.gameObject.activeSelf)
                {
                    // LastCount2 equal to UeCount2 means no navigation or direction change
                    // happened since the last call.
                    if (LastCount2 == UeCount2)
                    {
                        tweenRotation.from = new Vector3(0, 0, -90);
                        tweenRotation.to = new Vector3(0, 0, 0);
                    }
                    else if (UeCount2 % 2 == 1)
                    {
                        tweenRotation.from = new Vector3(0, 0, 90);
                        tweenRotation.to = new Vector3(0, 0, 180);
                    }
                    else
                    {
                        tweenRotation.from = new Vector3(0, 0, 0);
                        tweenRotation.to = new Vector3(0, 0, 90);
                    }
                }
                else
                {
                    tweenRotation.from = new Vector3(0, 0, 135);
                    tweenRotation.to = new Vector3(0, 0, 0);
                }

                tweenRotation.PlayForward();
                tweenRotation.ResetToBeginning();
                break;
        }
        // Stored so the next type 4 call can tell whether UeCount2 changed in between.
        LastCount2 = UeCount2;
    }

    /// <summary>
    /// Requests the copy scene with the selected entry id as ArtifactId.
    /// </summary>
    private void GoChallengeBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_RequestArtifactCopyScene msg = new CG_RequestArtifactCopyScene();
        msg.ArtifactId = CurSelectId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Level-up click: a locked entry shows a tip with its copy scene name; no next row means
    /// nothing happens; a short cost item shows a tip. Otherwise effects play and CG_LevelUpDestiny
    /// is sent for CurSelectId.
    /// </summary>
    private void BreakOutBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int natalChatLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
        if (natalChatLevel == 0)
        {
            Tab_DestinyBase db = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
            Tab_CopySceneLimit cp = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(db.CopySceneID);
            MessageTipManager.ShowTips(160020,cp.Name);
            return;
        }

        Tab_DestinyBaseLevelUp tempBase = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + natalChatLevel + 1);
        if (tempBase == null)
            return;

        for (int i = 0; i < tempBase.CostItemIdList.Count; i++)
        {
            if (tempBase.CostItemIdList[i] != -1 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tempBase.CostItemIdList[i]) < tempBase.CostItemCountList[i])
            {
                MessageTipManager.ShowTips(160021);
                return;
            }
        }

        // Every visible attribute row gets the rise effect, except child 3, which gets it only
        // when value index 2 grows; the arrays come from the last ShowMingHunPanel render.
        for (int i = 0; i < m_AttrListTr.childCount; i++)
        {
            GameObject go = m_AttrListTr.GetChild(i).gameObject;
            if (go.activeSelf)
            {
                if (i == 3)
                {
                    if (nextAttrValue[i - 1] > curAttrValue[i - 1])
                    {
                        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", go, 0, "BSkillEffect", 2000);
                    }
                }
                else
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", go, 0, "BSkillEffect", 2000);
                }
            }
        }

        // Target levels 25, 50, 75 and 100 add a skill effect on skill parents 1 to 4, so going
        // from level 49 to 50 targets skillParentArr[2]; every other level gets the plain level
        // effect.
        switch (natalChatLevel + 1)
        {
            case 25:
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_07", m_LeftEffectRoot01, 0, "LevelUpEffect", 1500);
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_014", skillParentArr[1], 0, "SkillEffect", 1500);
                break;
            case 50:
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_07", m_LeftEffectRoot01, 0, "LevelUpEffect", 1500);
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_014", skillParentArr[2], 0, "SkillEffect", 1500);
                break;
            case 75:
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_07", m_LeftEffectRoot01, 0, "LevelUpEffect", 1500);
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_014", skillParentArr[3], 0, "SkillEffect", 1500);
                break;
            case 100:
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_07", m_LeftEffectRoot01, 0, "LevelUpEffect", 1500);
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_014", skillParentArr[4], 0, "SkillEffect", 1500);
                break;
            default:
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_06", m_LeftEffectRoot01, 0, "LevelUpEffect", 1500);
                break;
        }

        CG_LevelUpDestiny msg = new CG_LevelUpDestiny();
        msg.tabId = CurSelectId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Temper click: needs an unlocked entry and enough of the temper cost item, otherwise a tip;
    /// the request carries CurSelectId as TemperId.
    /// </summary>
    private void ChuiLianBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId) == 0)
        {
            Tab_DestinyBase db = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
            Tab_CopySceneLimit cp = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(db.CopySceneID);
            MessageTipManager.ShowTips(160032, cp.Name);
            return;
        }

        Tab_DestinyTemperBase temp = DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(CurSelectId);
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(temp.CostItemId) < temp.CostItemNum)
        {
            MessageTipManager.ShowTips(160031);
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(23035);
            CG_DestinyTemper msg = new CG_DestinyTemper();
            msg.TemperId = CurSelectId;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    /// <summary>
    /// Leaves the destiny page for the mission UI and, once it is shown, selects m_MissionId in the
    /// Other list; the id is the one ShowMingPanPanel stored with the button.
    /// </summary>
    private void ChangeMissionPanelBtnClick()
    {
        UIManager.CloseUI((int)EUIType.DestinyPage, true);
        UIManager.ShowUI((int)EUIType.Mission, (bSync, vParam) =>
        {
            CEventManager.Instance.FireEvent<MissionType, int, bool>(EEventType.Event_SetMissionListSelect, MissionType.Other, m_MissionId, true);
        });
    }

    /// <summary>
    /// Culture unlock for one slot, fired with the slot index by the slot tips button. Checks in
    /// order: entry unlocked; when GetTemperIsMax reports true, the temper total must reach the
    /// slot's LimitTemperCount; cost item in stock. On success the unlock effect plays and the
    /// request follows later.
    /// </summary>
    private void PeiYuanBtnClick(int index)
    {
        if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId) == 0)
        {              
            Tab_DestinyBase db = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
            Tab_CopySceneLimit cp = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(db.CopySceneID);
            MessageTipManager.ShowTips(160033, cp.Name);
            return;
        }
        // Slot index 0 to 4 maps to row CurSelectId*1000 + index + 1.
        Tab_DestinyCultureLevelUp tempPure = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 + index + 1);
        if (GameManager.gameManager.TheDestinyManager.GetTemperIsMax(CurSelectId) && null != tempPure && GameManager.gameManager.TheDestinyManager.GetTemperTotalCount(CurSelectId) < tempPure.LimitTemperCount)
        {
            MessageTipManager.ShowTips(160034);
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tempPure.CostItemId) < tempPure.CostItemCount)
        {
            MessageTipManager.ShowTips(160035);
        }
        else
        {
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TM_mingyuan_05", CuiLianAttr[index].gameObject, 0, "UnLockEffect", 1500);
            AddAndProcessCoroutine(DelayUnLockCuiLianItem(index));
        }
    }

    /// <summary>
    /// CurSelectId is read before the delay starts, so switching fragments during the wait still
    /// sends the request for the clicked one.
    /// </summary>
    private IEnumerator DelayUnLockCuiLianItem(int index)
    {
        int selectId = CurSelectId;
        // The 0.5 s gap lies between the unlock effect started in PeiYuanBtnClick and the request.
        yield return new WaitForSeconds(0.5f);
        CG_DestinyCulture msg = new CG_DestinyCulture();
        msg.CultureId = selectId;
        msg.CultureIndex = index;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void CloseCommonItemTips()
    {
        UIManager.CloseUI((int)EUIType.CommonItemTips, true);
    }

    /// <summary>
    /// Renders MingPan for CurSelectId: name, subtitle, description, first passive skill, then
    /// either the unlock requirements (locked) or the unlocked look. Requirement text is layered:
    /// later SetLabel calls overwrite earlier ones on m_GetPath02, and the challenge button appears
    /// only when all gates pass and the mission is held or has no row.
    /// </summary>
    private void ShowMingPanPanel()
    {
        // UpdateComabt runs first and overwrites the shared curDataList.
        UpdateComabt();
        SetPreAndNextBtnState();
        // Set before the null check, so even an id without a row counts as showing MingPan.
        openPanelType = OpenPanelType.MingPanPanel;
        Tab_DestinyBase db = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
        if (null == db)
        {
            return;
        }

        m_GoGoChallengeBtn.gameObject.SetActive(false);
        m_ChangePanelBtn.gameObject.SetActive(false);

        List<Tab_DestinyBase> destinyBaseList = GameManager.gameManager.TheDestinyManager.GetDestinyBaseList((int)EDestinyType.Old_Spirit);
        if (null != destinyBaseList && destinyBaseList.Count > 0)
        {
            // An extra hide for the first and last entry of the list, on top of the neighbour
            // check in SetPreAndNextBtnState.
            if (db.Id == destinyBaseList[0].Id)
            {
                m_GoPreBtn.gameObject.SetActive(false);
            }
            else if (db.Id == destinyBaseList[destinyBaseList.Count - 1].Id)
            {
                m_GoNextBtn.gameObject.SetActive(false);
            }
        }

        UIManager.SetLabel(m_LeftFragmentName, db.Name);
        UIManager.SetLabel(m_RightFragmentName, db.SubTitle);
        UIManager.SetLabel(m_FragmentDesc, StrDictionary.GetClientDictionaryString(db.DescId));

        int natalLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
        DestinySkill skill = this.CheckAndAddComp<DestinySkill>(m_Skill);
        // PassiveSkillList[0] is the skill shown here; the widget is drawn locked while the entry
        // is at level 0.
        Tab_DestinySkill destinySkill = DataInstance<Tab_DestinySkill>.Instance.GetDataById(db.PassiveSkillList[0]);
        Tab_PassiveSkillBase passiveSkill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(destinySkill.PassiveSkillId);
        if (null != passiveSkill)
        {
            skill.InitSkill(passiveSkill.Icon, natalLevel == 0, 0, CurSelectId, DestinySkillType.MingHunSkill);
            UIManager.SetLabel(m_SkillName, passiveSkill.Name);
            UIManager.SetLabel(m_SkillDesc, StrDictionary.GetClientDictionaryString(passiveSkill.SkillDescId));
        }
        if (natalLevel == 0)
        {
            m_CombatParent.gameObject.SetActive(false);
            m_LockSeal.gameObject.SetActive(true);
            m_GetPath01.gameObject.SetActive(true);
            m_GetPath02.gameObject.SetActive(true);
            m_GetPath03.text = "";
            m_GetPath04.text = "";
            m_GetPath05.text = "";
            // Base position of the challenge button; each gold attack requirement below moves it
            // down 30 units, so with both present it ends at y = -312.
            m_GoGoChallengeBtn.transform.localPosition = new Vector3(283.8f, -252f, 0);
            m_PathName.gameObject.SetActive(true);
            m_AlreadyGetBg.SetActive(false);
            UIManager.SetLabel(m_GetPath01, db.Getpath);

            Tab_DestinyBase dbLast = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId - 1);
            // Head of chain: only the level gate and the entry's mission decide what is shown.
            if (dbLast == null)
            {
                bool flag = true;
                if (db.HuaShenLevelLimit > 0)
                {
                    if (GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel < db.HuaShenLevelLimit)
                    {
                        UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160041, db.HuaShenLevelLimit));
                        flag = false;
                    }
                }
                else if (GameManager.gameManager.PlayerDataPool.AttrData.Level < db.LevelLimit)
                {
                    // Limits of 350 and above use a second string with the value minus 350, so a
                    // LevelLimit of 380 is shown as 30.
                    if (db.LevelLimit < 350)
                    {
                        UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160039, db.LevelLimit));
                    }
                    else
                    {
                        UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160040, db.LevelLimit-350));
                    }
                    flag = false;
                }

                if (flag)
                {
                    // Mission held: challenge button plus the fight requirement. Gold attack
                    // limits of -1 are unused; if either is set they replace the combat value line
                    // and m_GetPath02 is cleared.
                    if (GameManager.gameManager.MissionManager.IsHaveMission(db.MissionID))
                    {
                        m_GoGoChallengeBtn.gameObject.SetActive(true);
                        Tab_DestinyBase tab = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
                        if (tab.GoldAttackIce > -1 || tab.GoldAttackFire > -1)
                        {
                            m_GetPath05.text = StrDictionary.GetClientDictionaryString(160069);
                            if (tab.GoldAttackIce > -1)
                            {
                                int mGoldAttackIce = GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackIce;
                                if (mGoldAttackIce >= tab.GoldAttackIce)
                                {
                                    UIManager.SetLabel(m_GetPath03, StrDictionary.GetClientDictionaryString(160067, mGoldAttackIce, GetCombatString(tab.GoldAttackIce)));
                                }
                                else
                                {
                                    UIManager.SetLabel(m_GetPath03, StrDictionary.GetClientDictionaryString(160068, mGoldAttackIce, GetCombatString(tab.GoldAttackIce)));
                                }
                                Vector3 tempV = m_GoGoChallengeBtn.transform.localPosition;
                                m_GoGoChallengeBtn.transform.localPosition = tempV + new Vector3(0, -30f, 0);
                            }
                            if (tab.GoldAttackFire > -1)
                            {
                                int mGoldAttackFire = GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackFire;
                                if (mGoldAttackFire >= tab.GoldAttackFire)
                                {
                                    UIManager.SetLabel(m_GetPath04, StrDictionary.GetClientDictionaryString(160065, mGoldAttackFire, GetCombatString(tab.GoldAttackFire)));
                                }
                                else
                                {
                                    UIManager.SetLabel(m_GetPath04, StrDictionary.GetClientDictionaryString(160066, mGoldAttackFire, GetCombatString(tab.GoldAttackFire)));
                                }
                                Vector3 tempV = m_GoGoChallengeBtn.transform.localPosition;
                                m_GoGoChallengeBtn.transform.localPosition = tempV + new Vector3(0, -30f, 0);
                            }
                            UIManager.SetLabel(m_GetPath02, "");
                        }
                        else
                        {
                            long mCombatValue = tab.AttributeLessId;
                            if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= mCombatValue)
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160054, GetCombatString(mCombatValue)));
                            }
                            else
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160055, GetCombatString(mCombatValue)));
                            }
                            // Showing the combat requirement clears the entry's combat flag in the
                            // manager, which IsMeetCondition and UpDateRedPoint read.
                            GameManager.gameManager.TheDestinyManager.SetCombatRedShow(CurSelectId, false);
                        }
                    }
                    else
                    {
                        // Mission not held: with a mission row the change-panel button and mission
                        // text appear and m_MissionId is stored (type 0 shows the minimum level
                        // from Tab_MissionLimit, type 1 the mission name); without a row the same
                        // requirements as for a held mission are shown.
                        Tab_MissionBase viMission= DataInstance<Tab_MissionBase>.Instance.GetDataById(db.MissionID);
                        if (viMission != null)
                        {
                            m_ChangePanelBtn.gameObject.SetActive(true);
                            if (viMission.MissionType == 0)
                            {
                                Tab_MissionLimit cp = DataInstance<Tab_MissionLimit>.Instance.GetDataById(viMission.LimitID);
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160042, cp.LowLevel));
                                m_MissionId = db.MissionID;
                            }
                            else if (viMission.MissionType == 1)
                            {
                                Tab_MissionDictionary cp = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(db.MissionID);
                                if(cp!=null)
                                {
                                    UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160043, cp.MissionName));
                                    m_MissionId = db.MissionID;
                                }
                            }
                        }
                        else
                        {
                            m_GoGoChallengeBtn.gameObject.SetActive(true);
                            Tab_DestinyBase tab = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
                            if (tab.GoldAttackIce > -1 || tab.GoldAttackFire > -1)
                            {
                                m_GetPath05.text = StrDictionary.GetClientDictionaryString(160069);
                                if (tab.GoldAttackIce > -1)
                                {
                                    int mGoldAttackIce = GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackIce;
                                    if (mGoldAttackIce >= tab.GoldAttackIce)
                                    {
                                        UIManager.SetLabel(m_GetPath03, StrDictionary.GetClientDictionaryString(160067, mGoldAttackIce, GetCombatString(tab.GoldAttackIce)));
                                    }
                                    else
                                    {
                                        UIManager.SetLabel(m_GetPath03, StrDictionary.GetClientDictionaryString(160068, mGoldAttackIce, GetCombatString(tab.GoldAttackIce)));
                                    }
                                    Vector3 tempV = m_GoGoChallengeBtn.transform.localPosition;
                                    m_GoGoChallengeBtn.transform.localPosition = tempV + new Vector3(0, -30f, 0);
                                }
                                if (tab.GoldAttackFire > -1)
                                {
                                    int mGoldAttackFire = GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackFire;
                                    if (mGoldAttackFire >= tab.GoldAttackFire)
                                    {
                                        UIManager.SetLabel(m_GetPath04, StrDictionary.GetClientDictionaryString(160065, mGoldAttackFire, GetCombatString(tab.GoldAttackFire)));
                                    }
                                    else
                                    {
                                        UIManager.SetLabel(m_GetPath04, StrDictionary.GetClientDictionaryString(160066, mGoldAttackFire, GetCombatString(tab.GoldAttackFire)));
                                    }
                                    Vector3 tempV = m_GoGoChallengeBtn.transform.localPosition;
                                    m_GoGoChallengeBtn.transform.localPosition = tempV + new Vector3(0, -30f, 0);
                                }
                                UIManager.SetLabel(m_GetPath02, "");
                            }
                            else
                            {
                                long mCombatValue = tab.AttributeLessId;
                                if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= mCombatValue)
                                {
                                    UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160054, GetCombatString(mCombatValue)));
                                }
                                else
                                {
                                    UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160055, GetCombatString(mCombatValue)));
                                }
                                GameManager.gameManager.TheDestinyManager.SetCombatRedShow(CurSelectId, false);
                            }
                        }
                    }
                }
            }
            else
            {
                // Previous entry still locked: its name goes into m_GetPath02, but the level gate
                // below may overwrite it.
                if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId - 1) == 0)
                {
                    UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160038, dbLast.Name));
                }
                bool flag = true;
                if (db.HuaShenLevelLimit > 0)
                {
                    if (GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel < db.HuaShenLevelLimit)
                    {
                        UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160041, db.HuaShenLevelLimit));
                        flag = false;
                    }
                }
                else if (GameManager.gameManager.PlayerDataPool.AttrData.Level < db.LevelLimit)
                {
                    // For chained entries the level gate looks at mission MissionID - 1: holding
                    // it shows the level text, otherwise that mission's text or, without its row,
                    // the level text.
                    if (GameManager.gameManager.MissionManager.IsHaveMission(db.MissionID - 1))
                    {
                        if (db.LevelLimit < 350)
                        {
                            UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160039, db.LevelLimit));
                        }
                        else
                        {
                            UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160040, db.LevelLimit - 350));
                        }
                    }
                    else
                    {
                        Tab_MissionBase viMission = DataInstance<Tab_MissionBase>.Instance.GetDataById(db.MissionID - 1);
                        if (viMission != null)
                        {
                            m_ChangePanelBtn.gameObject.SetActive(true);
                            if (viMission.MissionType == 0)
                            {
                                Tab_MissionLimit cp = DataInstance<Tab_MissionLimit>.Instance.GetDataById(viMission.LimitID);
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160042, cp.LowLevel));
                                m_MissionId = db.MissionID - 1;
                            }
                            else if (viMission.MissionType == 1)
                            {
                                Tab_MissionDictionary cp = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(db.MissionID - 1);
                                if (cp != null)
                                {
                                    UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160043, cp.MissionName));
                                    m_MissionId = db.MissionID - 1;
                                }
                            }
                        }
                        else if (db.LevelLimit < 350)
                        {
                            UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160039, db.LevelLimit));
                        }
                        else
                        {
                            UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160040, db.LevelLimit - 350));
                        }
                    }
                    flag = false;
                }

                // Same requirement display as the head-of-chain branch, driven by the entry's own
                // MissionID.
                if (flag)
                {
                    if (GameManager.gameManager.MissionManager.IsHaveMission(db.MissionID))
                    {
                        m_GoGoChallengeBtn.gameObject.SetActive(true);
                        Tab_DestinyBase tab = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
                        if (tab.GoldAttackIce > -1 || tab.GoldAttackFire > -1)
                        {
                            m_GetPath05.text = StrDictionary.GetClientDictionaryString(160069);
                            if (tab.GoldAttackIce > -1)
                            {
                                int mGoldAttackIce = GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackIce;
                                if (mGoldAttackIce >= tab.GoldAttackIce)
                                {
                                    UIManager.SetLabel(m_GetPath03, StrDictionary.GetClientDictionaryString(160067, mGoldAttackIce, GetCombatString(tab.GoldAttackIce)));
                                }
                                else
                                {
                                    UIManager.SetLabel(m_GetPath03, StrDictionary.GetClientDictionaryString(160068, mGoldAttackIce, GetCombatString(tab.GoldAttackIce)));
                                }
                                Vector3 tempV = m_GoGoChallengeBtn.transform.localPosition;
                                m_GoGoChallengeBtn.transform.localPosition = tempV + new Vector3(0, -30f, 0);
                            }
                            if (tab.GoldAttackFire > -1)
                            {
                                int mGoldAttackFire = GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackFire;
                                if (mGoldAttackFire >= tab.GoldAttackFire)
                                {
                                    UIManager.SetLabel(m_GetPath04, StrDictionary.GetClientDictionaryString(160065, mGoldAttackFire, GetCombatString(tab.GoldAttackFire)));
                                }
                                else
                                {
                                    UIManager.SetLabel(m_GetPath04, StrDictionary.GetClientDictionaryString(160066, mGoldAttackFire, GetCombatString(tab.GoldAttackFire)));
                                }
                                Vector3 tempV = m_GoGoChallengeBtn.transform.localPosition;
                                m_GoGoChallengeBtn.transform.localPosition = tempV + new Vector3(0, -30f, 0);
                            }
                            UIManager.SetLabel(m_GetPath02, "");
                        }
                        else
                        {
                            long mCombatValue = tab.AttributeLessId;
                            if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= mCombatValue)
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160054, GetCombatString(mCombatValue)));
                            }
                            else
                            {
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160055, GetCombatString(mCombatValue)));
                            }
                            GameManager.gameManager.TheDestinyManager.SetCombatRedShow(CurSelectId, false);
                        }
                    }
                    else
                    {
                        Tab_MissionBase viMission = DataInstance<Tab_MissionBase>.Instance.GetDataById(db.MissionID);
                        if (viMission != null)
                        { 
                            m_ChangePanelBtn.gameObject.SetActive(true);
                            if (viMission.MissionType == 0)
                            {
                                Tab_MissionLimit cp = DataInstance<Tab_MissionLimit>.Instance.GetDataById(viMission.LimitID);
                                UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160042, cp.LowLevel));
                                m_MissionId = db.MissionID;
                            }
                            else if (viMission.MissionType == 1)
                            {
                                Tab_MissionDictionary cp = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(db.MissionID);
                                if (cp != null)
                                {
                                    UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160043, cp.MissionName));
                                    m_MissionId = db.MissionID;
                                }
                            }
                        }
                        else
                        {
                            m_GoGoChallengeBtn.gameObject.SetActive(true);
                            Tab_DestinyBase tab = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
                            if (tab.GoldAttackIce > -1 || tab.GoldAttackFire > -1)
                            {
                                m_GetPath05.text = StrDictionary.GetClientDictionaryString(160069);
                                if (tab.GoldAttackIce > -1)
                                {
                                    int mGoldAttackIce = GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackIce;
                                    if (mGoldAttackIce >= tab.GoldAttackIce)
                                    {
                                        UIManager.SetLabel(m_GetPath03, StrDictionary.GetClientDictionaryString(160067, mGoldAttackIce, GetCombatString(tab.GoldAttackIce)));
                                    }
                                    else
                                    {
                                        UIManager.SetLabel(m_GetPath03, StrDictionary.GetClientDictionaryString(160068, mGoldAttackIce, GetCombatString(tab.GoldAttackIce)));
                                    }
                                    Vector3 tempV = m_GoGoChallengeBtn.transform.localPosition;
                                    m_GoGoChallengeBtn.transform.localPosition = tempV + new Vector3(0, -30f, 0);
                                }
                                if (tab.GoldAttackFire > -1)
                                {
                                    int mGoldAttackFire = GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackFire;
                                    if (mGoldAttackFire >= tab.GoldAttackFire)
                                    {
                                        UIManager.SetLabel(m_GetPath04, StrDictionary.GetClientDictionaryString(160065, mGoldAttackFire, GetCombatString(tab.GoldAttackFire)));
                                    }
                                    else
                                    {
                                        UIManager.SetLabel(m_GetPath04, StrDictionary.GetClientDictionaryString(160066, mGoldAttackFire, GetCombatString(tab.GoldAttackFire)));
                                    }
                                    Vector3 tempV = m_GoGoChallengeBtn.transform.localPosition;
                                    m_GoGoChallengeBtn.transform.localPosition = tempV + new Vector3(0, -30f, 0);
                                }
                                UIManager.SetLabel(m_GetPath02, "");
                            }
                            else
                            {
                                long mCombatValue = tab.AttributeLessId;
                                if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= mCombatValue)
                                {
                                    UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160054, GetCombatString(mCombatValue)));
                                }
                                else
                                {
                                    UIManager.SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160055, GetCombatString(mCombatValue)));
                                }
                                GameManager.gameManager.TheDestinyManager.SetCombatRedShow(CurSelectId, false);
                            }
                        }
                    }
                
                }
            }
        }
        else
        {
            // Unlocked: requirements are cleared and the button returned to its base position, so
            // a locked entry shown later starts from a clean layout.
            m_LockSeal.gameObject.SetActive(false);
            m_CombatParent.gameObject.SetActive(true);
            m_GetPath01.gameObject.SetActive(false);
            m_GetPath02.gameObject.SetActive(false);
            m_GetPath03.text = "";
            m_GetPath04.text = "";
            m_GetPath05.text = "";
            m_GoGoChallengeBtn.transform.localPosition = new Vector3(283.8f, -252f, 0);
            m_PathName.gameObject.SetActive(false);
            m_AlreadyGetBg.SetActive(true);
        }
    }

    /// <summary>
    /// Shortens large values with two dictionary strings. From 100,000,000: integer division by
    /// 100,000, then / 1000 with three decimals, so 123,456,789 gives 1234 / 1000 = 1.234. From
    /// 100,000: n / 100 truncated, then / 100 with two decimals, so 1,234,567 gives 123.45. Smaller
    /// values print as they are.
    /// </summary>
    private string GetCombatString(long combatNum)
    {
        string rt = null;
        if (combatNum >= 100000000)
        {
            rt = string.Format("{0:N3}", combatNum / 100000 / 1000f);
            rt = StrDictionary.GetClientDictionaryString(2003284, rt);
        }
        else if (combatNum >= 100000)
        {
            rt = string.Format("{0:N2}", (int)(combatNum / 100) / 100f);
            rt = StrDictionary.GetClientDictionaryString(2003285, rt);
        }
        else
        {
            rt = string.Format("{0}", combatNum);
        }
        return rt;
    }


    /// <summary>
    /// Renders MingHun for CurSelectId: attribute rows for the current level, the increase to the
    /// next level, cost items, break-out label, five passive skills and four progress bars.
    /// isLevelUp, passed by the level event, adds an effect on every cost item.
    /// </summary>
    private void ShowMingHunPanel(bool isLevelUp = false)
    {
        if(isLevelUp)
        {
            for (int i = 0; i < ItemCtrls.Count; i++)
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01", ItemCtrls[i].gameObject, 0, "ItemEffect", 1000);
            }
        }

        UpdateComabt();
        SetPreAndNextBtnState();
        // Caches id*1000 + 1 so the page reopens on MingHun for this entry.
        UIManager.AddCacheUIInfoToUI((int)EUIType.DestinyPage, CurSelectId * 1000 + 1);
        openPanelType = OpenPanelType.MingHunPanel;
        Tab_DestinyBase db = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
        if (null == db)
        {
            return;
        }

        UIManager.SetLabel(m_LeftFragmentName, db.Name);

        int natalLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
        int cacheNatalLevel = natalLevel;
        // A locked entry is shown with the level 1 rows but no next values: natalLevel becomes 1
        // for table lookups while cacheNatalLevel keeps 0 for skill locks, next-value display and
        // the progress bars.
        if (natalLevel == 0)
        {
            m_LockSeal.gameObject.SetActive(true);
            m_CombatParent.gameObject.SetActive(false);
            for (int i = 1; i < m_AttrListTr.childCount; i++)
            {
                GameObject go = m_AttrListTr.GetChild(i).gameObject;
                if (go.activeSelf)
                {
                    go.transform.Find("NextRoot").gameObject.transform.localPosition = new Vector3(2000, 0, 0);
                }
            }
            natalLevel = 1;
        }
        else
        {
            m_LockSeal.gameObject.SetActive(false);
            m_CombatParent.gameObject.SetActive(true);
        }

        curAttrValue = new int[5];
        nextAttrValue = new int[5];
        // Row child 0 is the level row; child i (i at least 1) shows attribute i - 1, and an
        // attribute id of -1 hides that row.
        Tab_DestinyBaseLevelUp db1 = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + natalLevel);
        if (null != db1)
        {
            for (int i = 0; i < db1.AttrValueList.Count; i++)
            {
                curAttrValue[i] = db1.AttrValueList[i];
                if (i > 0)
                {
                    if (db1.AttrIdList[i - 1] == -1)
                    {
                        m_AttrListTr.GetChild(i).gameObject.SetActive(false);
                    }
                    else
                    {
                        string name = StrDictionary.GetClientDictionaryString(db1.AttrIdList[i - 1]);
                        UILabel label = m_AttrListTr.GetChild(i).gameObject.transform.GetChild(0).GetComponent<UILabel>();
                        UIManager.SetLabel(label, name);
                        UITool.AdjustLabelXSpace(label, "：");
                    }
                }
            }
        }

        bool showNextValue = false;
        // A next level row means the entry can still level, so cost items are shown; no row shows
        // the max background and hides costs and button.
        Tab_DestinyBaseLevelUp db2 = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + natalLevel + 1);
        if (null != db2)
        {
            if (cacheNatalLevel > 0)
            {
                showNextValue = true;
            }
            else
            {
                showNextValue = false;
            }
            for (int i = 0; i < db2.AttrValueList.Count; i++)
            {
                nextAttrValue[i] = db2.AttrValueList[i];
            }

            m_ItemRoot.gameObject.SetActive(true);
            m_BreakOutBtn.gameObject.SetActive(true);
            m_SquareItemBg.gameObject.SetActive(true);
            m_MingHunNeedLabel.gameObject.SetActive(true);
            m_MaxLevelBg.gameObject.SetActive(false);
            for (int i = 0; i < db2.CostItemIdList.Count; i++)
            {
                // Controls and cost lists match by index; a -1 cost id hides the slot, and a
                // control's existing CItem is reused after CleanUp.
                if (i < ItemCtrls.Count)
                {
                    GameObject go = m_ItemRootTr.GetChild(i).gameObject;
                    if (db2.CostItemIdList[i] != -1)
                    {
                        go.SetActive(true);
                        CItem item = ItemCtrls[i].Item;
                        if (null == item)
                        {
                            item = new CItem();
                        }
                        item.CleanUp();
                        item.ItemId = db2.CostItemIdList[i];
                        item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(db2.CostItemIdList[i]);
                        ItemCtrls[i].SetNeedCount(db2.CostItemCountList[i]);
                        ItemCtrls[i].ChangeItem(item, BitNum);
                        ItemCtrls[i].SetBtnOnClickNoneBtn();
                    }
                    else  
                    {
                        go.SetActive(false);
                    }
                }
            }
            m_ItemRoot.GetComponent<UIGrid>().Reposition();
        }
        else
        {
            showNextValue = false;
            m_ItemRoot.gameObject.SetActive(false);
            m_BreakOutBtn.gameObject.SetActive(false);
            m_SquareItemBg.gameObject.SetActive(false);
            m_MingHunNeedLabel.gameObject.SetActive(false);
            m_MaxLevelBg.gameObject.SetActive(true);
        }

        // The level before each multiple of 25 uses the break-out text and shows the need label,
        // so at level 24 the step to 25 is treated this way.
        if ((natalLevel + 1) % 25 == 0)
        {
            UIManager.SetLabel(m_BreakOutLabel, StrDictionary.GetClientDictionaryString(160018));
            m_MingHunNeedLabel.gameObject.SetActive(true);
        }
        else
        {
            UIManager.SetLabel(m_BreakOutLabel, StrDictionary.GetClientDictionaryString(160017));
            if (m_MingHunNeedLabel.gameObject.activeSelf)
            {
                m_MingHunNeedLabel.gameObject.SetActive(false);
            }
        }

        Transform trans = m_AttrListTr.GetChild(0).transform;
        UIManager.SetLabel(trans.Find("CurValue").GetComponent<UILabel>(), natalLevel.ToString());
        UIManager.SetLabel(trans.Find("NextRoot/NextValue").GetComponent<UILabel>(), (natalLevel + 1).ToString());
        if (showNextValue)
        {
            // Next values are hidden by moving NextRoot to x = 2000 rather than deactivating it.
            trans.Find("NextRoot").gameObject.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            trans.Find("NextRoot").gameObject.transform.localPosition = new Vector3(2000, 0, 0);
        }

        for (int i = 1; i < m_AttrListTr.childCount; i++)
        {
            GameObject go = m_AttrListTr.GetChild(i).gameObject;
            Transform trans2 = go.transform;
            if (go.activeSelf)
            {
                if (showNextValue)
                {
                    UIManager.SetLabel(trans2.Find("CurValue").GetComponent<UILabel>(), UIManager.GetAttrValueTxt(curAttrValue[i - 1], (EPropertyType)db2.AttrIdList[i - 1]));
                    UIManager.SetLabel(trans2.Find("NextRoot/NextValue").GetComponent<UILabel>(), "+" + UIManager.GetAttrValueTxt(nextAttrValue[i - 1] - curAttrValue[i - 1], (EPropertyType)db2.AttrIdList[i - 1]));
                }
                else
                {
                    UIManager.SetLabel(trans2.Find("CurValue").GetComponent<UILabel>(), UIManager.GetAttrValueTxt(curAttrValue[i - 1], (EPropertyType)db1.AttrIdList[i - 1]));
                }

                if (showNextValue)
                {
                    // The increase column shows only when the next value is larger; an attribute
                    // that does not change at this step shows just its current value.
                    if (nextAttrValue[i - 1] > curAttrValue[i - 1])
                    {
                        trans2.Find("NextRoot").gameObject.transform.localPosition = new Vector3(0, 0, 0);
                    }
                    else
                    {
                        trans2.Find("NextRoot").gameObject.transform.localPosition = new Vector3(2000, 0, 0);
                    }
                }
                else
                {
                    trans2.Find("NextRoot").gameObject.transform.localPosition = new Vector3(2000, 0, 0);
                }
            }
        }

        // Each skill parent reuses its first child or instantiates one; a skill is drawn locked
        // while cacheNatalLevel is below its UnLockLevel. PassiveSkillList needs five entries.
        for (int i = 0; i < 5; i++)
        {
            Tab_DestinySkill tab = DataInstance<Tab_DestinySkill>.Instance.GetDataById(db.PassiveSkillList[i]);
            if (null != tab)
            {
                GameObject go;
                Transform parent = skillParentArr[i].transform;
                if (parent.childCount > 0)
                {
                    go = parent.GetChild(0).gameObject;
                }
                else
                {
                    go = Object.Instantiate(m_MingHunSkillItem, parent);
                }

                Tab_PassiveSkillBase passiveSkill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tab.PassiveSkillId);
                this.CheckAndAddComp<DestinySkill>(go).InitSkill(passiveSkill.Icon, cacheNatalLevel < tab.UnLockLevel, i, CurSelectId, DestinySkillType.MingHunSkill, true, tab.UnLockLevel);
            }
        }

        // Bars cover 25 levels each: level 60 gives bigLevel 2 and curValue (60 - 50) / 25 = 0.4,
        // so the bars read 1, 1, 0.4, 0; level 100 fills all four.
        int bigLevel = cacheNatalLevel / 25;
        float curValue = ((float)(cacheNatalLevel - bigLevel * 25) / 25f);
        switch (bigLevel)
        {
            case 0:
                m_MHProgress01.fillAmount = curValue;
                m_MHProgress02.fillAmount = 0F;
                m_MHProgress03.fillAmount = 0F;
                m_MHProgress04.fillAmount = 0F;
                break;
            case 1:
                m_MHProgress01.fillAmount = 1F;
                m_MHProgress02.fillAmount = curValue;
                m_MHProgress03.fillAmount = 0F;
                m_MHProgress04.fillAmount = 0F;
                break;
            case 2:
                m_MHProgress01.fillAmount = 1F;
                m_MHProgress02.fillAmount = 1F;
                m_MHProgress03.fillAmount = curValue;
                m_MHProgress04.fillAmount = 0F;
                break;
            case 3:
                m_MHProgress01.fillAmount = 1F;
                m_MHProgress02.fillAmount = 1F;
                m_MHProgress03.fillAmount = 1F;
                m_MHProgress04.fillAmount = curValue;
                break;
            case 4:
                m_MHProgress01.fillAmount = 1F;
                m_MHProgress02.fillAmount = 1F;
                m_MHProgress03.fillAmount = 1F;
                m_MHProgress04.fillAmount = 1F;
                break;
        }
    }

    /// <summary>
    /// Fills the five thresholds from rows CurSelectId*1000 + 1 to + 5; each row is read without a
    /// null check, so all five must exist for the entry.
    /// </summary>
    private void RefreshLimitTemperCount()
    {
        LimitTemperCountList.Clear();
        for (int i = 1; i <= 5; ++i)
            LimitTemperCountList.Add(DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 + i).LimitTemperCount);
    }

    /// <summary>
    /// Renders MingYuan for CurSelectId. RefreshLimitTemperCount has to run before
    /// ShowChuiLianSubPanel, whose RefreshCuiLianItem call indexes the thresholds.
    /// </summary>
    private void ShowMingYuanPanel()
    {
        UpdateComabt();
        SetPreAndNextBtnState();
        RefreshLimitTemperCount();
        openPanelType = OpenPanelType.MingYuanPanel;

        if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId) == 0)
        {
            m_CombatParent.gameObject.SetActive(false);
        }
        else
        {
            m_CombatParent.gameObject.SetActive(true);
        }

        Tab_DestinyBase db = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
        if (null == db)
        {
            return;
        }
        m_LockSeal.gameObject.SetActive(GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId) == 0);
        UIManager.SetLabel(m_LeftFragmentName, db.Name);
        ShowChuiLianSubPanel();
        m_CuiLianRoot.gameObject.SetActive(true);
    }

    /// <summary>
    /// Called with defaults when MingYuan opens and from the temper level-up event with its two
    /// flags. isFirst false enables change arrows and effects; CuiLianFirst is passed on to
    /// RefreshCuiLianItem.
    /// </summary>
    private void ShowChuiLianSubPanel(bool isFirst = true, bool CuiLianFirst = true)
    {
        // Caches id*1000 + 2 so the page reopens on MingYuan for this entry.
        UIManager.AddCacheUIInfoToUI((int)EUIType.DestinyPage, CurSelectId * 1000 + 2);
        Tab_DestinyTemperBase db = DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(CurSelectId);
        if (null == db)
        {
            return;
        }

        for (int i = 0; i < m_ChuiLianAttrListTr.childCount; i++)
        {
            m_ChuiLianAttrListTr.GetChild(i).gameObject.transform.Find("StateIcon").gameObject.SetActive(false);
        }

        // Tags: a 0 result entry compares previous and current values. Previous at least 10000 and
        // current larger gives 1; otherwise previous in [10000, 12000) gives 2, previous 12000 or
        // more gives 4, and previous below 10000 gives 3. Without previous data a current value
        // above 0 gives 3, else 4. E.g. previous 10500, current 10800 gives 1; previous 8000 gives
        // 3.
        changeDataTagArr = new int[5];
        preDataList = GameManager.gameManager.TheDestinyManager.GetPreviousTemperData(CurSelectId);
        curDataList = GameManager.gameManager.TheDestinyManager.GetTemperData(CurSelectId);
        isSuccessfulList = GameManager.gameManager.TheDestinyManager.GetTemperIsSuccessfulList(CurSelectId);
        if (null != curDataList && curDataList.Count > 0)
        {
            if (null != isSuccessfulList && isSuccessfulList.Count > 0)
            {
                for (int i = 0; i < isSuccessfulList.Count; i++)
                {
                    if (isSuccessfulList[i] == 0)
                    {
                        if (preDataList.Count > 0)
                        {
                            if (preDataList[i] >= MaxValue && curDataList[i] > preDataList[i])
                            {
                                changeDataTagArr[i] = 1;
                            }
                            else if (preDataList[i] >= MaxValue && preDataList[i] < MaxValue+2000)
                            {
                                changeDataTagArr[i] = 2;
                            }
                            else if (preDataList[i] >= MaxValue + 2000)
                            {
                                changeDataTagArr[i] = 4;
                            }
                            else
                            {
                                changeDataTagArr[i] = 3;
                            }
                        }
                        else
                        {
                            if (curDataList[i] > 0)
                            {
                                changeDataTagArr[i] = 3;
                            }
                            else
                            {
                                changeDataTagArr[i] = 4;
                            }
                        }
                    }
                    else
                    {
                        changeDataTagArr[i] = 4;
                    }
                }
            }

            bool attrUp = false;
            for (int i = 0; i < m_ChuiLianAttrListTr.childCount; i++)
            {
                GameObject go = m_ChuiLianAttrListTr.GetChild(i).gameObject;
                Transform trans = go.transform;
                if (go.activeSelf && db.AttrIdList[i] != -1)
                {
                    //引用属性调整
                    float curValue = curDataList[i];
                    // A stored 7500 with a table value of 2000 gives ratio 0.75: value 1500, text
                    // "(75.00%)", and all three labels use the 0.7 to 0.85 band of FormatResult.
                    float resultValue = curValue / MaxValue;
                    string attr1 = UITool.FormatAttrStr(StrDictionary.GetClientDictionaryString(db.AttrIdList[i]), "：");
                    UIManager.SetLabel(trans.Find("NameLabel").GetComponent<UILabel>(), FormatResult(resultValue, attr1));
                    string attr2 = UIManager.GetAttrValueTxt((long)(resultValue * db.AttrValueList[i]), (EPropertyType)db.AttrIdList[i]);
                    UIManager.SetLabel(trans.Find("CurValue").GetComponent<UILabel>(), FormatResult(resultValue, attr2));
                    StringBuilder strb = MyStrBuilder.Get();
                    strb.Append("(");
                    strb.Append(string.Format("{0:N2}", resultValue * 100f));
                    strb.Append("%)");
                    string attr3 = strb.ToString();
                    MyStrBuilder.Recycle(strb);
                    UIManager.SetLabel(trans.Find("NextValue").GetComponent<UILabel>(), FormatResult(resultValue, attr3));

                    if (!isFirst)
                    {
                        UISprite sprite = trans.Find("StateIcon").GetComponent<UISprite>();
                        // The arrow shows only below MaxPercent and when the same entry was
                        // rendered last time; otherwise it is hidden whatever the tag.
                        if (curValue < db.MaxPercent && CurSelectId == LastSekectId)
                        {
                            if (!sprite.gameObject.activeSelf)
                            {
                                sprite.gameObject.SetActive(true);
                            }
                        }
                        else
                        {
                            if (sprite.gameObject.activeSelf)
                            {
                                sprite.gameObject.SetActive(false);
                            }
                        }

                        switch (changeDataTagArr[i])
                        {
                            case 1:
                                UIManager.SetSprite(sprite, "NC_AttrUp_gold");
                                attrUp = true;
                                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", go, 0, "AttrItemEffect", 1000);
                                break;
                            case 2:
                                UIManager.SetSprite(sprite, "NC_AttrUp_gray");
                                break;
                            case 3:
                                UIManager.SetSprite(sprite, "NC_AttrUp_green");
                                attrUp = true;
                                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", go, 0, "AttrItemEffect", 1000);
                                break;
                            case 4:
                                sprite.gameObject.SetActive(false);
                                break;
                        }

                        // Tag 2 turns the arrow by 270 degrees; every other tag resets the
                        // rotation because icons are reused across redraws.
                        if (changeDataTagArr[i] == 2)
                        {
                            sprite.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
                        }
                        else
                        {
                            sprite.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                        }
                    }
                }
            }

            // One effect on the left root when any attribute rose.
            if (attrUp)
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_13_chuilian", m_LeftEffectRoot01, 0, "LevelUpEffect", 2000);
            }
        }
        else
        {
            // No temper data yet: every visible row shows zeros in the 0 band, and the cost item
            // and button are shown.
            for (int i = 0; i < m_ChuiLianAttrListTr.childCount; i++)
            {
                GameObject go = m_ChuiLianAttrListTr.GetChild(i).gameObject;
                Transform trans = go.transform;
                if (go.activeSelf)
                {
                    string attr1 = UITool.FormatAttrStr(StrDictionary.GetClientDictionaryString(db.AttrIdList[i]), "：");
                    UIManager.SetLabel(trans.Find("NameLabel").GetComponent<UILabel>(), FormatResult(0f, attr1));

                    string attr2 = UIManager.GetAttrValueTxt(0L, (EPropertyType)db.AttrIdList[i]);
                    UIManager.SetLabel(trans.Find("CurValue").GetComponent<UILabel>(), FormatResult(0f, attr2));
                    UIManager.SetLabel(trans.Find("NextValue").GetComponent<UILabel>(), FormatResult(0f, "(0.00%)"));
                    trans.Find("StateIcon").gameObject.SetActive(false);
                }
            }

            m_ChuiLianMaxIcon.gameObject.SetActive(false);
            ChuiLianItemCtrl.gameObject.SetActive(true);
            m_ChuiLianBtn.gameObject.SetActive(true);
            m_ChuiLianItemBg.gameObject.SetActive(true);
        }

        // cd is true while tempering can continue: no data yet, or any configured attribute under
        // MaxPercent. True shows the cost item and button, false the max icon. With null data cd
        // is forced true without touching those objects.
        bool cd = false;
        if (null != curDataList)
        {
            if (curDataList.Count == 0)
            {
                cd = true;
            }
            else
            {
                for (int i = 0; i < curDataList.Count; i++)
                {
                    if (curDataList[i] < db.MaxPercent && db.AttrIdList[i] != -1)
                    {
                        cd = true;
                    }
                }
            }

            if (!cd)
            {
                for (int i = 0; i < m_ChuiLianAttrListTr.childCount; i++)
                {
                    GameObject go = m_ChuiLianAttrListTr.GetChild(i).gameObject;
                    Transform trans = go.transform;
                    if (go.activeSelf)
                    {
                        trans.Find("StateIcon").gameObject.SetActive(false);
                    }
                }
            }

            ChuiLianItemCtrl.gameObject.SetActive(cd);
            m_ChuiLianBtn.gameObject.SetActive(cd);
            m_ChuiLianItemBg.gameObject.SetActive(cd);
            m_ChuiLianMaxIcon.gameObject.SetActive(!cd);
        }
        else
        {
            cd = true;
        }

        // The control's existing CItem is reused after CleanUp, as for the MingHun costs.
        CItem item = ChuiLianItemCtrl.Item;
        if (null == item)
        {
            item = new CItem();
        }

        item.CleanUp();
        item.ItemId = db.CostItemId;
        item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(db.CostItemId);
        ChuiLianItemCtrl.SetNeedCount(db.CostItemNum);
        ChuiLianItemCtrl.ChangeItem(item, BitNum);
        ChuiLianItemCtrl.SetBtnOnClickNoneBtn();
        // The current data becomes the snapshot for the next comparison, and LastSekectId records
        // which entry it belongs to.
        LastSekectId = CurSelectId;
        GameManager.gameManager.TheDestinyManager.SetPreviousTemperData(CurSelectId, curDataList);
        // cd is passed as max: while tempering can continue, slots need the temper total; once
        // everything is maxed every slot counts as reached.
        RefreshCuiLianItem(cd, CuiLianFirst);
    }

    /// <summary>
    /// Draws the five culture slots; also the culture level-up event handler. A slot is reached
    /// when the temper total meets its threshold or max is false: reached slots show unlocked
    /// (culture level 1) or unlockable, with a red point when the cost item is in stock. Unreached
    /// slots show progress inside their band.
    /// </summary>
    private void RefreshCuiLianItem(bool max, bool isFirst = false, bool LevelUp = false)
    {
        // Item effect only for redraws that are neither first nor caused by a level-up.
        if (!isFirst && !LevelUp)
        {
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01", m_ChuiLianSquareItem, 0, "ItemEffect", 1000);
        }

        List<int> cultureLevel = GameManager.gameManager.TheDestinyManager.GetCultureLevel(CurSelectId);
        int temperTotalCount = GameManager.gameManager.TheDestinyManager.GetTemperTotalCount(CurSelectId);
        for (int i = 0; i < CuiLianAttr.Length; i++)
        {
            CuiLianAttr[i].SetSelectId(CurSelectId, i);
            if (temperTotalCount >= this.LimitTemperCountList[i] || !max)
            {
                var db = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 + i + 1);
                if (cultureLevel.Count > 0 && cultureLevel[i] == 1)
                {
                    Tab_PassiveSkillBase passiveSkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(db.PassiveSkillId);
                    CuiLianAttr[i].SetAlreadyUnLock(passiveSkillBase.Icon);
                }
                else
                {
                    CuiLianAttr[i].SetUnLockState();
                    // AllowUnLock records that a slot has become unlockable; the first non-first
                    // redraw that sees it sets the flag and plays the effect when the total equals
                    // one of the thresholds exactly.
                    if (!CuiLianAttr[i].AllowUnLock && !isFirst)
                    {
                        CuiLianAttr[i].AllowUnLock = true;
                        if (LimitTemperCountList.Contains(temperTotalCount))
                        {
                            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TM_mingyuan_07", CuiLianAttr[i].gameObject, 0, "UnLockEffect", 1500);
                        }
                    }
                    if (isFirst)
                    {
                        if (IsShowCuilianItemTips)
                        {
                            if (ShowCuiLianItemIndex == -1)
                            {
                                ShowCuiLianItemIndex = i;
                            }
                        }
                    }

                    if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(db.CostItemId) >= db.CostItemCount)
                    {
                        CuiLianAttr[i].ShowRedPoint();
                    }
                }
            }
            else
            {
                if (i != 0)
                {
                    // Progress within the band between the previous and this threshold: thresholds
                    // 10 and 30 with a total of 18 give (18 - 10) / (30 - 10) = 0.4.
                    float inputV = (float)(temperTotalCount - this.LimitTemperCountList[i - 1]) / (float)(this.LimitTemperCountList[i] - this.LimitTemperCountList[i - 1]);
                    CuiLianAttr[i].SetProgress(inputV);
                    if (!isFirst && (temperTotalCount - this.LimitTemperCountList[i - 1]) != 0)
                    {
                        if (inputV > 0 && !LevelUp)
                        {
                            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TM_mingyuan_06", CuiLianAttr[i].gameObject, 0, "UnLockEffect", 1500);
                        }
                    }
                }
                else
                {
                    // The first slot's band starts at 0: a total of 5 with threshold 10 gives 0.5.
                    CuiLianAttr[i].SetProgress((float)temperTotalCount / (float)this.LimitTemperCountList[0]);
                    if (!isFirst && temperTotalCount != 0)
                    {
                        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TM_mingyuan_06", CuiLianAttr[0].gameObject, 0, "UnLockEffect", 1500);
                    }
                }
            }
        }

        // After a first pass, a pending tips request opens the recorded slot's tips and is
        // cleared; with no unlockable slot the request stays pending.
        if (isFirst)
        {
            if (IsShowCuilianItemTips)
            {
                if (ShowCuiLianItemIndex != -1)
                {
                    CuiLianAttr[ShowCuiLianItemIndex].OnSkillBtnClick();
                    IsShowCuilianItemTips = false;
                }
            }
        }
    }

    /// <summary>
    /// Scales the five slots in with a 0.1 s stagger from slot 0 to slot 4.
    /// </summary>
    private void ShowCuiLianItem()
    {
        ScaleOfCuiLianItem(CuiLianAttr[0].gameObject, 0F);
        ScaleOfCuiLianItem(CuiLianAttr[1].gameObject, 0.1F);
        ScaleOfCuiLianItem(CuiLianAttr[2].gameObject, 0.2F);
        ScaleOfCuiLianItem(CuiLianAttr[3].gameObject, 0.3F);
        ScaleOfCuiLianItem(CuiLianAttr[4].gameObject, 0.4F);
    }

    /// <summary>
    /// Reuses or adds a scale tween and copies curve and duration from the show template; the curve
    /// decides how the 0 to 1 range is traversed.
    /// </summary>
    private void ScaleOfCuiLianItem(GameObject go, float delayTime)
    {
        TweenScale scale = go.GetComponent<TweenScale>();
        if (null == scale)
        {
            scale = go.AddComponent<TweenScale>();
        }
        scale.from = Vector3.zero;
        scale.to = Vector3.one;
        scale.animationCurve = animationCurve.animationCurve;
        scale.style = UITweener.Style.Once;
        scale.duration = animationCurve.duration;
        scale.delay = delayTime;
        scale.ResetToBeginning();
        scale.Play();
    }

    /// <summary>
    /// Same setup with the revert template and the stagger running from slot 4 down to slot 0.
    /// </summary>
    private void ShowCuiLianItemReverse()
    {
        ScaleOfCuiLianItemReverse(CuiLianAttr[4].gameObject, 0F);
        ScaleOfCuiLianItemReverse(CuiLianAttr[3].gameObject, 0.1F);
        ScaleOfCuiLianItemReverse(CuiLianAttr[2].gameObject, 0.2F);
        ScaleOfCuiLianItemReverse(CuiLianAttr[1].gameObject, 0.3F);
        ScaleOfCuiLianItemReverse(CuiLianAttr[0].gameObject, 0.4F);
    }

    private void ScaleOfCuiLianItemReverse(GameObject go, float delayTime)
    {
        TweenScale scale = go.GetComponent<TweenScale>();
        if (null == scale)
        {
            scale = go.AddComponent<TweenScale>();
        }
        scale.from = Vector3.zero;
        scale.to = Vector3.one;
        scale.animationCurve = animationCurveRevert.animationCurve;
        scale.style = UITweener.Style.Once;
        scale.duration = animationCurveRevert.duration;
        scale.delay = delayTime;
        scale.ResetToBeginning();
        scale.Play();
    }

    /// <summary>
    /// Zero scale hides the slots until the next scale-in tween.
    /// </summary>
    private void ResetCuiLianItemScale()
    {
        for (int i = 0; i < CuiLianAttr.Length; i++)
        {
            CuiLianAttr[i].gameObject.transform.localScale = Vector3.zero;
        }
    }

    /// <summary>
    /// Combat value: temper of every entry plus the selected entry's current level. Each temper
    /// attribute adds AttrValue × Ratio × stored / 10000, e.g. 2000 × 0.5 × 5000 / 10000 = 500;
    /// each level attribute adds AttrValue × Ratio truncated to a whole number. Attributes without
    /// a power row add nothing, and the sum is truncated to long.
    /// </summary>
    private void UpdateComabt()
    {
        float v1 = 0;
        List<Tab_DestinyTemperBase> list = DataInstance<Tab_DestinyTemperBase>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            Tab_DestinyTemperBase db = DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(list[i].Id);
            // Overwrites the shared curDataList for each temper row; after the loop it holds the
            // last row's data.
            curDataList = GameManager.gameManager.TheDestinyManager.GetTemperData(list[i].Id);
            if (null != curDataList)
            {
                for (int j = 0; j < curDataList.Count; j++)
                {
                    if (db.AttrIdList[j] != -1)
                    {
                        Tab_AttrPowerBase ab = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(db.AttrIdList[j]);
                        if (null != ab)
                        {
                            v1 += db.AttrValueList[j] * ab.Ratio * (curDataList[j] / MaxValue);
                        }
                    }
                }
            }
        }
        int natalLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
        // At level 0 the key is id*1000, so the level part only counts when such a row exists.
        Tab_DestinyBaseLevelUp db1 = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + natalLevel);
        if (null != db1)
        {
            for (int i = 0; i < db1.AttrValueList.Count; i++)
            {
                Tab_AttrPowerBase ab = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(db1.AttrIdList[i]);
                if (null != ab)
                {
                    v1 += (long)(db1.AttrValueList[i] * ab.Ratio);
                }
            }
        }
        if (null != CombatList)
        {
            CombatList.SetCombat((long)v1);
        }
    }

    /// <summary>
    /// Wraps text in an NGUI color tag chosen by ratio band: exactly 0, above 0 and under 0.25,
    /// [0.25, 0.5), [0.5, 0.7), [0.7, 0.85), [0.85, 1), and 1 or more. The builder comes from a
    /// pool and goes back after ToString.
    /// </summary>
    private string FormatResult(float value, string str)
    {
        StringBuilder strb = MyStrBuilder.Get();
        if (value == 0)
        {
            strb.Append("[FBFFFF]");
            strb.Append(str);
            strb.Append("[-]");
        }
        if (value > 0 && value < 0.25f)
        {
            strb.Append("[34BA45]");
            strb.Append(str);
        }
        else if (value >= 0.25f && value < 0.5f)
        {
            strb.Append("[4263DC]");
            strb.Append(str);
            strb.Append("[-]");
        }
        else if (value >= 0.5f && value < 0.7f)
        {
            strb.Append("[AB3CDA]");
            strb.Append(str);
            strb.Append("[-]");
        }
        else if (value >= 0.7f && value < 0.85f)
        {
            strb.Append("[EF7725]");
            strb.Append(str);
            strb.Append("[-]");
        }
        else if (value >= 0.85f && value < 1f)
        {
            strb.Append("[F93F4C]");
            strb.Append(str);
            strb.Append("[-]");
        }
        else if (value >= 1f)
        {
            strb.Append("[D9BB00]");
            strb.Append(str);
            strb.Append("[-]");
        }
        str = strb.ToString();
        MyStrBuilder.Recycle(strb);
        return str;
    }

    /// <summary>
    /// Values of openPanelType for the MingPan, MingHun and MingYuan sub-panels.
    /// </summary>
    private enum OpenPanelType
    {
        MingPanPanel = 0,
        MingHunPanel = 1,
        MingYuanPanel = 2
    }
}
