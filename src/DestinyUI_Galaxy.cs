/*
 * Drives the detail screen for the destiny charts that GetDestinyBaseList(2) returns, and for each
 * chart row in Tab_DestinyBase whose Class is 2. It builds a grid of chart items; choosing one
 * swaps the overview panel for a detail panel with three sub-panels (MingPan, MingHun, MingYuan),
 * and openPanelType tracks which is showing. Chart levels, temper and culture data come from
 * GameManager.gameManager.TheDestinyManager, and item counts come from the backpack; these set
 * labels, red points and effects. Player actions send network messages, and the events registered
 * in OnEnable re-run the matching Show methods when results arrive. Awake's load callback must run
 * InitInspector, InitItemGrid and InitPanel in that order before anything else. CurSelectId is the
 * shared state most methods read, and table rows are keyed as CurSelectId * 1000 + level or slot.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

public class DestinyUI_Galaxy : ComponentBase
{
	/// <summary>
	/// Bit mask from Utils.GetBitNumOfItemShowTypeList(11000), set once in InitPanel and passed to
	/// both UIItemCtrl.ChangeItem calls for the level-up and temper cost items.
	/// </summary>
	private int BitNum;

	/// <summary>
	/// Recomputed by UpDateRedPoint when the selected chart has temper data. It is true when that
	/// data is empty or when a used slot (AttrIdList entry not -1) is below MaxPercent. It gates
	/// the temper red points.
	/// </summary>
	private bool NotMaxTemper;

	/// <summary>
	/// Set by CloseMingHunShowBtnClick and cleared by DelayShowMingPanPanel after its 0.2 s wait,
	/// so repeated clicks during the close animation start only one close.
	/// </summary>
	private bool IsCloseingMingHun;

	/// <summary>
	/// Same guard as IsCloseingMingHun, but for closing the MingYuan sub-panel.
	/// </summary>
	private bool IsCloseingMingYuan;

	/// <summary>
	/// Set when cache code 3 opens the screen. While it is set, RefreshCuiLianItem records the
	/// first unlockable culture slot, opens that slot's tips once, then clears the flag.
	/// </summary>
	private bool IsShowCuilianItemTips;

	/// <summary>
	/// CheckToClose skips its touch-driven refresh while this is true. In this class it is only
	/// ever written false, at the end of GoNextAndPreUE.
	/// </summary>
	private bool IsShowingNextAndPreUE;

	/// <summary>
	/// Temper values are stored scaled so that 10000 means 100 percent. For example, a stored 2500
	/// divided by this gives 0.25, shown as "(25.00%)".
	/// </summary>
	private const float MaxValue = 10000f;

	/// <summary>
	/// Chart id shown in the detail panel, and -1 until a chart is picked. Chart ids are treated as
	/// consecutive, so CurSelectId - 1 and + 1 find the neighbouring rows for prev/next and for
	/// previous-chart checks.
	/// </summary>
	private int CurSelectId = -1;

	/// <summary>
	/// Chart whose temper panel was last drawn, set at the end of ShowChuiLianSubPanel. Change
	/// arrows only show when the same chart is redrawn, so switching charts does not show arrows
	/// compared against another chart.
	/// </summary>
	private int LastSekectId = -1;

	private int LastSekectId2 = -1;

	/// <summary>
	/// First and last ids of the list from GetDestinyBaseList(2), read in InitPanel. The prev and
	/// next buttons clamp CurSelectId between them.
	/// </summary>
	private int ChartFirstId = -1;

	private int ChartLastId = -1;

	private int PeiYuanDefaultSelectId = -1;

	private int CurTemperTotalCount = -1;

	/// <summary>
	/// Culture slot whose tips RefreshCuiLianItem auto-opens. It starts at -1, and only the first
	/// unlockable slot found while it is -1 is recorded.
	/// </summary>
	private int ShowCuiLianItemIndex = -1;

	/// <summary>
	/// Temper snapshot from the last draw, the current temper values, and per-slot success flags.
	/// ShowChuiLianSubPanel compares them to choose change arrows. UpdateComabt also reuses
	/// curDataList as scratch, so ShowChuiLianSubPanel reloads it after UpdateComabt runs.
	/// </summary>
	private List<int> preDataList;

	private List<int> curDataList;

	private List<int> isSuccessfulList;

	/// <summary>
	/// One code per temper slot (0 to 4), set in ShowChuiLianSubPanel. Code 1 shows NC_AttrUp_gold,
	/// 2 shows NC_AttrUp_gray rotated 270 degrees, 3 shows NC_AttrUp_green, and 4 hides the icon.
	/// </summary>
	private int[] changeDataTagArr = new int[5];

	private List<int> idList;

	/// <summary>
	/// LimitTemperCount of culture rows CurSelectId*1000+1 through +5, in slot order.
	/// RefreshLimitTemperCount refills it, and RefreshCuiLianItem uses it as the cumulative
	/// thresholds for each slot's progress.
	/// </summary>
	private List<int> LimitTemperCountList;

	/// <summary>
	/// Attribute values of the shown level and the next level, filled by ShowMingHunPanel with five
	/// entries each. BreakOutBtnClick compares them to decide which rows get the rise effect, so it
	/// depends on ShowMingHunPanel having run for the same chart.
	/// </summary>
	private int[] curAttrValue;

	private int[] nextAttrValue;

	/// <summary>
	/// Which of the three sub-panels is showing. The Show*Panel methods write it, and prev/next,
	/// tab-centre clicks and DelayShowMingPanPanel read it to choose what to redraw.
	/// </summary>
	private OpenPanelType openPanelType = OpenPanelType.MingPanPanel;

	/// <summary>
	/// The five slot objects under m_MingHunSkillRoot, one per passive skill in PassiveSkillList.
	/// Entries 1 to 4 also host the level-25/50/75/100 milestone effects in BreakOutBtnClick.
	/// </summary>
	private GameObject[] skillParentArr = new GameObject[5];

	/// <summary>
	/// Template tweens from the prefab. Only their animationCurve and duration are copied onto the
	/// culture slot tweens for the scale-in and the reverse animation.
	/// </summary>
	private TweenScale animationCurve;

	private TweenScale animationCurveRevert;

	private TweenScale tweenScale1_minghun;

	private TweenScale tweenScale1_mingyuan;

	private TweenAlpha tweenAlpha_mingpan;

	private UIPanel m_MingPanUIPanel;

	private CombatShow CombatList;

	private UIItemCtrl ItemCtrl;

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

	/// <summary>
	/// One DestinyCuiLian per child of m_CuiLianRoot, created in InitPanel. The array holds five
	/// entries, so that root can hold at most five children.
	/// </summary>
	private DestinyCuiLian[] CuiLianAttr = new DestinyCuiLian[5];

	private GameObject m_ButtonEffectPrefab;

	private GameObject m_ButtonEffectRoot1;

	private GameObject m_ButtonEffectRoot2;

	private GameObject m_ButtonEffectRoot3;

	private GameObject m_LeftEffectRoot01;

	private GameObject m_AlreadyGetBg;

	private UISprite m_MHProgress01;

	private UISprite m_MHProgress02;

	private UISprite m_MHProgress03;

	private UISprite m_MHProgress04;

	private UILabel m_RightFragmentName;

	private UILabel m_FragmentDesc;

	private UILabel m_GetPath01;

	private UILabel m_GetPath02;

	private UILabel m_SkillName;

	private UILabel m_SkillDesc;

	private UILabel m_PathName;

	private UILabel m_MingHunNeedLabel;

	private UILabel m_BreakOutLabel;

	private UIButton m_GoNextBtn;

	private UIButton m_ChuiLianBtn;

	private TweenRotation tweenRotation;

	private UISprite m_TabCenter;

	private GameObject itemPrefab;

	private GameObject overviewPanel;

	private TweenPosition overviewPanelTP;

	private GameObject detailPanel;

	/// <summary>
	/// Grid items keyed by their Tab_DestinyBase Id. Lookups by CurSelectId, cache ids and
	/// scene-click ids all go through this map.
	/// </summary>
	private Dictionary<int, DestinyUI_NatalChartItem> natalChartItemDic = new Dictionary<int, DestinyUI_NatalChartItem>();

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

	private UIButton m_OpenMingHunDeActiveBtn;

	private UIButton m_OpenMingYuanDeActiveBtn;

	private UIButton m_GoGoChallengeBtn;

	private UIButton m_BreakOutBtn;

	private UISprite m_OpenMingHunActiveBtn;

	private UISprite m_OpenMingYuanActiveBtn;

	private UIGrid itemGrid;

	/// <summary>
	/// Direction of the previous tab-centre spin (true for next). A change of direction bumps both
	/// spin counters so the parity-based angles stay continuous.
	/// </summary>
	private bool PreNext = true;

	/// <summary>
	/// False until Awake's load callback has finished, so Update does not read uninitialised
	/// fields.
	/// </summary>
	private bool isLoadDone;

	/// <summary>
	/// Parity counters for the tab-centre rotation. UeCount serves the MingPan panel and UeCount2
	/// serves the other two. LastCount2 is the UeCount2 value at the end of the last
	/// ChangeTabCenterAni call.
	/// </summary>
	private int UeCount;

	private int UeCount2;

	private int LastCount2;

	/// <summary>
	/// Sub-panel kinds. Cache codes 0, 1 and 2 in the UI 506 cache info match these in order.
	/// </summary>
	private enum OpenPanelType
	{
		MingPanPanel,
		MingHunPanel,
		MingYuanPanel
	}

	/// <summary>
	/// Setup is deferred to the LoadPart_Galaxy callback. isLoadDone is cleared first so Update
	/// stays idle until that callback finishes.
	/// </summary>
	public override void Awake()
	{
		isLoadDone = false;
		// The three Init calls run first and in this order. InitItemGrid fills natalChartItemDic,
		// which the selection code below needs, and InitPanel reads widgets that InitInspector
		// assigns.
		GameManager.gameManager.TheDestinyManager.LoadPart_Galaxy(delegate
		{
			InitInspector();
			InitItemGrid();
			InitPanel();
			// A pending unlock id is dropped here when its row has Class 1, so this screen only
			// goes on to handle other unlocks.
			int unlockId = GameManager.gameManager.TheDestinyManager.UnlockId;
			if (unlockId > 0)
			{
				Tab_DestinyBase tab_DestinyBase = DataInstance<Tab_DestinyBase>.Instance.GetDataById(unlockId);
				if (tab_DestinyBase != null && tab_DestinyBase.Class == 1)
				{
					GameManager.gameManager.TheDestinyManager.UnlockId = -1;
				}
			}
			// When the galaxy movie still has to play, the galaxy objects are hidden and the whole
			// enter flow below is skipped. Only isLoadDone is still set.
			if (GameManager.gameManager.TheDestinyManager.CheckGalaxyPlayMov())
			{
				GameManager.gameManager.TheDestinyManager.SetGalaxyObjActive(false);
			}
			else
			{
				CheckUnlock();
				PlayEnterAni();
				CEventManager.Instance.FireEvent(EEventType.Event_ShowArtifactUIEffect, false);
				// The cache value packs a chart id and a sub-panel code as id * 1000 + code. For
				// example, 12002 gives chart 12 (12002 / 1000) and code 2 (12002 % 1000).
				int cacheUIInfo = UIManager.GetCacheUIInfo();
				int actionableChartId = IsMeetCondition();
				bool galaxyMovOpenState = GameManager.gameManager.TheDestinyManager.GetGalaxyMovOpenState();
				// Auto-selection is skipped while an unlock is running. Otherwise a cached chart
				// wins. Without one, the first actionable chart is opened only if it is still
				// level 0. IsMovAndNoSelect cancels that auto-click once and is consumed.
				if (!GameManager.gameManager.TheDestinyManager.Unlocking)
				{
					if (cacheUIInfo > 0 && natalChartItemDic.ContainsKey(cacheUIInfo / 1000))
					{
						ShowUIOfCommonItem(cacheUIInfo);
					}
					else if (galaxyMovOpenState && actionableChartId > 0 && natalChartItemDic[actionableChartId].level <= 0)
					{
						if (GameManager.gameManager.TheDestinyManager.IsMovAndNoSelect)
						{
							GameManager.gameManager.TheDestinyManager.IsMovAndNoSelect = false;
						}
						else
						{
							natalChartItemDic[actionableChartId].OnClick();
						}
					}
				}
				// The chart-detail state in the destiny manager is reset to false on this path
				// whether or not a chart was selected.
				GameManager.gameManager.TheDestinyManager.ChangeDestinyNatalChartDetail(false);
			}
			isLoadDone = true;
		});
		// The frame timer is created outside the callback, so it exists even while loading. Update
		// checks isLoadDone for that reason.
		CreateUpdateTimer(UpdateTimerType.FRAME);
	}

	/// <summary>
	/// Every handler registered here has a matching UnRegisterEvent in OnDisable. If you add one,
	/// add the other, or the old handler keeps firing.
	/// </summary>
	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_DestinyClickObj, ClickSceneObj);
		CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyNatalUnLock, ShowMingPanPanel);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_DestinyNatalUpdateLevel, ShowMingHunPanel);
		CEventManager.Instance.RegisterEvent<bool, bool>(EEventType.Event_DestinyTemperLevelUp, ShowChuiLianSubPanel);
		CEventManager.Instance.RegisterEvent<bool, bool, bool>(EEventType.Event_DestinyCultureLevelUp, RefreshCuiLianItem);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_DestinyUpdateRedPoint, UpDateRedPoint);
		CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyUpdateCombat, UpdateComabt);
		CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyGalaxyStoryEnd, PlayEnterAni);
		CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyGalaxyUnlock, PlayEnterAni);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_DestinyCuiLianTipsBtnClick, PeiYuanBtnClick);
		CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyCloseCommonItemTips, CloseCommonItemTips);
		CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyTemperRedPoint, UpdatePageRedPoint);
		// OnEnable can run before the load callback, so PlayEnterAni itself returns when
		// overviewPanelTP is still null.
		PlayEnterAni();
	}

	/// <summary>
	/// Unregisters the same twelve handlers with the same generic signatures. A mismatched type
	/// argument would not remove the handler.
	/// </summary>
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_DestinyClickObj, ClickSceneObj);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyNatalUnLock, ShowMingPanPanel);
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_DestinyNatalUpdateLevel, ShowMingHunPanel);
		CEventManager.Instance.UnRegisterEvent<bool, bool, bool>(EEventType.Event_DestinyCultureLevelUp, RefreshCuiLianItem);
		CEventManager.Instance.UnRegisterEvent<bool, bool>(EEventType.Event_DestinyTemperLevelUp, ShowChuiLianSubPanel);
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_DestinyUpdateRedPoint, UpDateRedPoint);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyUpdateCombat, UpdateComabt);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyGalaxyStoryEnd, PlayEnterAni);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyGalaxyUnlock, PlayEnterAni);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_DestinyCuiLianTipsBtnClick, PeiYuanBtnClick);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyCloseCommonItemTips, CloseCommonItemTips);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyTemperRedPoint, UpdatePageRedPoint);
		// selectItem is static on DestinyUI_NatalChartItem. Unselecting here keeps a stale
		// selection from surviving into the next time this screen opens.
		if (DestinyUI_NatalChartItem.selectItem != null)
		{
			DestinyUI_NatalChartItem.selectItem.Unselect();
		}
	}

	public override void Update()
	{
		// CheckToClose reads panels and CurSelectId, which only exist after the load callback,
		// hence the gate.
		if (isLoadDone)
		{
			CheckToClose();
		}
	}

	/// <summary>
	/// Binds widgets by fixed indices into the prefab's AttributeList. The indices must match the
	/// prefab order, and skipped indices are simply not used here.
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
		// TweenOver runs each time the overview slide-in tween finishes.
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
		// Button 0 is the tab centre. It only closes the MingHun or MingYuan sub-panel that is
		// open.
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(TabCenterBtnClick));
		m_OpenMingHunDeActiveBtn = attrList.m_lstUIButton[1];
		m_OpenMingYuanDeActiveBtn = attrList.m_lstUIButton[2];
		m_GoPreBtn = attrList.m_lstUIButton[3];
		m_GoNextBtn = attrList.m_lstUIButton[4];
		m_GoGoChallengeBtn = attrList.m_lstUIButton[5];
		m_MingHunCloseShowBtn = attrList.m_lstUIButton[6];
		m_MingYuanCloseShowBtn = attrList.m_lstUIButton[7];
		m_BreakOutBtn = attrList.m_lstUIButton[9];
		// Buttons 10/11 and the close-show buttons 6/7 both route to the close handlers. The
		// IsCloseing flags stop a double close.
		attrList.m_lstUIButton[10].onClick.Add(new EventDelegate(CloseMingHunShowBtnClick));
		attrList.m_lstUIButton[11].onClick.Add(new EventDelegate(CloseMingYuanShowBtnClick));
		m_ChuiLianBtn = attrList.m_lstUIButton[12];
		attrList.m_lstUIButton[15].onClick.Add(new EventDelegate(CloseDetailPanel));
		m_MingHunCloseShowBtn.onClick.Add(new EventDelegate(CloseMingHunShowBtnClick));
		m_MingYuanCloseShowBtn.onClick.Add(new EventDelegate(CloseMingYuanShowBtnClick));
		m_OpenMingHunDeActiveBtn.onClick.Add(new EventDelegate(OpenMingHunPanelDeActiveBtnClick));
		m_OpenMingYuanDeActiveBtn.onClick.Add(new EventDelegate(OpenMingYuanPanelDeActiveBtnClick));
		m_GoPreBtn.onClick.Add(new EventDelegate(GoPreBtnClick));
		m_GoNextBtn.onClick.Add(new EventDelegate(GoNextBtnClick));
		m_GoGoChallengeBtn.onClick.Add(new EventDelegate(GoChallengeBtnClick));
		m_BreakOutBtn.onClick.Add(new EventDelegate(BreakOutBtnClick));
		m_ChuiLianBtn.onClick.Add(new EventDelegate(ChuiLianBtnClick));
		// The first animation curve in the list is handed to the destiny manager for its own use.
		GameManager.gameManager.TheDestinyManager.m_Curve = attrList.m_lstAnimCurve[0];
	}

	private void CheckUnlock()
	{
		DestinyManager theDestinyManager = GameManager.gameManager.TheDestinyManager;
		// Only unlocks of type 2 are started here. UnlockId is reset right after the coroutine
		// starts, so re-entering the screen does not start it again.
		if (theDestinyManager.IsUnlockingByType(2))
		{
			AddAndProcessCoroutine(theDestinyManager.UnlockGalaxy(theDestinyManager.UnlockId, 2));
			theDestinyManager.UnlockId = -1;
		}
	}

	private void PlayEnterAni()
	{
		// OnEnable may call this before InitInspector, so a null tween just means nothing plays.
		if (!(overviewPanelTP == null))
		{
			bool galaxyMovOpenState = GameManager.gameManager.TheDestinyManager.GetGalaxyMovOpenState();
			bool unlocking = GameManager.gameManager.TheDestinyManager.Unlocking;
			// The overview slides in only when the galaxy movie state is open and no unlock is
			// running, and it restarts from the beginning each time.
			if (galaxyMovOpenState && !unlocking)
			{
				overviewPanelTP.ResetToBeginning();
				overviewPanelTP.PlayForward();
			}
		}
	}

	private void TweenOver()
	{
		// The guide cue waits for this slide-in to end when the guide manager asks for a delayed
		// show.
		if (GameManager.gameManager.GuideManager.DelayShow)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_SetGuideBeautyVisible, true);
		}
	}

	private void InitItemGrid()
	{
		List<Tab_DestinyBase> listData = DataInstance<Tab_DestinyBase>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			Tab_DestinyBase tab_DestinyBase = listData[i];
			// Only Class 2 rows get grid items. Rows are added in table order, and a repeated Id
			// would make Dictionary.Add throw.
			if (tab_DestinyBase != null && tab_DestinyBase.Class == 2)
			{
				GameObject gameObject = itemGrid.gameObject.AddChild(itemPrefab);
				// The object name is the chart id, which keeps grid children identifiable by id.
				gameObject.name = tab_DestinyBase.Id.ToString();
				DestinyUI_NatalChartItem destinyUI_NatalChartItem = new DestinyUI_NatalChartItem(gameObject);
				// UpdateDetailPanel is handed to each item as its callback, and it reads the
				// static selectItem to learn which chart was picked.
				destinyUI_NatalChartItem.Init(tab_DestinyBase, UpdateDetailPanel);
				natalChartItemDic.Add(tab_DestinyBase.Id, destinyUI_NatalChartItem);
			}
		}
		// Reposition runs once after all children exist, so the grid lays out the full set.
		itemGrid.Reposition();
	}

	private void ShowUIOfCommonItem(int id)
	{
		overviewPanel.SetActive(false);
		detailPanel.SetActive(true);
		detailPanel.GetComponent<TweenAlpha>().ResetToBeginning();
		detailPanel.GetComponent<TweenAlpha>().Play();
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyHideTab, false);
		// Integer division pulls out the chart id, for example 12001 / 1000 = 12. select is set
		// before OnClick, so ClickSceneObj ignores scene clicks while the detail panel is open.
		CurSelectId = id / 1000;
		DestinyUI_NatalChartItem.select = true;
		natalChartItemDic[CurSelectId].OnClick();
		// Code 0 runs UpdateDetailPanel, which picks a sub-panel from the red points. Codes 1 and
		// 2 force MingHun or MingYuan, and 3 also opens culture tips. Any other code leaves only
		// the detail panel shown.
		switch (id % 1000)
		{
		case 0:
			UpdateDetailPanel();
			break;
		case 1:
			OpenMingHunPanelDeActiveBtnClick();
			UpDateRedPoint();
			m_CuiLianRoot.SetActive(false);
			break;
		case 2:
			OpenMingYuanPanelDeActiveBtnClick();
			UpDateRedPoint();
			break;
		case 3:
			// The flag must be set before the MingYuan panel opens, because RefreshCuiLianItem
			// reads it while that panel is drawn.
			IsShowCuilianItemTips = true;
			OpenMingYuanPanelDeActiveBtnClick();
			UpDateRedPoint();
			break;
		}
	}

	public void UpdateDetailPanel()
	{
		overviewPanel.SetActive(false);
		detailPanel.SetActive(true);
		detailPanel.GetComponent<TweenAlpha>().ResetToBeginning();
		detailPanel.GetComponent<TweenAlpha>().Play();
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyHideTab, false);
		// This is the item callback, so a selected item must exist. CurSelectId comes from it, and
		// UpDateRedPoint(true) then chooses which sub-panel to open.
		CurSelectId = DestinyUI_NatalChartItem.selectItem.itemId;
		UpDateRedPoint(true);
	}

	private void CloseDetailPanel()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
		// Clearing these restores the overview. The detail panel alpha is set to 0 so its next
		// fade-in starts from invisible.
		LastSekectId2 = -1;
		overviewPanel.SetActive(true);
		detailPanel.SetActive(false);
		detailPanel.GetComponent<UIPanel>().alpha = 0f;
		tweenRotation.ResetToBeginning();
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyHideTab, true);
		DestinyUI_NatalChartItem.select = false;
		// An unlocked chart (level above 0) sends the camera to the playing state at the
		// back-detail target. A locked one returns the camera to the map aimed at that chart.
		if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(DestinyUI_NatalChartItem.selectItem.itemId) > 0)
		{
			GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.Playing);
			int backDetailParamId = GameManager.gameManager.TheDestinyManager.GetBackDetailParamId(2);
			GameManager.gameManager.TheDestinyManager.ChangeTarget(backDetailParamId, 3);
		}
		else
		{
			GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.Map);
			GameManager.gameManager.TheDestinyManager.ChangeTarget(DestinyUI_NatalChartItem.selectItem.itemId, 3);
		}
		GameManager.gameManager.TheDestinyManager.SelectTarget();
		GameManager.gameManager.TheDestinyManager.UnselectNatalChart(2);
		GameManager.gameManager.TheDestinyManager.ChangeDestinyNatalChartDetail(false);
		ResetCuiLianItemScale();
		// Each grid item is refreshed and the red-point events fire, so markers reflect changes
		// made while the detail panel was open.
		foreach (int key in natalChartItemDic.Keys)
		{
			natalChartItemDic[key].UpdateItem();
		}
		CEventManager.Instance.FireEvent(EEventType.Event_DestinyInitRedPointFunc);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateItem);
	}

	private void ClickSceneObj(int id)
	{
		// Scene clicks are ignored during an unlock and while the detail panel holds a selection.
		if (GameManager.gameManager.TheDestinyManager.Unlocking || DestinyUI_NatalChartItem.select)
		{
			return;
		}
		if (natalChartItemDic.ContainsKey(id))
		{
			natalChartItemDic[id].OnClick();
			return;
		}
		// A scene id that is not a chart row is retried as id / 10, for example 123 becomes 12.
		// The Class 1 jump below uses that chart id.
		int chartId = id;
		Tab_DestinyBase dataById = DataInstance<Tab_DestinyBase>.Instance.GetDataById(chartId);
		if (dataById == null)
		{
			chartId = id / 10;
			dataById = DataInstance<Tab_DestinyBase>.Instance.GetDataById(chartId);
		}
		// Class 1 entries belong to another page. The destiny UI (506) is reopened with a cache
		// value of chartId * 1000 + code, so it lands on the matching sub-panel.
		if (dataById != null && dataById.Class == 1)
		{
			// The mType result picks the cache code: 1 gives code 0, 2 gives code 1, and 3 or 4
			// give code 2. An unmet condition also gives code 0. The cache value is added only in
			// the show callback, after UI 506 reopens.
			int cashid = -1;
			if (DestinyUI_NatalChart.IsMeetCondition(chartId, out var mType))
			{
				if (mType == 1)
				{
					cashid = chartId * 1000;
				}
				else if (mType == 2)
				{
					cashid = chartId * 1000 + 1;
				}
				else if (mType == 3 || mType == 4)
				{
					cashid = chartId * 1000 + 2;
				}
			}
			else
			{
				cashid = chartId * 1000;
			}
			UIManager.CloseUI(506);
			DestinyUI.jumpId = 0;
			UIManager.ShowUI(506, delegate
			{
				if (cashid != -1)
				{
					UIManager.AddCacheUIInfoToUI(506, cashid);
				}
			});
			return;
		}
		DestinyUI_NatalChartItem destinyUI_NatalChartItem = DestinyUI_NatalChartItem.selectItem;
		if (destinyUI_NatalChartItem == null && natalChartItemDic.ContainsKey(id) && natalChartItemDic[id].level > 0)
		{
			natalChartItemDic[id].OnClick();
			return;
		}
		if (destinyUI_NatalChartItem != null && destinyUI_NatalChartItem.level > 0 && natalChartItemDic.ContainsKey(id) && natalChartItemDic[id].level > 0)
		{
			natalChartItemDic[id].OnClick();
			return;
		}
		// Otherwise any selected item is unselected and the camera returns to its intro state
		// aimed at target 10004.
		if (destinyUI_NatalChartItem != null)
		{
			destinyUI_NatalChartItem.Unselect();
		}
		GameManager.gameManager.TheDestinyManager.ChangeTarget(10004, 2);
		GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.Intro);
		GameManager.gameManager.TheDestinyManager.SelectTarget();
	}

	/// <summary>
	/// Returns the id of the first actionable chart, or -1 when there is none. The mType result is
	/// discarded.
	/// </summary>
	public static int IsMeetCondition()
	{
		return IsMeetCondition(out var _);
	}

	public static int IsMeetCondition(out int mType)
	{
		// Nothing counts as actionable until function-open bit 541 is set. Charts are checked in
		// list order and the first match wins, with its mType passed out.
		if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 541))
		{
			List<Tab_DestinyBase> destinyBaseList = GameManager.gameManager.TheDestinyManager.GetDestinyBaseList(2);
			for (int i = 0; i < destinyBaseList.Count; i++)
			{
				if (IsMeetCondition(destinyBaseList[i].Id, out mType))
				{
					return destinyBaseList[i].Id;
				}
			}
		}
		mType = -1;
		return -1;
	}

	public static bool IsMeetCondition(int id)
	{
		return IsMeetCondition(id, out var _);
	}

	/// <summary>
	/// The mType values are: 1 when a locked chart can be unlocked, 2 when the next level's cost is
	/// in the backpack, 3 when temper is affordable and not maxed, and 4 when a culture slot can be
	/// bought. Checks run in that order, and the first hit returns.
	/// </summary>
	public static bool IsMeetCondition(int id, out int mType)
	{
		// Only the first chart, which has no row id - 1, takes this path. It needs its mission and
		// level limit met, and either the combat red flag or combat value at or above
		// AttributeLessId.
		if (DataInstance<Tab_DestinyBase>.Instance.GetDataById(id - 1) == null)
		{
			Tab_DestinyBase dataById = DataInstance<Tab_DestinyBase>.Instance.GetDataById(id);
			if (dataById != null && GameManager.gameManager.MissionManager.IsHaveMission(dataById.MissionID) && GameManager.gameManager.PlayerDataPool.AttrData.Level >= dataById.LevelLimit)
			{
				int chartLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(id);
				if (chartLevel <= 0 && (GameManager.gameManager.TheDestinyManager.IsCombatRedShow(dataById.Id) || GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= dataById.AttributeLessId))
				{
					mType = 1;
					return true;
				}
			}
		}
		int currentLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(id);
		// A locked later chart needs the previous chart at level 1 or more, plus the same level,
		// mission and combat checks.
		if (currentLevel == 0)
		{
			Tab_DestinyBase dataById2 = DataInstance<Tab_DestinyBase>.Instance.GetDataById(id);
			if (dataById2 != null && GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(id - 1) > 0 && GameManager.gameManager.PlayerDataPool.AttrData.Level >= dataById2.LevelLimit && GameManager.gameManager.MissionManager.IsHaveMission(dataById2.MissionID) && (GameManager.gameManager.TheDestinyManager.IsCombatRedShow(dataById2.Id) || GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= dataById2.AttributeLessId))
			{
				mType = 1;
				return true;
			}
		}
		else
		{
			// The next level's row is id * 1000 + level + 1. For example, chart 12 at level 3
			// reads row 12004, and only the first cost item is checked.
			Tab_DestinyBaseLevelUp dataById3 = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(id * 1000 + currentLevel + 1);
			if (dataById3 != null && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById3.CostItemIdList[0]) >= dataById3.CostItemCountList[0])
			{
				mType = 2;
				return true;
			}
			Tab_DestinyTemperBase dataById4 = DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(id);
			if (dataById4 != null && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById4.CostItemId) >= dataById4.CostItemNum)
			{
				List<int> temperData = GameManager.gameManager.TheDestinyManager.GetTemperData(id);
				if (temperData != null)
				{
					// A chart with an empty temper list counts as temperable. Otherwise a used
					// slot (AttrIdList not -1) below MaxPercent is required.
					if (temperData.Count == 0)
					{
						mType = 3;
						return true;
					}
					for (int i = 0; i < temperData.Count; i++)
					{
						if (temperData[i] < dataById4.MaxPercent && dataById4.AttrIdList[i] != -1)
						{
							mType = 3;
							return true;
						}
					}
				}
			}
			// Culture is only considered when the chart's SkillOpenId is not -1 and its function
			// bit is open.
			Tab_DestinyBase dataById5 = DataInstance<Tab_DestinyBase>.Instance.GetDataById(id);
			if (dataById5 != null && dataById5.SkillOpenId != -1 && BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, dataById5.SkillOpenId))
			{
				List<int> cultureLevel = GameManager.gameManager.TheDestinyManager.GetCultureLevel(id);
				int temperTotalCount = GameManager.gameManager.TheDestinyManager.GetTemperTotalCount(id);
				if (cultureLevel != null)
				{
					if (cultureLevel.Count > 0)
					{
						// Only slots still at culture level 0 are checked. Slot j uses row id *
						// 1000 + j + 1, and it is buyable if the total temper count has reached
						// LimitTemperCount or temper is not yet maxed, and the cost is held.
						for (int j = 0; j < cultureLevel.Count; j++)
						{
							if (cultureLevel[j] != 0)
							{
								continue;
							}
							Tab_DestinyCultureLevelUp dataById6 = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(id * 1000 + j + 1);
							if (dataById6 != null && (temperTotalCount >= dataById6.LimitTemperCount || !GameManager.gameManager.TheDestinyManager.GetTemperIsMax(id)) && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById6.CostItemId) >= dataById6.CostItemCount)
							{
								mType = 4;
								return true;
							}
						}
					}
					else
					{
						// An empty culture list means nothing is cultured yet, so all five slot
						// rows are checked.
						for (int k = 0; k < 5; k++)
						{
							Tab_DestinyCultureLevelUp dataById7 = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(id * 1000 + k + 1);
							if (dataById7 != null && (temperTotalCount >= dataById7.LimitTemperCount || !GameManager.gameManager.TheDestinyManager.GetTemperIsMax(id)) && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById7.CostItemId) >= dataById7.CostItemCount)
							{
								mType = 4;
								return true;
							}
						}
					}
				}
			}
		}
		// mType is -1 whenever no condition holds, matching the -1 from the parameterless
		// overload.
		mType = -1;
		return false;
	}

	private void UpDateRedPoint(bool isFirst = false)
	{
		// Every marker and button effect is hidden first, then turned back on below only for
		// conditions that still hold. That way a marker never outlives its cause.
		if (m_RedPoint3 != null && m_RedPoint3.gameObject.activeSelf)
		{
			m_RedPoint3.SetActive(false);
		}
		if (m_RedPoint4 != null && m_RedPoint4.gameObject.activeSelf)
		{
			m_RedPoint4.SetActive(false);
		}
		if (m_RedPoint5 != null && m_RedPoint5.gameObject.activeSelf)
		{
			m_RedPoint5.SetActive(false);
		}
		if (m_RedPoint6 != null && m_RedPoint6.gameObject.activeSelf)
		{
			m_RedPoint6.SetActive(false);
		}
		if (m_RedPoint7 != null && m_RedPoint7.gameObject.activeSelf)
		{
			m_RedPoint7.SetActive(false);
		}
		if (m_RedPoint12 != null && m_RedPoint12.gameObject.activeSelf)
		{
			m_RedPoint12.SetActive(false);
		}
		if (m_ButtonEffectRoot1 != null && m_ButtonEffectRoot1.activeSelf)
		{
			m_ButtonEffectRoot1.SetActive(false);
		}
		if (m_ButtonEffectRoot2 != null && m_ButtonEffectRoot2.activeSelf)
		{
			m_ButtonEffectRoot2.SetActive(false);
		}
		if (m_RedPoint7_Pan != null && m_RedPoint7_Pan.activeSelf)
		{
			m_RedPoint7_Pan.SetActive(false);
		}
		// canUnlock records that the chart is still locked and unlockable. canLevelUp records that level-up
		// is affordable. canTemper records that temper or culture is affordable. They pick the
		// sub-panel to open when isFirst is set.
		bool canUnlock = false;
		bool canLevelUp = false;
		bool canTemper = false;
		// The first-chart check mirrors IsMeetCondition, but canUnlock is set without the combat
		// check. Combat readiness only decides the pan red point.
		if (DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId - 1) == null)
		{
			Tab_DestinyBase dataById = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
			if (dataById != null && GameManager.gameManager.MissionManager.IsHaveMission(dataById.MissionID) && GameManager.gameManager.PlayerDataPool.AttrData.Level >= dataById.LevelLimit)
			{
				int chartLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
				if (chartLevel <= 0)
				{
					canUnlock = true;
					// Combat is ready when the combat red flag is set or the player's CombatValue
					// is at least AttributeLessId.
					bool combatReady = GameManager.gameManager.TheDestinyManager.IsCombatRedShow(CurSelectId) || !(GameManager.gameManager.PlayerDataPool.AttrData.CombatValue < dataById.AttributeLessId);
					if (m_RedPoint7_Pan != null && m_RedPoint7_Pan.activeSelf != combatReady)
					{
						m_RedPoint7_Pan.SetActive(combatReady);
					}
				}
			}
		}
		int natalChatLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
		// Level 0 handles unlock readiness for later charts. Any other level checks level-up,
		// temper and culture affordability, each lighting its own markers.
		if (natalChatLevel == 0)
		{
			Tab_DestinyBase dataById2 = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
			if (dataById2 != null && GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId - 1) > 0 && GameManager.gameManager.PlayerDataPool.AttrData.Level >= dataById2.LevelLimit && GameManager.gameManager.MissionManager.IsHaveMission(dataById2.MissionID))
			{
				canUnlock = true;
				bool combatReady = GameManager.gameManager.TheDestinyManager.IsCombatRedShow(CurSelectId) || !(GameManager.gameManager.PlayerDataPool.AttrData.CombatValue < dataById2.AttributeLessId);
				if (m_RedPoint7_Pan != null && m_RedPoint7_Pan.activeSelf != combatReady)
				{
					m_RedPoint7_Pan.SetActive(combatReady);
				}
			}
		}
		else
		{
			// Red points 3, 4 and 7 and button effect 1 are turned on together when the next
			// level's first cost item is held.
			Tab_DestinyBaseLevelUp dataById3 = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + natalChatLevel + 1);
			if (dataById3 != null && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById3.CostItemIdList[0]) >= dataById3.CostItemCountList[0])
			{
				if (m_RedPoint3 != null)
				{
					m_RedPoint3.SetActive(true);
				}
				if (m_RedPoint4 != null)
				{
					m_RedPoint4.SetActive(true);
				}
				if (m_RedPoint7 != null)
				{
					m_RedPoint7.SetActive(true);
				}
				if (m_ButtonEffectRoot1 != null)
				{
					m_ButtonEffectRoot1.SetActive(true);
				}
				canLevelUp = true;
			}
			Tab_DestinyTemperBase dataById4 = DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(CurSelectId);
			List<int> temperData = GameManager.gameManager.TheDestinyManager.GetTemperData(CurSelectId);
			if (temperData != null)
			{
				// Empty temper data counts as not maxed. Each used slot below MaxPercent also sets
				// it.
				NotMaxTemper = temperData.Count == 0;
				for (int i = 0; i < temperData.Count; i++)
				{
					if (dataById4 != null && temperData[i] < dataById4.MaxPercent && dataById4.AttrIdList[i] != -1)
					{
						NotMaxTemper = true;
					}
				}
			}
			if (NotMaxTemper && dataById4 != null && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById4.CostItemId) >= dataById4.CostItemNum)
			{
				if (m_RedPoint5 != null)
				{
					m_RedPoint5.SetActive(true);
				}
				if (m_RedPoint6 != null)
				{
					m_RedPoint6.SetActive(true);
				}
				if (m_RedPoint12 != null)
				{
					m_RedPoint12.SetActive(true);
				}
				if (m_ButtonEffectRoot2 != null)
				{
					m_ButtonEffectRoot2.SetActive(true);
				}
				canTemper = true;
			}
			// Culture affordability shares red points 5 and 6 with temper, but not red point 12 or
			// button effect 2.
			Tab_DestinyBase dataById5 = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
			if (dataById5 != null && dataById5.SkillOpenId != -1 && BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, dataById5.SkillOpenId))
			{
				List<int> cultureLevel = GameManager.gameManager.TheDestinyManager.GetCultureLevel(CurSelectId);
				int temperTotalCount = GameManager.gameManager.TheDestinyManager.GetTemperTotalCount(CurSelectId);
				if (cultureLevel != null && cultureLevel.Count > 0)
				{
					for (int j = 0; j < cultureLevel.Count; j++)
					{
						if (cultureLevel[j] != 0)
						{
							continue;
						}
						Tab_DestinyCultureLevelUp dataById6 = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 + j + 1);
						if (dataById6 != null && (temperTotalCount >= dataById6.LimitTemperCount || !GameManager.gameManager.TheDestinyManager.GetTemperIsMax(CurSelectId)) && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById6.CostItemId) >= dataById6.CostItemCount)
						{
							if (m_RedPoint5 != null)
							{
								m_RedPoint5.SetActive(true);
							}
							if (m_RedPoint6 != null)
							{
								m_RedPoint6.SetActive(true);
							}
							canTemper = true;
						}
					}
				}
				else
				{
					for (int k = 0; k < 5; k++)
					{
						Tab_DestinyCultureLevelUp dataById7 = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 + k + 1);
						if (dataById7 != null && (temperTotalCount >= dataById7.LimitTemperCount || !GameManager.gameManager.TheDestinyManager.GetTemperIsMax(CurSelectId)) && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById7.CostItemId) >= dataById7.CostItemCount)
						{
							if (m_RedPoint5 != null)
							{
								m_RedPoint5.SetActive(true);
							}
							if (m_RedPoint6 != null)
							{
								m_RedPoint6.SetActive(true);
							}
							canTemper = true;
						}
					}
				}
			}
		}
		// The flag combination picks the sub-panel, but only when called with isFirst. Plain
		// refreshes update markers without changing panels.
		if (isFirst)
		{
			if (canUnlock)
			{
				OpenMingPanPanelDeActiveBtnClick();
			}
			else if (canLevelUp)
			{
				MingHunUeOfRedPoint();
			}
			else if (canTemper)
			{
				MingYuanUeOfRedPoint();
			}
			else if (natalChatLevel >= 0)
			{
				OpenMingPanPanelDeActiveBtnClick();
			}
		}
	}

	/// <summary>
	/// Redraws every grid item, not just the selected one.
	/// </summary>
	private void UpdatePageRedPoint()
	{
		foreach (int key in natalChartItemDic.Keys)
		{
			natalChartItemDic[key].UpdateItem();
		}
	}

	private void InitPanel()
	{
		// The combat display is created once under m_CombatParent, and UpdateComabt writes to it.
		GameObject gameObject = m_CombatParent.AddChild(m_CombatPrefab);
		CombatList = CheckAndAddComp<CombatShow>(gameObject);
		LimitTemperCountList = new List<int>();
		List<Tab_DestinyBase> destinyBaseList = GameManager.gameManager.TheDestinyManager.GetDestinyBaseList(2);
		// The list from GetDestinyBaseList(2) must be non-empty, since its first and last entries
		// are read directly.
		ChartFirstId = destinyBaseList[0].Id;
		ChartLastId = destinyBaseList[destinyBaseList.Count - 1].Id;
		tweenScale1_minghun = m_MingHunCloseShowBtn.GetComponent<TweenScale>();
		tweenScale1_mingyuan = m_MingYuanCloseShowBtn.GetComponent<TweenScale>();
		tweenAlpha_mingpan = m_SuiPianPanel.GetComponent<TweenAlpha>();
		m_MingPanUIPanel = m_SuiPianPanel.GetComponent<UIPanel>();
		ItemCtrl = CheckAndAddComp<UIItemCtrl>(m_SquareItem);
		ChuiLianItemCtrl = CheckAndAddComp<UIItemCtrl>(m_ChuiLianSquareItem);
		BitNum = Utils.GetBitNumOfItemShowTypeList(11000);
		Transform transform = m_MingHunSkillRoot.transform;
		// m_MingHunSkillRoot needs at least five children, one per skill slot.
		for (int i = 0; i < 5; i++)
		{
			skillParentArr[i] = transform.GetChild(i).gameObject;
		}
		Transform transform2 = m_CuiLianRoot.transform;
		// One culture widget per child of m_CuiLianRoot. Slot j gets its star, the name string for
		// 160049 + j, and its own icon sprite, while all slots share the background sprite.
		for (int j = 0; j < transform2.childCount; j++)
		{
			string spriteName = "";
			string str2 = "";
			GameObject gameObject2 = Object.Instantiate(m_CuiLianPrefab, transform2.GetChild(j));
			CuiLianAttr[j] = CheckAndAddComp<DestinyCuiLian>(gameObject2);
			CuiLianAttr[j].SetStar(j);
			spriteName = "NC_CuiLianBg_houtian";
			switch (j)
			{
			case 0:
				CuiLianAttr[j].SetName(StrDictionary.GetClientDictionaryString(160049));
				str2 = "NC_CuiLianIcon_houtian";
				break;
			case 1:
				CuiLianAttr[j].SetName(StrDictionary.GetClientDictionaryString(160050));
				str2 = "NC_CuiLianIcon_xiantian";
				break;
			case 2:
				CuiLianAttr[j].SetName(StrDictionary.GetClientDictionaryString(160051));
				str2 = "NC_CuiLianIcon_taiji";
				break;
			case 3:
				CuiLianAttr[j].SetName(StrDictionary.GetClientDictionaryString(160052));
				str2 = "NC_CuiLianIcon_wuji";
				break;
			case 4:
				CuiLianAttr[j].SetName(StrDictionary.GetClientDictionaryString(160053));
				str2 = "NC_CuiLianIcon_hundun";
				break;
			}
			CuiLianAttr[j].SetSprite(spriteName, str2);
		}
		// Seeds the previous-temper snapshot for every chart with its current data, so the first
		// temper result after opening can be compared against it.
		for (int k = 0; k < destinyBaseList.Count; k++)
		{
			GameManager.gameManager.TheDestinyManager.SetPreviousTemperData(destinyBaseList[k].Id, GameManager.gameManager.TheDestinyManager.GetTemperData(destinyBaseList[k].Id));
		}
		// The MingPan skill button is disabled, so its icon only displays.
		m_Skill.gameObject.GetComponent<UIButton>().isEnabled = false;
		// One copy of the button effect goes under each of the two effect roots. UpDateRedPoint
		// then toggles the roots rather than creating effects.
		Object.Instantiate(m_ButtonEffectPrefab, m_ButtonEffectRoot1.transform);
		Object.Instantiate(m_ButtonEffectPrefab, m_ButtonEffectRoot2.transform);
	}

	private void SwitchPanel(int index)
	{
		// Index 1 is MingPan, 2 is MingHun and 3 is MingYuan. Each case hides the other panels,
		// and 2 and 3 also play the slide-in and start the close-button pulse.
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
			UIAnimationUtil.Animation_ShowDestiny(m_MingHunPanel, 700f, 0.4f);
			SetTweenScaleValue(tweenScale1_minghun);
			ShowMingHunPanel();
			break;
		case 3:
			m_SuiPianPanel.SetActive(false);
			m_MingHunPanel.SetActive(false);
			m_MingYuanPanel.SetActive(true);
			m_MingHunSkillRoot.SetActive(false);
			ResetCuiLianItemScale();
			UIAnimationUtil.Animation_ShowDestiny(m_MingYuanPanel, 700f, 0.4f);
			SetTweenScaleValue(tweenScale1_mingyuan);
			ShowMingYuanPanel();
			ShowCuiLianItem();
			break;
		}
	}

	private void CheckToClose()
	{
		// The mouse path runs only on a new left click. The touch path below runs for touch
		// builds.
		if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
		{
			if (!Input.GetMouseButtonDown(0))
			{
				return;
			}
			// Any BoxCollider hit outside layer 21 means the click landed on a widget, so no
			// refresh happens. Only clicks on empty space re-run UpDateRedPoint(true).
			bool clickRefresh = true;
			Vector3 mousePosition = Input.mousePosition;
			RaycastHit[] hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(mousePosition));
			for (int hitIndex = 0; hitIndex < hits.Length; hitIndex++)
			{
				if (hits[hitIndex].collider.gameObject.GetComponent<BoxCollider>() != null && hits[hitIndex].collider.gameObject.layer != 21)
				{
					clickRefresh = false;
					break;
				}
			}
			// While UI 327 or 470 is open, clicks never trigger the refresh.
			if (UIManager.GetUIByUIInfo(327) != null)
			{
				clickRefresh = false;
			}
			if (UIManager.GetUIByUIInfo(470) != null)
			{
				clickRefresh = false;
			}
			if (clickRefresh)
			{
				UpDateRedPoint(true);
			}
			return;
		}
		// With touches, a refresh needs every touch in Began or Canceled phase with no BoxCollider
		// under it. Any Moved, Stationary or Ended touch cancels it, so a touch only counts on its
		// first frame.
		if (Input.touchCount <= 0)
		{
			return;
		}
		bool touchRefresh = true;
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Stationary)
			{
				touchRefresh = false;
				break;
			}
			RaycastHit[] hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(touch.position));
			for (int j = 0; j < hits.Length; j++)
			{
				if (hits[j].collider.gameObject.GetComponent<BoxCollider>() != null)
				{
					touchRefresh = false;
					break;
				}
			}
			if (!touchRefresh)
			{
				break;
			}
		}
		if (UIManager.GetUIByUIInfo(327) != null)
		{
			touchRefresh = false;
		}
		if (UIManager.GetUIByUIInfo(470) != null)
		{
			touchRefresh = false;
		}
		// The touch path also skips the refresh while IsShowingNextAndPreUE is set.
		if (touchRefresh && !IsShowingNextAndPreUE)
		{
			UpDateRedPoint(true);
		}
	}

	private IEnumerator ShowMingHunUE()
	{
		m_SuiPianPanel.SetActive(false);
		m_MingYuanPanel.SetActive(false);
		m_MingHunPanel.SetActive(false);
		// MingPan is shown transparent and starts its fade. After one frame it is swapped for
		// MingHun, so the MingPan data is refreshed for CurSelectId before MingHun draws.
		m_MingPanUIPanel.alpha = 0f;
		m_CuiLianRoot.SetActive(false);
		ShowMingPanPanel();
		m_SuiPianPanel.gameObject.SetActive(true);
		tweenAlpha_mingpan.ResetToBeginning();
		tweenAlpha_mingpan.PlayForward();
		ResetCuiLianItemScale();
		// Yields a single frame. The swap to the MingHun panel happens on the next frame.
		yield return null;
		m_SuiPianPanel.SetActive(false);
		ShowMingHunPanel();
		m_MingHunSkillRoot.SetActive(true);
		m_MingHunPanel.SetActive(true);
		UIAnimationUtil.Animation_ShowDestiny(m_MingHunPanel, 700f, 0.4f);
		SetTweenScaleValue(tweenScale1_minghun);
	}

	/// <summary>
	/// Same one-frame swap as ShowMingHunUE, ending on MingYuan with its culture slots scaling in.
	/// </summary>
	private IEnumerator ShowMingYuanUE()
	{
		m_SuiPianPanel.SetActive(false);
		m_MingYuanPanel.SetActive(false);
		m_MingHunPanel.SetActive(false);
		m_MingPanUIPanel.alpha = 0f;
		m_CuiLianRoot.SetActive(false);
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
		UIAnimationUtil.Animation_ShowDestiny(m_MingYuanPanel, 700f, 0.4f);
		SetTweenScaleValue(tweenScale1_mingyuan);
	}

	/// <summary>
	/// Index 1 shows both tab buttons in their inactive form. Index 2 or 3 swaps that tab's button
	/// for its active sprite.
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

	private void SetPreAndNextBtnState()
	{
		if (!m_GoPreBtn.gameObject.activeSelf)
		{
			m_GoPreBtn.gameObject.SetActive(true);
		}
		// Each button is shown, then hidden when no table row exists for the neighbour. For
		// example, CurSelectId 12 hides prev when row 11 is missing.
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

	private void SetTweenScaleValue(TweenScale scale)
	{
		// Old onFinished callbacks are cleared so earlier handlers do not fire when this tween
		// ends.
		scale.onFinished.Clear();
		scale.from = Vector3.one;
		scale.to = new Vector3(0.8f, 0.8f, 0.8f);
		// The curve goes 0 to 1 to 0, so scale moves from 1 to 0.8 and back once over 0.3 s after
		// a 0.5 s delay. ShowBreathCloseBtn then turns it into a slow loop.
		scale.animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 0f), new Keyframe(0.5f, 1f, 0f, 0f), new Keyframe(1f, 0f, 0f, 0f));
		scale.style = UITweener.Style.Once;
		scale.duration = 0.3f;
		scale.delay = 0.5f;
		scale.ResetToBeginning();
		scale.Play();
		AddAndProcessCoroutine(ShowBreathCloseBtn(scale));
	}

	private IEnumerator ShowBreathCloseBtn(TweenScale scale)
	{
		// The wait outlasts the 0.8 s single pulse. The same tween then loops between 1 and 0.9
		// every 2 s.
		yield return new WaitForSeconds(1f);
		scale.from = Vector3.one;
		scale.to = new Vector3(0.9f, 0.9f, 0.9f);
		scale.animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 0f), new Keyframe(0.5f, 1f, 0f, 0f), new Keyframe(1f, 0f, 0f, 0f));
		scale.style = UITweener.Style.Loop;
		scale.duration = 2f;
		scale.delay = 0.5f;
		scale.ResetToBeginning();
		scale.Play();
	}

	private IEnumerator DelayShowMingPanPanel(bool isMingYuan)
	{
		// Reverses the culture slot animation only when leaving MingYuan. The 0.2 s wait gives the
		// close animation time before MingPan fades in.
		if (openPanelType == OpenPanelType.MingYuanPanel)
		{
			ShowCuiLianItemReverse();
		}
		yield return new WaitForSeconds(0.2f);
		IsCloseingMingYuan = false;
		IsCloseingMingHun = false;
		ShowMingPanPanel();
		m_SuiPianPanel.gameObject.SetActive(true);
		tweenAlpha_mingpan.ResetToBeginning();
		tweenAlpha_mingpan.PlayForward();
		// Going by the call sites, true is passed from CloseMingHunShowBtnClick and resets the
		// MingHun tab buttons. False comes from CloseMingYuanShowBtnClick and resets the MingYuan
		// ones.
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

	private void TabCenterBtnClick()
	{
		// From MingPan the tab centre does nothing.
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

	private void CloseMingHunShowBtnClick()
	{
		// Spins the tab centre (type 3), hides MingPan by zeroing its alpha, and starts the close
		// animation. The delayed show restores MingPan.
		if (!IsCloseingMingHun)
		{
			ChangeTabCenterAni(3);
			IsCloseingMingHun = true;
			GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
			UIAnimationUtil.Animation_CloseDestiny(m_MingHunPanel, 700f, 0.4f, 0.3f);
			m_MingPanUIPanel.alpha = 0f;
			AddAndProcessCoroutine(DelayShowMingPanPanel(isMingYuan: true));
		}
	}

	private void CloseMingYuanShowBtnClick()
	{
		if (!IsCloseingMingYuan)
		{
			IsCloseingMingYuan = true;
			ChangeTabCenterAni(2);
			GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
			UIAnimationUtil.Animation_CloseDestiny(m_MingYuanPanel, 700f, 0.4f, 0.3f);
			m_MingPanUIPanel.alpha = 0f;
			AddAndProcessCoroutine(DelayShowMingPanPanel(isMingYuan: false));
		}
	}

	/// <summary>
	/// Used by UpDateRedPoint's isFirst choice, with no sound and no tab spin.
	/// </summary>
	private void OpenMingPanPanelDeActiveBtnClick()
	{
		SwitchPanel(1);
		SetSelectButtonState(1);
		ShowMingPanPanel();
	}

	private void OpenMingHunPanelDeActiveBtnClick()
	{
		ChangeTabCenterAni(4);
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		// Leaving MingYuan plays the reverse slot animation before the switch.
		if (openPanelType == OpenPanelType.MingYuanPanel)
		{
			ShowCuiLianItemReverse();
		}
		SwitchPanel(2);
		SetSelectButtonState(2);
		ShowMingHunPanel();
		tweenRotation.PlayForward();
		// Refreshes markers without isFirst, so the MingHun panel stays open.
		UpDateRedPoint();
	}

	/// <summary>
	/// The red-point route into MingHun uses the one-frame swap coroutine instead of SwitchPanel.
	/// </summary>
	private void MingHunUeOfRedPoint()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		AddAndProcessCoroutine(ShowMingHunUE());
		SetSelectButtonState(2);
	}

	private void OpenMingYuanPanelDeActiveBtnClick()
	{
		// MingYuan is locked until function bit 518 is open. Until then the function's locked tip
		// shows and nothing switches.
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 518))
		{
			MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(DataInstance<Tab_FunctionBase>.Instance.GetDataById(518).LockedTipsID));
			return;
		}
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

	private void GoPreBtnClick()
	{
		// The handler can run after the object is destroyed. Unity's null check on gameObject
		// returns early in that case.
		if (!(gameObject == null))
		{
			ChangeTabCenterAni(0);
			GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
			// The id is clamped at ChartFirstId, the panel is redrawn for the new id, then the
			// grid item is clicked so selection and camera follow.
			if (CurSelectId > ChartFirstId)
			{
				CurSelectId--;
			}
			GoNextAndPreUE();
			if (natalChartItemDic.ContainsKey(CurSelectId))
			{
				natalChartItemDic[CurSelectId].OnClick();
			}
		}
	}

	/// <summary>
	/// Mirror of GoPreBtnClick, clamped at ChartLastId and spinning with IsNext true.
	/// </summary>
	private void GoNextBtnClick()
	{
		if (!(gameObject == null))
		{
			ChangeTabCenterAni(0, IsNext: true);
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
	}

	private void GoNextAndPreUE()
	{
		// Keeps the current sub-panel and redraws it for the new CurSelectId. MingPan's alpha is
		// reset and faded in again so the change is visible.
		switch (openPanelType)
		{
		case OpenPanelType.MingPanPanel:
			ShowMingPanPanel();
			break;
		case OpenPanelType.MingHunPanel:
			ResetCuiLianItemScale();
			ShowMingHunPanel();
			m_MingPanUIPanel.alpha = 0f;
			m_CuiLianRoot.SetActive(false);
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
			m_MingPanUIPanel.alpha = 0f;
			if (openPanelType == OpenPanelType.MingYuanPanel)
			{
				m_SuiPianPanel.gameObject.SetActive(true);
				tweenAlpha_mingpan.ResetToBeginning();
				tweenAlpha_mingpan.PlayForward();
			}
			m_SuiPianPanel.SetActive(false);
			SetCuiLianRootState();
			ShowCuiLianItem();
			SetTweenScaleValue(tweenScale1_mingyuan);
			break;
		}
		// The isFirst refresh at the end can switch sub-panel when the new chart's red points call
		// for it.
		UpDateRedPoint(true);
		IsShowingNextAndPreUE = false;
	}

	private void ChangeTabCenterAni(int changeType, bool IsNext = false)
	{
		// A change of direction between prev and next bumps both counters. This flips their parity
		// so the next half-turn starts where the last one ended.
		if (PreNext != IsNext)
		{
			UeCount2++;
			UeCount++;
		}
		PreNext = IsNext;
		// changeType 0 is prev/next, 1 opens MingYuan, 2 closes MingYuan, 3 closes MingHun and 4
		// opens MingHun.
		switch (changeType)
		{
		case 0:
			switch (openPanelType)
			{
			case OpenPanelType.MingPanPanel:
				// Alternates between two 180-degree spans by parity. For example, UeCount 0 spins
				// -45 to 135 and becomes 1, and the next step spins 135 to 315.
				if (UeCount % 2 == 0)
				{
					tweenRotation.from = new Vector3(0f, 0f, -45f);
					tweenRotation.to = new Vector3(0f, 0f, 135f);
				}
				else
				{
					tweenRotation.from = new Vector3(0f, 0f, 135f);
					tweenRotation.to = new Vector3(0f, 0f, 315f);
				}
				UeCount++;
				break;
			case OpenPanelType.MingHunPanel:
			case OpenPanelType.MingYuanPanel:
				// MingHun and MingYuan share UeCount2, with spans 0 to 180 and 180 to 360.
				if (UeCount2 % 2 == 0)
				{
					tweenRotation.from = new Vector3(0f, 0f, 0f);
					tweenRotation.to = new Vector3(0f, 0f, 180f);
				}
				else
				{
					tweenRotation.from = new Vector3(0f, 0f, 180f);
					tweenRotation.to = new Vector3(0f, 0f, 360f);
				}
				UeCount2++;
				break;
			}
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
		// The start angle depends on whether the MingHun tab is active, so the spin continues from
		// that tab's resting angle.
		case 1:
			if (m_OpenMingHunActiveBtn.gameObject.activeSelf)
			{
				if (UeCount2 % 2 == 1)
				{
					tweenRotation.from = new Vector3(0f, 0f, 0f);
					tweenRotation.to = new Vector3(0f, 0f, -90f);
				}
				else
				{
					tweenRotation.from = new Vector3(0f, 0f, 180f);
					tweenRotation.to = new Vector3(0f, 0f, 90f);
				}
			}
			else
			{
				tweenRotation.from = new Vector3(0f, 0f, 135f);
				tweenRotation.to = new Vector3(0f, 0f, 270f);
			}
			tweenRotation.PlayForward();
			tweenRotation.ResetToBeginning();
			break;
		case 2:
			if (UeCount2 % 2 == 1)
			{
				tweenRotation.from = new Vector3(0f, 0f, 270f);
				tweenRotation.to = new Vector3(0f, 0f, 135f);
			}
			else
			{
				tweenRotation.from = new Vector3(0f, 0f, 360f);
				tweenRotation.to = new Vector3(0f, 0f, 135f);
			}
			// Closing MingYuan forces UeCount2 to 1, fixing parity for the next open.
			UeCount2 = 1;
			tweenRotation.PlayForward();
			tweenRotation.ResetToBeginning();
			break;
		// Closing MingHun always spins 135 to 0 played in reverse.
		case 3:
			tweenRotation.from = new Vector3(0f, 0f, 135f);
			tweenRotation.to = new Vector3(0f, 0f, 0f);
			tweenRotation.PlayReverse();
			tweenRotation.ResetToBeginning();
			break;
		case 4:
			if (m_OpenMingYuanActiveBtn.gameObject.activeSelf)
			{
				// LastCount2 equals UeCount2 unless this call's direction flip bumped it.
				if (LastCount2 == UeCount2)
				{
					tweenRotation.from = new Vector3(0f, 0f, -90f);
					tweenRotation.to = new Vector3(0f, 0f, 0f);
				}
				else if (UeCount2 % 2 == 1)
				{
					tweenRotation.from = new Vector3(0f, 0f, 90f);
					tweenRotation.to = new Vector3(0f, 0f, 180f);
				}
				else
				{
					tweenRotation.from = new Vector3(0f, 0f, 0f);
					tweenRotation.to = new Vector3(0f, 0f, 90f);
				}
			}
			else
			{
				tweenRotation.from = new Vector3(0f, 0f, 135f);
				tweenRotation.to = new Vector3(0f, 0f, 0f);
			}
			tweenRotation.PlayForward();
			tweenRotation.ResetToBeginning();
			break;
		}
		// Recorded after every call, so case 4 can tell whether UeCount2 changed during this call.
		LastCount2 = UeCount2;
	}

	/// <summary>
	/// Requests the copy scene for the shown chart. The server's response is handled elsewhere.
	/// </summary>
	private void GoChallengeBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		CG_RequestArtifactCopyScene cG_RequestArtifactCopyScene = new CG_RequestArtifactCopyScene();
		cG_RequestArtifactCopyScene.ArtifactId = CurSelectId;
		NetworkSystem.Instance.SendMessage(cG_RequestArtifactCopyScene);
	}

	private void BreakOutBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		int natalChatLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
		// A locked chart shows tip 160056 naming its copy scene and sends nothing.
		if (natalChatLevel == 0)
		{
			Tab_DestinyBase dataById = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
			Tab_CopySceneLimit dataById2 = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(dataById.CopySceneID);
			MessageTipManager.ShowTips(160056, dataById2.Name);
			return;
		}
		Tab_DestinyBaseLevelUp dataById3 = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + natalChatLevel + 1);
		// No next-level row means the chart is at max level, so the click does nothing.
		if (dataById3 == null)
		{
			return;
		}
		if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById3.CostItemIdList[0]) < dataById3.CostItemCountList[0])
		{
			MessageTipManager.ShowTips(160021);
			return;
		}
		// Effects play before the request is sent. Row 0, the level row, always gets one. Other
		// rows get one only when the next value beats the current one, using arrays from the last
		// ShowMingHunPanel.
		for (int i = 0; i < m_AttrListTr.childCount; i++)
		{
			Transform child = m_AttrListTr.GetChild(i);
			if (child.gameObject.activeSelf)
			{
				if (i > 0)
				{
					if (i - 1 < nextAttrValue.Length && nextAttrValue[i - 1] > curAttrValue[i - 1])
					{
						EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", child.gameObject, 0, "BSkillEffect", 2000);
					}
				}
				else
				{
					EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", child.gameObject, 0, "BSkillEffect", 2000);
				}
			}
		}
		// The level being reached picks the effect. For example, 24 + 1 = 25 adds the skill effect
		// on skillParentArr[1], and 100 uses skillParentArr[4]. Other levels get only the plain
		// level-up effect.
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
		// The new level arrives through Event_DestinyNatalUpdateLevel, which redraws via
		// ShowMingHunPanel.
		CG_LevelUpDestiny cG_LevelUpDestiny = new CG_LevelUpDestiny();
		cG_LevelUpDestiny.tabId = CurSelectId;
		NetworkSystem.Instance.SendMessage(cG_LevelUpDestiny);
	}

	private void ChuiLianBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId) == 0)
		{
			Tab_DestinyBase dataById = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
			Tab_CopySceneLimit dataById2 = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(dataById.CopySceneID);
			MessageTipManager.ShowTips(160057, dataById2.Name);
			return;
		}
		// Shows tip 160031 when the temper cost item is short. Otherwise it plays a sound and
		// sends the temper request, and the result comes back as Event_DestinyTemperLevelUp.
		Tab_DestinyTemperBase dataById3 = DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(CurSelectId);
		if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById3.CostItemId) < dataById3.CostItemNum)
		{
			MessageTipManager.ShowTips(160031);
			return;
		}
		GameManager.gameManager.SoundManager.PlaySoundEffect(23035);
		CG_DestinyTemper cG_DestinyTemper = new CG_DestinyTemper();
		cG_DestinyTemper.TemperId = CurSelectId;
		NetworkSystem.Instance.SendMessage(cG_DestinyTemper);
	}

	/// <summary>
	/// Raised by the slot tips via Event_DestinyCuiLianTipsBtnClick. The index is 0 to 4, giving
	/// culture row CurSelectId * 1000 + index + 1.
	/// </summary>
	private void PeiYuanBtnClick(int index)
	{
		if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId) == 0)
		{
			Tab_DestinyBase dataById = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
			Tab_CopySceneLimit dataById2 = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(dataById.CopySceneID);
			MessageTipManager.ShowTips(160058, dataById2.Name);
			return;
		}
		Tab_DestinyCultureLevelUp dataById3 = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 + index + 1);
		// Blocks when temper is maxed but the total temper count is still below LimitTemperCount.
		// This is the inverse of the affordability test in IsMeetCondition.
		if (GameManager.gameManager.TheDestinyManager.GetTemperIsMax(CurSelectId) && GameManager.gameManager.TheDestinyManager.GetTemperTotalCount(CurSelectId) < dataById3.LimitTemperCount)
		{
			MessageTipManager.ShowTips(160034);
		}
		else if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById3.CostItemId) < dataById3.CostItemCount)
		{
			MessageTipManager.ShowTips(160035);
		}
		else
		{
			// The unlock effect starts now, and the request follows after 0.5 s.
			EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TM_mingyuan_05", CuiLianAttr[index].gameObject, 0, "UnLockEffect", 1500);
			AddAndProcessCoroutine(DelayUnLockCuiLianItem(index));
		}
	}

	private IEnumerator DelayUnLockCuiLianItem(int index)
	{
		// The chart id is captured before the wait, so changing charts during the delay does not
		// change which chart the request targets.
		int cultureId = CurSelectId;
		yield return new WaitForSeconds(0.5f);
		CG_DestinyCulture cG_DestinyCulture = new CG_DestinyCulture();
		cG_DestinyCulture.CultureId = cultureId;
		cG_DestinyCulture.CultureIndex = index;
		NetworkSystem.Instance.SendMessage(cG_DestinyCulture);
	}

	private void CloseCommonItemTips()
	{
		UIManager.CloseUI(470, true);
	}

	private void ShowMingPanPanel()
	{
		// Combat and prev/next state refresh before the null check, so they update even for an id
		// without a row.
		UpdateComabt();
		SetPreAndNextBtnState();
		openPanelType = OpenPanelType.MingPanPanel;
		Tab_DestinyBase dataById = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
		if (dataById == null)
		{
			return;
		}
		m_GoGoChallengeBtn.gameObject.SetActive(false);
		List<Tab_DestinyBase> destinyBaseList = GameManager.gameManager.TheDestinyManager.GetDestinyBaseList(2);
		// These bounds come from the list from GetDestinyBaseList(2) and hide buttons that
		// SetPreAndNextBtnState may have left visible.
		if (destinyBaseList != null && destinyBaseList.Count > 0)
		{
			if (dataById.Id == destinyBaseList[0].Id)
			{
				m_GoPreBtn.gameObject.SetActive(false);
			}
			else if (dataById.Id == destinyBaseList[destinyBaseList.Count - 1].Id)
			{
				m_GoNextBtn.gameObject.SetActive(false);
			}
		}
		SetLabel(m_LeftFragmentName, dataById.Name);
		SetLabel(m_RightFragmentName, dataById.SubTitle);
		SetLabel(m_FragmentDesc, StrDictionary.GetClientDictionaryString(dataById.DescId));
		int natalChatLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
		DestinySkill destinySkill = CheckAndAddComp<DestinySkill>(m_Skill);
		Tab_DestinySkill dataById2 = DataInstance<Tab_DestinySkill>.Instance.GetDataById(dataById.PassiveSkillList[0]);
		Tab_PassiveSkillBase tab_PassiveSkillBase = null;
		if (dataById2 != null)
		{
			tab_PassiveSkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(dataById2.PassiveSkillId);
		}
		if (tab_PassiveSkillBase != null)
		{
			destinySkill.InitSkill(tab_PassiveSkillBase.Icon, natalChatLevel == 0, 0, CurSelectId, DestinySkillType.MingHunSkill);
			SetLabel(m_SkillName, tab_PassiveSkillBase.Name);
			SetLabel(m_SkillDesc, StrDictionary.GetClientDictionaryString(tab_PassiveSkillBase.SkillDescId));
		}
		// A locked chart shows how to obtain it. m_GetPath02 may be set more than once below, and
		// the last SetLabel wins.
		if (natalChatLevel == 0)
		{
			m_CombatParent.gameObject.SetActive(false);
			m_LockSeal.gameObject.SetActive(true);
			m_GetPath01.gameObject.SetActive(true);
			m_GetPath02.gameObject.SetActive(true);
			m_PathName.gameObject.SetActive(true);
			m_AlreadyGetBg.SetActive(false);
			SetLabel(m_GetPath01, dataById.Getpath);
			// No row for id - 1 marks the first chart, which depends only on its mission and
			// level.
			Tab_DestinyBase dataById3 = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId - 1);
			if (dataById3 == null)
			{
				// Once the mission and level are met, the challenge button appears, and the text
				// shows the combat requirement (160054 when met, 160055 when not). The chart's
				// combat red flag is also cleared.
				if (GameManager.gameManager.MissionManager.IsHaveMission(dataById.MissionID))
				{
					if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= dataById.LevelLimit)
					{
						m_GoGoChallengeBtn.gameObject.SetActive(true);
						long attributeLessId = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId).AttributeLessId;
						if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= attributeLessId)
						{
							SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160054, GetCombatString(attributeLessId)));
						}
						else
						{
							SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160055, GetCombatString(attributeLessId)));
						}
						GameManager.gameManager.TheDestinyManager.SetCombatRedShow(CurSelectId, false);
					}
					else if (dataById.LevelLimit < 350)
					{
						// Levels below 350 use string 160039. Higher limits use 160040 with 350
						// subtracted, for example a limit of 380 passes 30.
						SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160039, dataById.LevelLimit));
					}
					else
					{
						SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160040, dataById.LevelLimit - 350));
					}
				}
				else
				{
					// Follows PreMission links up to two steps back from MissionID, stopping early
					// at a mission whose LogicType is 3.
					int missionId = dataById.MissionID;
					for (int i = 0; i < 2; i++)
					{
						Tab_MissionLimit dataById4 = DataInstance<Tab_MissionLimit>.Instance.GetDataById(missionId);
						if (dataById4 == null || dataById4.PreMission == -1)
						{
							continue;
						}
						Tab_MissionBase dataById5 = DataInstance<Tab_MissionBase>.Instance.GetDataById(dataById4.PreMission);
						if (dataById5 != null)
						{
							missionId = dataById4.PreMission;
							if (dataById5.LogicType == 3)
							{
								break;
							}
						}
					}
					Tab_MissionBase dataById6 = DataInstance<Tab_MissionBase>.Instance.GetDataById(missionId);
					if (dataById6 != null)
					{
						if (dataById6.MissionType == 0)
						{
							Tab_MissionLimit dataById7 = DataInstance<Tab_MissionLimit>.Instance.GetDataById(dataById6.LimitID);
							SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160042, dataById7.LowLevel));
						}
						else if (dataById6.MissionType == 1)
						{
							Tab_MissionDictionary dataById8 = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(missionId);
							if (dataById8 != null)
							{
								SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160043, dataById8.MissionName));
							}
						}
					}
					else if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= dataById.LevelLimit)
					{
						m_GoGoChallengeBtn.gameObject.SetActive(true);
						long attributeLessId2 = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId).AttributeLessId;
						if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= attributeLessId2)
						{
							SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160054, GetCombatString(attributeLessId2)));
						}
						else
						{
							SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160055, GetCombatString(attributeLessId2)));
						}
						GameManager.gameManager.TheDestinyManager.SetCombatRedShow(CurSelectId, false);
					}
					else if (dataById.LevelLimit < 350)
					{
						SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160039, dataById.LevelLimit));
					}
					else
					{
						SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160040, dataById.LevelLimit - 350));
					}
				}
			}
			else
			{
				// When the previous chart is still locked, 160038 names it, unless a later branch
				// overwrites the label.
				if (GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId - 1) == 0)
				{
					SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160038, dataById3.Name));
				}
				// The level limit is checked before the mission here, the reverse of the
				// first-chart branch.
				if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= dataById.LevelLimit)
				{
					if (GameManager.gameManager.MissionManager.IsHaveMission(dataById.MissionID))
					{
						m_GoGoChallengeBtn.gameObject.SetActive(true);
						long attributeLessId3 = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId).AttributeLessId;
						if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= attributeLessId3)
						{
							SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160054, GetCombatString(attributeLessId3)));
						}
						else
						{
							SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160055, GetCombatString(attributeLessId3)));
						}
						GameManager.gameManager.TheDestinyManager.SetCombatRedShow(CurSelectId, false);
					}
					else
					{
						Tab_MissionBase dataById9 = DataInstance<Tab_MissionBase>.Instance.GetDataById(dataById.MissionID);
						if (dataById9 != null)
						{
							if (dataById9.MissionType == 0)
							{
								Tab_MissionLimit dataById10 = DataInstance<Tab_MissionLimit>.Instance.GetDataById(dataById9.LimitID);
								SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160042, dataById10.LowLevel));
							}
							else if (dataById9.MissionType == 1)
							{
								Tab_MissionDictionary dataById11 = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(dataById3.MissionID);
								if (dataById11 != null)
								{
									SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160043, dataById11.MissionName));
								}
							}
						}
						else
						{
							m_GoGoChallengeBtn.gameObject.SetActive(true);
							long attributeLessId4 = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId).AttributeLessId;
							if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue >= attributeLessId4)
							{
								SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160054, GetCombatString(attributeLessId4)));
							}
							else
							{
								SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160055, GetCombatString(attributeLessId4)));
							}
							GameManager.gameManager.TheDestinyManager.SetCombatRedShow(CurSelectId, false);
						}
					}
				}
				else if (GameManager.gameManager.MissionManager.IsHaveMission(dataById.MissionID - 1))
				{
					// Uses the same 350 split as the first-chart branch.
					if (dataById.LevelLimit < 350)
					{
						SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160039, dataById.LevelLimit));
					}
					else
					{
						SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160040, dataById.LevelLimit - 350));
					}
				}
				else
				{
					Tab_MissionBase dataById12 = DataInstance<Tab_MissionBase>.Instance.GetDataById(dataById.MissionID - 1);
					if (dataById12 != null)
					{
						if (dataById12.MissionType == 0)
						{
							Tab_MissionLimit dataById13 = DataInstance<Tab_MissionLimit>.Instance.GetDataById(dataById12.LimitID);
							SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160042, dataById13.LowLevel));
						}
						else if (dataById12.MissionType == 1)
						{
							Tab_MissionDictionary dataById14 = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(dataById3.MissionID - 1);
							if (dataById14 != null)
							{
								SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160043, dataById14.MissionName));
							}
						}
					}
					else if (dataById.LevelLimit < 350)
					{
						SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160039, dataById.LevelLimit));
					}
					else
					{
						SetLabel(m_GetPath02, StrDictionary.GetClientDictionaryString(160040, dataById.LevelLimit - 350));
					}
				}
			}
			return;
		}
		// An unlocked chart hides the obtain-path widgets and shows its combat display and the
		// already-obtained background.
		m_LockSeal.gameObject.SetActive(false);
		m_CombatParent.gameObject.SetActive(true);
		m_GetPath01.gameObject.SetActive(false);
		m_GetPath02.gameObject.SetActive(false);
		m_PathName.gameObject.SetActive(false);
		m_AlreadyGetBg.SetActive(true);
	}

	private string GetCombatString(long combatNum)
	{
		string stringToFormat = null;
		// At 100000000 and above the value is shown with three decimals. For example, 123456789 /
		// 100000 = 1234 by integer division, then / 1000f = 1.234, passed to string 2003284.
		if (combatNum >= 100000000)
		{
			stringToFormat = $"{combatNum / 100000 / 1000f:N3}";
			return StrDictionary.GetClientDictionaryString(2003284, stringToFormat);
		}
		// From 100000 up, 123456 / 100 = 1234 (truncated), then / 100f = 12.34, passed to 2003285.
		// Both paths truncate before formatting.
		if (combatNum >= 100000)
		{
			stringToFormat = $"{(int)(combatNum / 100) / 100f:N2}";
			return StrDictionary.GetClientDictionaryString(2003285, stringToFormat);
		}
		// Below 100000 the plain number is returned without a dictionary string.
		return $"{combatNum}";
	}

	private void ShowMingHunPanel(bool isLevelUp = false)
	{
		// The flag comes from Event_DestinyNatalUpdateLevel and adds the item-use effect on the
		// cost item after a level-up.
		if (isLevelUp)
		{
			EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01", m_SquareItem, 0, "ItemEffect", 1000);
		}
		UpdateComabt();
		SetPreAndNextBtnState();
		// Stores cache code 1 for this chart, so reopening UI 506 lands back on MingHun.
		UIManager.AddCacheUIInfoToUI(506, CurSelectId * 1000 + 1);
		openPanelType = OpenPanelType.MingHunPanel;
		Tab_DestinyBase dataById = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
		if (dataById == null)
		{
			return;
		}
		SetLabel(m_LeftFragmentName, dataById.Name);
		int shownLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
		int realLevel = shownLevel;
		// A locked chart (level 0) previews level 1. shownLevel becomes 1 while realLevel keeps the real
		// level. This is why realLevel, not shownLevel, decides skill locks and progress.
		if (shownLevel == 0)
		{
			// Attribute rows hide their NextRoot by moving it to x = 2000 rather than deactivating
			// it. The same offset is used throughout this method.
			m_LockSeal.gameObject.SetActive(true);
			m_CombatParent.gameObject.SetActive(false);
			for (int i = 1; i < m_AttrListTr.childCount; i++)
			{
				GameObject gameObject = m_AttrListTr.GetChild(i).gameObject;
				Transform transform = gameObject.transform;
				if (gameObject.activeSelf)
				{
					transform.Find("NextRoot").gameObject.transform.localPosition = new Vector3(2000f, 0f, 0f);
				}
			}
			shownLevel = 1;
		}
		else
		{
			m_LockSeal.gameObject.SetActive(false);
			m_CombatParent.gameObject.SetActive(true);
		}
		// Fresh five-entry arrays each call, so values from another chart never linger. Table
		// attribute lists longer than five would overflow them.
		curAttrValue = new int[5];
		nextAttrValue = new int[5];
		Tab_DestinyBaseLevelUp dataById2 = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + shownLevel);
		if (dataById2 != null)
		{
			// Value j feeds attribute row j + 1, since row 0 is the level row. The last value is
			// stored but gets no row, and rows whose AttrIdList entry is -1 are hidden.
			int count = dataById2.AttrValueList.Count;
			for (int j = 0; j < count; j++)
			{
				curAttrValue[j] = dataById2.AttrValueList[j];
				if (j >= count - 1)
				{
					continue;
				}
				Transform child = m_AttrListTr.GetChild(j + 1);
				if (child != null)
				{
					if (dataById2.AttrIdList[j] == -1)
					{
						if (child.gameObject.activeSelf)
						{
							child.gameObject.SetActive(false);
						}
					}
					else
					{
						string clientDictionaryString = StrDictionary.GetClientDictionaryString(dataById2.AttrIdList[j]);
						UIManager.SetLabel(child.GetChild(0).GetComponent<UILabel>(), clientDictionaryString);
						UITool.AdjustLabelXSpace(child.GetChild(0).GetComponent<UILabel>(), "：");
						if (!child.gameObject.activeSelf)
						{
							child.gameObject.SetActive(true);
						}
					}
				}
			}
		}
		bool showNextLevel = false;
		// The next-level row's existence decides between the cost/button widgets and the max-level
		// background.
		Tab_DestinyBaseLevelUp dataById3 = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + shownLevel + 1);
		if (dataById3 != null)
		{
			if (realLevel > 0)
			{
				showNextLevel = true;
			}
			else
			{
				showNextLevel = false;
			}
			for (int k = 0; k < dataById3.AttrValueList.Count; k++)
			{
				nextAttrValue[k] = dataById3.AttrValueList[k];
			}
			m_SquareItem.gameObject.SetActive(true);
			m_BreakOutBtn.gameObject.SetActive(true);
			m_SquareItemBg.gameObject.SetActive(true);
			m_MingHunNeedLabel.gameObject.SetActive(true);
			m_MaxLevelBg.gameObject.SetActive(false);
			// The existing item object is reused and refilled with the current backpack count and
			// needed count. A new CItem is made only when the control has none.
			CItem cItem = ItemCtrl.Item;
			if (cItem == null)
			{
				cItem = new CItem();
			}
			cItem.CleanUp();
			cItem.ItemId = dataById3.CostItemIdList[0];
			cItem.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById3.CostItemIdList[0]);
			ItemCtrl.SetNeedCount(dataById3.CostItemCountList[0]);
			ItemCtrl.ChangeItem(cItem, BitNum);
			ItemCtrl.SetBtnOnClickNoneBtn();
		}
		else
		{
			showNextLevel = false;
			m_SquareItem.gameObject.SetActive(false);
			m_BreakOutBtn.gameObject.SetActive(false);
			m_SquareItemBg.gameObject.SetActive(false);
			m_MingHunNeedLabel.gameObject.SetActive(false);
			m_MaxLevelBg.gameObject.SetActive(true);
		}
		// Every 25th level uses the break-through label (160018) and shows the need label. For
		// example, at shownLevel 24 the next level is 25.
		if ((shownLevel + 1) % 25 == 0)
		{
			SetLabel(m_BreakOutLabel, StrDictionary.GetClientDictionaryString(160018));
			m_MingHunNeedLabel.gameObject.SetActive(true);
		}
		else
		{
			SetLabel(m_BreakOutLabel, StrDictionary.GetClientDictionaryString(160017));
			if (m_MingHunNeedLabel.gameObject.activeSelf)
			{
				m_MingHunNeedLabel.gameObject.SetActive(false);
			}
		}
		// Row 0 shows current and next level numbers. Its NextRoot is visible only when
		// showNextLevel is true.
		Transform transform2 = m_AttrListTr.GetChild(0).transform;
		SetLabel(transform2.Find("CurValue").GetComponent<UILabel>(), shownLevel.ToString());
		SetLabel(transform2.Find("NextRoot/NextValue").GetComponent<UILabel>(), (shownLevel + 1).ToString());
		if (showNextLevel)
		{
			transform2.Find("NextRoot").gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
		}
		else
		{
			transform2.Find("NextRoot").gameObject.transform.localPosition = new Vector3(2000f, 0f, 0f);
		}
		// Active row l uses index l - 1. With a next level the gain is shown as "+" followed by
		// next minus current, and the arrow stays hidden when the value does not rise.
		for (int l = 1; l < m_AttrListTr.childCount; l++)
		{
			GameObject gameObject2 = m_AttrListTr.GetChild(l).gameObject;
			Transform transform3 = gameObject2.transform;
			if (!gameObject2.activeSelf)
			{
				continue;
			}
			if (showNextLevel)
			{
				SetLabel(transform3.Find("CurValue").GetComponent<UILabel>(), UIManager.GetAttrValueTxt(curAttrValue[l - 1], (EPropertyType)dataById3.AttrIdList[l - 1], 0));
				SetLabel(transform3.Find("NextRoot/NextValue").GetComponent<UILabel>(), "+" + UIManager.GetAttrValueTxt(nextAttrValue[l - 1] - curAttrValue[l - 1], (EPropertyType)dataById3.AttrIdList[l - 1], 0));
			}
			else
			{
				SetLabel(transform3.Find("CurValue").GetComponent<UILabel>(), UIManager.GetAttrValueTxt(curAttrValue[l - 1], (EPropertyType)dataById2.AttrIdList[l - 1], 0));
			}
			if (showNextLevel && nextAttrValue[l - 1] > curAttrValue[l - 1])
			{
				transform3.Find("NextRoot").gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
			}
			else
			{
				transform3.Find("NextRoot").gameObject.transform.localPosition = new Vector3(2000f, 0f, 0f);
			}
		}
		// Each skill widget is created once per slot and reused. Rows missing from
		// Tab_DestinySkill are skipped.
		for (int m = 0; m < 5; m++)
		{
			Tab_DestinySkill dataById4 = DataInstance<Tab_DestinySkill>.Instance.GetDataById(dataById.PassiveSkillList[m]);
			if (dataById4 == null)
			{
				continue;
			}
			GameObject gameObject3;
			if (skillParentArr[m].transform.childCount > 0)
			{
				gameObject3 = skillParentArr[m].transform.GetChild(0).gameObject;
			}
			else
			{
				gameObject3 = Object.Instantiate(m_MingHunSkillItem, skillParentArr[m].transform);
			}
			Tab_PassiveSkillBase dataById5 = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(dataById4.PassiveSkillId);
			DestinySkill destinySkill = CheckAndAddComp<DestinySkill>(gameObject3);
			// Skill slot m unlocks when the real level (realLevel) reaches UnLockLevel. A locked chart
			// shows every skill as locked.
			bool isLock = realLevel < dataById4.UnLockLevel;
			destinySkill.InitSkill(dataById5.Icon, isLock, m, CurSelectId, DestinySkillType.MingHunSkill, isNeedLevel: true, dataById4.UnLockLevel);
		}
		// Four bars of 25 levels each. For example, realLevel 60 gives barIndex 2 and fill (60 -
		// 50) / 25 = 0.4, so bars 1 and 2 are full and bar 3 is at 0.4. Level 100 fills all four.
		int barIndex = realLevel / 25;
		float fillAmount = (realLevel - barIndex * 25) / 25f;
		switch (barIndex)
		{
		case 0:
			m_MHProgress01.fillAmount = fillAmount;
			m_MHProgress02.fillAmount = 0f;
			m_MHProgress03.fillAmount = 0f;
			m_MHProgress04.fillAmount = 0f;
			break;
		case 1:
			m_MHProgress01.fillAmount = 1f;
			m_MHProgress02.fillAmount = fillAmount;
			m_MHProgress03.fillAmount = 0f;
			m_MHProgress04.fillAmount = 0f;
			break;
		case 2:
			m_MHProgress01.fillAmount = 1f;
			m_MHProgress02.fillAmount = 1f;
			m_MHProgress03.fillAmount = fillAmount;
			m_MHProgress04.fillAmount = 0f;
			break;
		case 3:
			m_MHProgress01.fillAmount = 1f;
			m_MHProgress02.fillAmount = 1f;
			m_MHProgress03.fillAmount = 1f;
			m_MHProgress04.fillAmount = fillAmount;
			break;
		case 4:
			m_MHProgress01.fillAmount = 1f;
			m_MHProgress02.fillAmount = 1f;
			m_MHProgress03.fillAmount = 1f;
			m_MHProgress04.fillAmount = 1f;
			break;
		}
	}

	private void RefreshLimitTemperCount()
	{
		LimitTemperCountList.Clear();
		// Reads five culture rows in slot order, one threshold per culture slot.
		for (int i = 1; i <= 5; i++)
		{
			Tab_DestinyCultureLevelUp dataById = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 + i);
			LimitTemperCountList.Add(dataById.LimitTemperCount);
		}
	}

	/// <summary>
	/// Thresholds are refreshed before ShowChuiLianSubPanel, because RefreshCuiLianItem indexes
	/// LimitTemperCountList.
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
		Tab_DestinyBase dataById = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
		if (dataById != null)
		{
			m_LockSeal.gameObject.SetActive(GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId) == 0);
			SetLabel(m_LeftFragmentName, dataById.Name);
			ShowChuiLianSubPanel();
			SetCuiLianRootState();
		}
	}

	/// <summary>
	/// Event_DestinyTemperLevelUp calls this with its own flags. Both default to true for plain
	/// redraws, which skip change arrows and effects.
	/// </summary>
	private void ShowChuiLianSubPanel(bool isFirst = true, bool CuiLianFirst = true)
	{
		// Stores cache code 2 for this chart, so reopening UI 506 lands on MingYuan.
		UIManager.AddCacheUIInfoToUI(506, CurSelectId * 1000 + 2);
		Tab_DestinyTemperBase dataById = DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(CurSelectId);
		if (dataById == null)
		{
			return;
		}
		for (int i = 0; i < m_ChuiLianAttrListTr.childCount; i++)
		{
			m_ChuiLianAttrListTr.GetChild(i).gameObject.transform.Find("StateIcon").gameObject.SetActive(false);
		}
		// Codes reset to 0 each call, so a slot left at 0 (when there are no success flags) draws
		// no arrow sprite.
		changeDataTagArr = new int[5];
		preDataList = GameManager.gameManager.TheDestinyManager.GetPreviousTemperData(CurSelectId);
		curDataList = GameManager.gameManager.TheDestinyManager.GetTemperData(CurSelectId);
		isSuccessfulList = GameManager.gameManager.TheDestinyManager.GetTemperIsSuccessfulList(CurSelectId);
		if (curDataList != null && curDataList.Count > 0)
		{
			if (isSuccessfulList != null && isSuccessfulList.Count > 0)
			{
				for (int j = 0; j < isSuccessfulList.Count; j++)
				{
					// A success flag of 0 leads to an arrow. A previous value of 10000 or more
					// with a rise gets gold (1). Otherwise 10000 to 11999 gets gray (2), 12000 and
					// up hides it (4), and anything lower gets green (3).
					if (isSuccessfulList[j] == 0)
					{
						if (preDataList.Count > 0)
						{
							if (preDataList[j] >= 10000 && curDataList[j] > preDataList[j])
							{
								changeDataTagArr[j] = 1;
							}
							else if (preDataList[j] >= 10000 && preDataList[j] < 12000)
							{
								changeDataTagArr[j] = 2;
							}
							else if (preDataList[j] >= 12000)
							{
								changeDataTagArr[j] = 4;
							}
							else
							{
								changeDataTagArr[j] = 3;
							}
						}
						else if (curDataList[j] > 0)
						{
							changeDataTagArr[j] = 3;
						}
						else
						{
							changeDataTagArr[j] = 4;
						}
					}
					else
					{
						// Any non-zero success flag hides the icon.
						changeDataTagArr[j] = 4;
					}
				}
			}
			bool anyAttrRaised = false;
			for (int k = 0; k < m_ChuiLianAttrListTr.childCount; k++)
			{
				GameObject gameObject = m_ChuiLianAttrListTr.GetChild(k).gameObject;
				Transform transform = gameObject.transform;
				if (gameObject.activeSelf && dataById.AttrIdList[k] != -1)
				{
					// For example, a stored 3500 gives ratio 0.35. The shown value is 0.35 times
					// AttrValueList[k], truncated to long, and the label reads "(35.00%)",
					// coloured by FormatResult's 0.25 to 0.5 band.
					float temperValue = curDataList[k];
					float temperRatio = temperValue / MaxValue;
					string strTarget = UITool.FormatAttrStr(StrDictionary.GetClientDictionaryString(dataById.AttrIdList[k]), "：");
					SetLabel(transform.Find("NameLabel").GetComponent<UILabel>(), FormatResult(temperRatio, strTarget));
					string attrValueTxt = UIManager.GetAttrValueTxt((long)(temperRatio * dataById.AttrValueList[k]), (EPropertyType)dataById.AttrIdList[k], 0);
					SetLabel(transform.Find("CurValue").GetComponent<UILabel>(), FormatResult(temperRatio, attrValueTxt));
					StringBuilder stringBuilder = MyStrBuilder.Get();
					stringBuilder.Append("(");
					stringBuilder.Append($"{temperRatio * 100f:N2}");
					stringBuilder.Append("%)");
					string tempStr = stringBuilder.ToString();
					MyStrBuilder.Recycle(stringBuilder);
					SetLabel(transform.Find("NextValue").GetComponent<UILabel>(), FormatResult(temperRatio, tempStr));
					// First draws stop here, so no arrows or rise effects appear when just opening
					// the panel.
					if (isFirst)
					{
						continue;
					}
					UISprite component = transform.Find("StateIcon").GetComponent<UISprite>();
					// The arrow shows only below MaxPercent and only when this chart was also the
					// last one drawn.
					if (temperValue < dataById.MaxPercent && CurSelectId == LastSekectId)
					{
						if (!component.gameObject.activeSelf)
						{
							component.gameObject.SetActive(true);
						}
					}
					else if (component.gameObject.activeSelf)
					{
						component.gameObject.SetActive(false);
					}
					// Gold and green arrows also play the rise effect on the row and set
					// anyAttrRaised.
					switch (changeDataTagArr[k])
					{
					case 1:
						SetSprite(component, "NC_AttrUp_gold");
						anyAttrRaised = true;
						EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", gameObject, 0, "AttrItemEffect", 1000);
						break;
					case 2:
						SetSprite(component, "NC_AttrUp_gray");
						break;
					case 3:
						SetSprite(component, "NC_AttrUp_green");
						anyAttrRaised = true;
						EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", gameObject, 0, "AttrItemEffect", 1000);
						break;
					case 4:
						component.gameObject.SetActive(false);
						break;
					}
					if (changeDataTagArr[k] == 2)
					{
						component.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 270f));
					}
					else
					{
						component.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
					}
				}
			}
			// One extra effect marks the whole panel when any row rose.
			if (anyAttrRaised)
			{
				EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_tianming_13_chuilian", m_LeftEffectRoot01, 0, "LevelUpEffect", 2000);
			}
		}
		else
		{
			// With no temper data, every row shows zero values with the cost item and button
			// visible.
			for (int l = 0; l < m_ChuiLianAttrListTr.childCount; l++)
			{
				GameObject gameObject2 = m_ChuiLianAttrListTr.GetChild(l).gameObject;
				Transform transform2 = gameObject2.transform;
				if (gameObject2.activeSelf)
				{
					string strTarget2 = UITool.FormatAttrStr(StrDictionary.GetClientDictionaryString(dataById.AttrIdList[l]), "：");
					SetLabel(transform2.Find("NameLabel").GetComponent<UILabel>(), FormatResult(0f, strTarget2));
					string attrValueTxt2 = UIManager.GetAttrValueTxt(0L, (EPropertyType)dataById.AttrIdList[l], 0);
					SetLabel(transform2.Find("CurValue").GetComponent<UILabel>(), FormatResult(0f, attrValueTxt2));
					SetLabel(transform2.Find("NextValue").GetComponent<UILabel>(), FormatResult(0f, "(0.00%)"));
					transform2.Find("StateIcon").gameObject.SetActive(false);
				}
			}
			m_ChuiLianMaxIcon.gameObject.SetActive(false);
			ChuiLianItemCtrl.gameObject.SetActive(true);
			m_ChuiLianBtn.gameObject.SetActive(true);
			m_ChuiLianItemBg.gameObject.SetActive(true);
		}
		// canTemperMore is true while any used slot is below MaxPercent or nothing is tempered yet. When
		// it is false, the cost item and button are hidden and the max icon is shown.
		bool canTemperMore = false;
		if (curDataList != null)
		{
			if (curDataList.Count == 0)
			{
				canTemperMore = true;
			}
			else
			{
				for (int m = 0; m < curDataList.Count; m++)
				{
					if (curDataList[m] < dataById.MaxPercent && dataById.AttrIdList[m] != -1)
					{
						canTemperMore = true;
					}
				}
			}
			if (!canTemperMore)
			{
				for (int n = 0; n < m_ChuiLianAttrListTr.childCount; n++)
				{
					GameObject gameObject3 = m_ChuiLianAttrListTr.GetChild(n).gameObject;
					Transform transform3 = gameObject3.transform;
					if (gameObject3.activeSelf)
					{
						transform3.Find("StateIcon").gameObject.SetActive(false);
					}
				}
			}
			ChuiLianItemCtrl.gameObject.SetActive(canTemperMore);
			m_ChuiLianBtn.gameObject.SetActive(canTemperMore);
			m_ChuiLianItemBg.gameObject.SetActive(canTemperMore);
			m_ChuiLianMaxIcon.gameObject.SetActive(!canTemperMore);
		}
		else
		{
			// A null temper list counts as able to temper more. The widget visibility is left as
			// it was.
			canTemperMore = true;
		}
		// The cost item is refilled each draw with the current backpack count.
		CItem cItem = ChuiLianItemCtrl.Item;
		if (cItem == null)
		{
			cItem = new CItem();
		}
		cItem.CleanUp();
		cItem.ItemId = dataById.CostItemId;
		cItem.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.CostItemId);
		ChuiLianItemCtrl.SetNeedCount(dataById.CostItemNum);
		ChuiLianItemCtrl.ChangeItem(cItem, BitNum);
		ChuiLianItemCtrl.SetBtnOnClickNoneBtn();
		// The current values become the new snapshot after the arrows are chosen. Moving this
		// earlier would make every comparison equal.
		LastSekectId = CurSelectId;
		GameManager.gameManager.TheDestinyManager.SetPreviousTemperData(CurSelectId, curDataList);
		// canTemperMore is passed as max. When it is false, every culture slot is treated as past
		// its threshold.
		RefreshCuiLianItem(canTemperMore, CuiLianFirst);
	}

	private void RefreshCuiLianItem(bool max, bool isFirst = false, bool LevelUp = false)
	{
		// The item-use effect plays only for calls that are neither first draws nor level-up
		// refreshes.
		if (!isFirst && !LevelUp)
		{
			EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01", m_ChuiLianSquareItem, 0, "ItemEffect", 1000);
		}
		List<int> cultureLevel = GameManager.gameManager.TheDestinyManager.GetCultureLevel(CurSelectId);
		int temperTotalCount = GameManager.gameManager.TheDestinyManager.GetTemperTotalCount(CurSelectId);
		for (int i = 0; i < CuiLianAttr.Length; i++)
		{
			CuiLianAttr[i].SetSelectId(CurSelectId, i);
			// A slot counts as reached when the total temper count meets its threshold, or when
			// max is false.
			if (temperTotalCount >= LimitTemperCountList[i] || !max)
			{
				Tab_DestinyCultureLevelUp dataById = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(CurSelectId * 1000 + i + 1);
				// A cultured slot (level 1) shows its passive skill icon and skips the
				// unlock-state handling.
				if (cultureLevel.Count > 0 && cultureLevel[i] == 1)
				{
					Tab_PassiveSkillBase dataById2 = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(dataById.PassiveSkillId);
					CuiLianAttr[i].SetAlreadyUnLock(dataById2.Icon);
					continue;
				}
				CuiLianAttr[i].SetUnLockState();
				// The unlock effect plays once per widget, on the first non-first refresh that
				// finds it reached, and only when the total equals a threshold exactly.
				if (!CuiLianAttr[i].AllowUnLock && !isFirst)
				{
					CuiLianAttr[i].AllowUnLock = true;
					if (LimitTemperCountList.Contains(temperTotalCount))
					{
						EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TM_mingyuan_07", CuiLianAttr[i].gameObject, 0, "UnLockEffect", 1500);
					}
				}
				if (isFirst && IsShowCuilianItemTips && ShowCuiLianItemIndex == -1)
				{
					ShowCuiLianItemIndex = i;
				}
				// The red point shows when the slot's culture cost is held.
				if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.CostItemId) >= dataById.CostItemCount)
				{
					CuiLianAttr[i].ShowRedPoint();
				}
			}
			else if (i == 0)
			{
				// Slot 0 progress is total / first threshold, for example 5 / 10 = 0.5.
				CuiLianAttr[i].SetProgress((float)temperTotalCount / LimitTemperCountList[0]);
				if (!isFirst && temperTotalCount != 0)
				{
					EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TM_mingyuan_06", CuiLianAttr[0].gameObject, 0, "UnLockEffect", 1500);
				}
			}
			else
			{
				// Later slots measure progress between their previous threshold and their own. For
				// example, thresholds 10 and 30 with a total of 20 give (20 - 10) / (30 - 10) =
				// 0.5.
				float slotProgress = (float)(temperTotalCount - LimitTemperCountList[i - 1]) / (LimitTemperCountList[i] - LimitTemperCountList[i - 1]);
				CuiLianAttr[i].SetProgress(slotProgress);
				if (!isFirst && temperTotalCount - LimitTemperCountList[i - 1] != 0 && slotProgress > 0f && !LevelUp)
				{
					EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TM_mingyuan_06", CuiLianAttr[i].gameObject, 0, "UnLockEffect", 1500);
				}
			}
		}
		// The recorded slot's tips open once and the flag is cleared, so later refreshes do not
		// reopen them.
		if (isFirst && IsShowCuilianItemTips && ShowCuiLianItemIndex != -1)
		{
			CuiLianAttr[ShowCuiLianItemIndex].OnSkillBtnClick();
			IsShowCuilianItemTips = false;
		}
	}

	/// <summary>
	/// Slots scale in from 0 to 1 in order, 0.1 s apart. The reverse version runs from slot 4 down
	/// to slot 0 with the reversed template curve.
	/// </summary>
	private void ShowCuiLianItem()
	{
		ScaleOfCuiLianItem(CuiLianAttr[0].gameObject, 0f);
		ScaleOfCuiLianItem(CuiLianAttr[1].gameObject, 0.1f);
		ScaleOfCuiLianItem(CuiLianAttr[2].gameObject, 0.2f);
		ScaleOfCuiLianItem(CuiLianAttr[3].gameObject, 0.3f);
		ScaleOfCuiLianItem(CuiLianAttr[4].gameObject, 0.4f);
	}

	/// <summary>
	/// Adds a TweenScale when the object has none, then copies curve and duration from the
	/// animationCurve template.
	/// </summary>
	private void ScaleOfCuiLianItem(GameObject go, float delayTime)
	{
		TweenScale tweenScale = go.GetComponent<TweenScale>();
		if (tweenScale == null)
		{
			tweenScale = go.AddComponent<TweenScale>();
		}
		tweenScale.from = Vector3.zero;
		tweenScale.to = Vector3.one;
		tweenScale.animationCurve = animationCurve.animationCurve;
		tweenScale.style = UITweener.Style.Once;
		tweenScale.duration = animationCurve.duration;
		tweenScale.delay = delayTime;
		tweenScale.ResetToBeginning();
		tweenScale.Play();
	}

	private void ShowCuiLianItemReverse()
	{
		ScaleOfCuiLianItemReverse(CuiLianAttr[4].gameObject, 0f);
		ScaleOfCuiLianItemReverse(CuiLianAttr[3].gameObject, 0.1f);
		ScaleOfCuiLianItemReverse(CuiLianAttr[2].gameObject, 0.2f);
		ScaleOfCuiLianItemReverse(CuiLianAttr[1].gameObject, 0.3f);
		ScaleOfCuiLianItemReverse(CuiLianAttr[0].gameObject, 0.4f);
	}

	private void ScaleOfCuiLianItemReverse(GameObject go, float delayTime)
	{
		TweenScale tweenScale = go.GetComponent<TweenScale>();
		if (tweenScale == null)
		{
			tweenScale = go.AddComponent<TweenScale>();
		}
		tweenScale.from = Vector3.zero;
		tweenScale.to = Vector3.one;
		tweenScale.animationCurve = animationCurveRevert.animationCurve;
		tweenScale.style = UITweener.Style.Once;
		tweenScale.duration = animationCurveRevert.duration;
		tweenScale.delay = delayTime;
		tweenScale.ResetToBeginning();
		tweenScale.Play();
	}

	private void ResetCuiLianItemScale()
	{
		if (CuiLianAttr != null)
		{
			for (int i = 0; i < CuiLianAttr.Length; i++)
			{
				// Zero scale hides the slots until the next scale-in plays.
				CuiLianAttr[i].gameObject.transform.localScale = Vector3.zero;
			}
		}
	}

	private void SetCuiLianRootState()
	{
		Tab_DestinyBase dataById = DataInstance<Tab_DestinyBase>.Instance.GetDataById(CurSelectId);
		// The root is hidden only when the chart row is missing. Otherwise it is shown once the
		// chart's SkillOpenId function is open, and it is never hidden here.
		if (dataById == null)
		{
			if (m_CuiLianRoot.activeSelf)
			{
				m_CuiLianRoot.SetActive(false);
			}
		}
		else if (dataById.SkillOpenId != -1 && BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, dataById.SkillOpenId) && !m_CuiLianRoot.activeSelf)
		{
			m_CuiLianRoot.SetActive(true);
		}
	}

	private void UpdateComabt()
	{
		float combatPower = 0f;
		List<Tab_DestinyTemperBase> listData = DataInstance<Tab_DestinyTemperBase>.Instance.ListData;
		// Sums temper power over every temper row, not just the selected chart. For example, an
		// AttrValue of 2000, Ratio 1.5 and stored 5000 add 2000 * 1.5 * 0.5 = 1500.
		for (int i = 0; i < listData.Count; i++)
		{
			Tab_DestinyTemperBase dataById = DataInstance<Tab_DestinyTemperBase>.Instance.GetDataById(listData[i].Id);
			// curDataList is overwritten here as scratch, so callers that need the selected
			// chart's data reload it afterwards.
			curDataList = GameManager.gameManager.TheDestinyManager.GetTemperData(listData[i].Id);
			if (curDataList == null)
			{
				continue;
			}
			for (int j = 0; j < curDataList.Count; j++)
			{
				if (dataById.AttrIdList[j] != -1)
				{
					Tab_AttrPowerBase dataById2 = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(dataById.AttrIdList[j]);
					if (dataById2 != null)
					{
						combatPower += dataById.AttrValueList[j] * dataById2.Ratio * (curDataList[j] / MaxValue);
					}
				}
			}
		}
		// Adds the selected chart's current-level attributes. Row CurSelectId * 1000 + level is
		// missing for level 0, so a locked chart adds nothing here.
		int natalChatLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(CurSelectId);
		Tab_DestinyBaseLevelUp dataById3 = DataInstance<Tab_DestinyBaseLevelUp>.Instance.GetDataById(CurSelectId * 1000 + natalChatLevel);
		if (dataById3 != null)
		{
			for (int k = 0; k < dataById3.AttrValueList.Count; k++)
			{
				Tab_AttrPowerBase dataById4 = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(dataById3.AttrIdList[k]);
				if (dataById4 != null)
				{
					// Each level attribute's power is truncated to long before being added, while
					// temper terms keep their fractions until the final cast.
					combatPower += (long)(dataById3.AttrValueList[k] * dataById4.Ratio);
				}
			}
		}
		if (CombatList != null)
		{
			CombatList.SetCombat((long)combatPower);
		}
	}

	/// <summary>
	/// Wraps str in an NGUI colour tag chosen by value band: 0, above 0 to 0.25, 0.25 to 0.5, 0.5
	/// to 0.7, 0.7 to 0.85, 0.85 to 1, and 1 or more. A negative value matches no band and returns
	/// an empty string.
	/// </summary>
	private string FormatResult(float value, string str)
	{
		StringBuilder stringBuilder = MyStrBuilder.Get();
		if (value == 0f)
		{
			stringBuilder.Append("[FBFFFF]");
			stringBuilder.Append(str);
			stringBuilder.Append("[-]");
		}
		if (value > 0f && value < 0.25f)
		{
			stringBuilder.Append("[34BA45]");
			stringBuilder.Append(str);
			stringBuilder.Append("[-]");
		}
		else if (value >= 0.25f && value < 0.5f)
		{
			stringBuilder.Append("[4263DC]");
			stringBuilder.Append(str);
			stringBuilder.Append("[-]");
		}
		else if (value >= 0.5f && value < 0.7f)
		{
			stringBuilder.Append("[AB3CDA]");
			stringBuilder.Append(str);
			stringBuilder.Append("[-]");
		}
		else if (value >= 0.7f && value < 0.85f)
		{
			stringBuilder.Append("[EF7725]");
			stringBuilder.Append(str);
			stringBuilder.Append("[-]");
		}
		else if (value >= 0.85f && value < 1f)
		{
			stringBuilder.Append("[F93F4C]");
			stringBuilder.Append(str);
			stringBuilder.Append("[-]");
		}
		else if (value >= 1f)
		{
			stringBuilder.Append("[D9BB00]");
			stringBuilder.Append(str);
			stringBuilder.Append("[-]");
		}
		// The pooled builder is read before being recycled, so the returned string does not depend
		// on the builder afterwards.
		str = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		return str;
	}
}
