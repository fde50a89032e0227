/*
 * Drives the fitting screen, which has a left list of fitting categories, a right grid of entries
 * for the chosen category, a detail panel with unlock or star-upgrade cost and attribute bonuses,
 * a dye panel and an avatar level bar. Awake binds widgets from the attribute lists and builds
 * per-category node lists from Tab_FittingBase. It then selects the first open category, which
 * fills the right grid and selects an entry; selecting an entry asks FittingManager to reload the
 * preview model. The current category, node, view mode and preview object live in the
 * FittingManager singleton, while this component keeps its own sorted node lists and the animated
 * level-bar values. Server results arrive through events registered in OnEnable, and the save,
 * dye, unlock and level-up buttons send the matching requests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class NewFittingUILogic : ComponentBase
{
	/// <summary>
	/// Unlock conditions, cast from Tab_FittingBase.Unlock; members take the values 0 to 6 in
	/// declared order, so an Unlock value of 4 is Item.
	/// </summary>
	private enum EFittingUnLockType
	{
		Dict,
		Level,
		Realm,
		Mission,
		Item,
		MountRealm,
		WingRealm
	}

	private GameObject m_LeftUE;

	private GameObject m_LeftTypeList;

	private GameObject m_LeftTypeInfo;

	private GameObject m_AvatarPanel;

	private GameObject FishonBtnRedPoint;

	private UIProgressBar m_AvatarExpBar;

	private UILabel m_AvatarLevelLabel;

	private UILabel m_AvatarExpLabel;

	private UILabel m_CombatValue;

	private UIScrollView m_RightPageSV;

	private UIGrid m_RightPageGrid;

	private GameObject m_RightItem;

	private UIItemCtrl m_RightItemCtrl;

	private GameObject m_RightUnLock;

	private GameObject m_RightDecompose;

	private UILabel m_RightNameLabel;

	private UILabel m_RightTimeLabel;

	private UILabel m_RightSavaBtnLabel;

	private UILabel m_DescLabel;

	private UILabel m_LabelUnLock;

	private UILabel m_AvatarExp;

	private GameObject m_ArrowMask;

	private GameObject m_ArrowBtn;

	private GameObject m_ReturnFitBtn;

	private GameObject m_BtnDye;

	private GameObject m_BtnSaveColor;

	private GameObject m_BtnSave;

	private GameObject m_BtnPath;

	private TweenRotation m_ArrowTween;

	private TweenPosition m_RightPanelTween;

	private GameObject m_RightFitPanel;

	private FittingDyeLogic m_FittingDyeLogic;

	private AvatarSaveTipLogic m_AvatarSaveTipLogic;

	private GameObject m_starRoot;

	private GameObject m_itemRoot;

	private UIItemCtrl m_itemCtrl;

	private GameObject m_itemEffectRoot;

	private GameObject m_maxLevel;

	private GameObject m_levelUpBtn;

	private GameObject m_UnlockDesObj;

	private UILabel m_StarLevelBtnLabel;

	private UILabel m_StarNumLabel;

	private GameObject m_attrShow;

	private GameObject m_BtnRedPoint;

	/// <summary>
	/// Grid item currently highlighted; set by SetItemSelect and OnFittingUnitClick.
	/// </summary>
	private NewFittingRightItem m_SelectUnit;

	/// <summary>
	/// Node and table row shown in the detail panel; set on selection and read by the star, save,
	/// unlock and level-up paths.
	/// </summary>
	private FittingNode m_FittingNode;

	private Tab_FittingBase m_FittingBase;

	private const int ItemCountPerPage = 9;

	/// <summary>
	/// Type value of the chosen left tab, cast to EFittingType to key m_FittingData.
	/// </summary>
	private int m_SelectTabType;

	/// <summary>
	/// Nodes per category, filled once in InitFittingDict and kept ordered by FittingSortComparer;
	/// FittingUnLock and UpdateFittingNode edit these lists in place.
	/// </summary>
	private Dictionary<EFittingType, List<FittingNode>> m_FittingData = new Dictionary<EFittingType, List<FittingNode>>();

	/// <summary>
	/// End and start positions of the right panel tween, copied in InitRightPanelTween and compared
	/// with the panel's position to pick a direction.
	/// </summary>
	private Vector3 ToPos = Vector3.zero;

	private Vector3 FromPos;

	/// <summary>
	/// Column into the level-up cost lists, taken from GetTabFakeObjIndexByMenPai once in InitAttr.
	/// </summary>
	private int m_curFakeObjIndex;

	/// <summary>
	/// Item display value from Utils for 2902, passed to every cost item ChangeItem call.
	/// </summary>
	private int m_BitNum;

	/// <summary>
	/// Experience added per second during the bar animation; set to twice the current level's
	/// requirement, so each level takes about half a second to fill.
	/// </summary>
	private float m_AddExpSpeed;

	/// <summary>
	/// Level and experience drawn on the bar; they trail AvatarData while the animation runs and
	/// are resynced by InitAvatarLevelPanel.
	/// </summary>
	private int m_OldLevel;

	private int m_OldExp;

	/// <summary>
	/// Level row whose Exp is the bar's threshold during the animation; a null row stops the
	/// animation.
	/// </summary>
	private Tab_PlayerSkinLevelUp m_LevelUpdata;

	private bool m_IsShowExpEffect;

	/// <summary>
	/// Starting outline strength of the switch effect; m_fOutPower eases from here to 0.
	/// </summary>
	private const float OutPower = 60f;

	private float m_fOutPower = 60f;

	/// <summary>
	/// Velocity state that Mathf.SmoothDamp carries from frame to frame.
	/// </summary>
	private float m_fVel;

	/// <summary>
	/// Renderers handed to the switch effect, kept so ResetChangeEffect can zero their OutPower.
	/// </summary>
	private List<Renderer> m_Renders = new List<Renderer>();

	/// <summary>
	/// True while this screen eases the switch effect; FittingManager has its own flag and both
	/// must be set for the effect to run.
	/// </summary>
	private bool bChangeEffect;

	/// <summary>
	/// Set by FittingUnLock so the next click on the already-selected entry still goes through and
	/// reloads the model.
	/// </summary>
	private bool bUnLockUpdate;

	/// <summary>
	/// When false, the next OnLeftTypeBtnClick leaves the camera alone; each tab click sets it back
	/// to true.
	/// </summary>
	private bool bChangeCamera = true;

	/// <summary>
	/// Preview model owned by FittingManager; this screen only reads it.
	/// </summary>
	private FakeObject m_Fakeobj
	{
		get
		{
			return Singleton<FittingManager>.Instance.Fakeobj;
		}
	}

	public FittingNode CurrentFittingNode
	{
		get
		{
			return Singleton<FittingManager>.Instance.CurrentFittingNode;
		}
	}

	private AvatarData AvatarData
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool.AvatarData;
		}
	}

	private Obj_MainPlayer vMainPlayer
	{
		get
		{
			return Singleton<ObjManager>.Instance.MainPlayer;
		}
	}

	/// <summary>
	/// Entry to open on arrival, stored on AvatarData; a value above 0 is consumed by InitRightPage
	/// and then set to -1.
	/// </summary>
	private int JumpFittingID
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool.AvatarData.JumpFittingID;
		}
		set
		{
			GameManager.gameManager.PlayerDataPool.AvatarData.JumpFittingID = value;
		}
	}

	public override void Awake()
	{
		InitAttr();
		InitAttribute();
		// Node lists must exist before OnInitData, because CreateLeftTypeList auto-selects a tab
		// and that builds the right grid from m_FittingData.
		InitFittingDict();
		GameManager.gameManager.PlayerDataPool.AvatarData.AddUnGetAvatar();
		OnInitData();
		// Called directly so the event handlers are registered during setup.
		OnEnable();
		CreateUpdateTimer(UpdateTimerType.FRAME);
		CEventManager.Instance.FireEvent(EEventType.Event_CloseBigSkilEffect);
		Singleton<FittingManager>.Instance.InitParams(false);
		Singleton<FittingManager>.Instance.RefreshTryIds();
	}

	/// <summary>
	/// Reads the per-player cost column and item display value once; both are reused by every cost
	/// widget update.
	/// </summary>
	private void InitAttr()
	{
		m_curFakeObjIndex = AvatarData.GetTabFakeObjIndexByMenPai();
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(2902);
	}

	/// <summary>
	/// Binds widgets by fixed positions in the prefab's attribute lists, so the indexes must match
	/// the prefab order; object indexes 5, 6, 8, 9 and 26 are not read here.
	/// </summary>
	private void InitAttribute()
	{
		AttributeList attrList = GetAttrList();
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		m_LeftUE = lstGameObj[0];
		m_LeftTypeList = lstGameObj[1];
		m_LeftTypeInfo = lstGameObj[2];
		m_RightPageSV = lstGameObj[3].GetComponent<UIScrollView>();
		m_RightPageGrid = lstGameObj[4].GetComponent<UIGrid>();
		m_RightItem = lstGameObj[7];
		m_RightItemCtrl = CheckAndAddComp<UIItemCtrl>(lstGameObj[10]);
		m_RightUnLock = lstGameObj[11];
		m_RightDecompose = lstGameObj[12];
		m_RightPanelTween = lstGameObj[13].GetComponent<TweenPosition>();
		m_ArrowMask = lstGameObj[14];
		m_FittingDyeLogic = CheckAndAddComp<FittingDyeLogic>(lstGameObj[15]);
		m_AvatarPanel = lstGameObj[16];
		FishonBtnRedPoint = lstGameObj[17];
		m_AvatarExpBar = lstGameObj[18].GetComponent<UIProgressBar>();
		m_RightFitPanel = lstGameObj[19];
		m_AvatarSaveTipLogic = CheckAndAddComp<AvatarSaveTipLogic>(attrList.m_lstGameObj[20]);
		m_starRoot = lstGameObj[21];
		m_itemRoot = lstGameObj[22];
		m_itemCtrl = CheckAndAddComp<UIItemCtrl>(lstGameObj[23]);
		m_itemEffectRoot = lstGameObj[24];
		m_maxLevel = lstGameObj[25];
		m_attrShow = lstGameObj[27];
		m_UnlockDesObj = lstGameObj[28];
		m_BtnRedPoint = lstGameObj[29];
		List<UILabel> lstLabel = attrList.m_lstLabel;
		m_RightNameLabel = lstLabel[0];
		m_RightTimeLabel = lstLabel[1];
		m_RightSavaBtnLabel = lstLabel[2];
		m_DescLabel = lstLabel[3];
		m_LabelUnLock = lstLabel[4];
		m_AvatarExp = lstLabel[5];
		m_AvatarLevelLabel = lstLabel[6];
		m_AvatarExpLabel = lstLabel[7];
		m_CombatValue = lstLabel[8];
		m_StarLevelBtnLabel = lstLabel[9];
		m_StarNumLabel = lstLabel[10];
		List<UIButton> lstUIButton = attrList.m_lstUIButton;
		// Button slots 0 to 8 map in order to return, dye, save color, save, get path, close,
		// arrow, level-up tip and level-up.
		lstUIButton[0].onClick.Add(new EventDelegate(OnRerurnBtnClick));
		lstUIButton[1].onClick.Add(new EventDelegate(OnDyeClick));
		lstUIButton[2].onClick.Add(new EventDelegate(OnSaveColorClick));
		lstUIButton[3].onClick.Add(new EventDelegate(OnSaveClick));
		lstUIButton[4].onClick.Add(new EventDelegate(OnGetPathClick));
		lstUIButton[5].onClick.Add(new EventDelegate(OnCloseBtnClick));
		lstUIButton[6].onClick.Add(new EventDelegate(OnArrowBtnClick));
		lstUIButton[7].onClick.Add(new EventDelegate(OpenFittingLevelUpTip));
		lstUIButton[8].onClick.Add(new EventDelegate(OnLevelUpBtnClick));
		m_ReturnFitBtn = lstUIButton[0].gameObject;
		m_BtnDye = lstUIButton[1].gameObject;
		m_BtnSaveColor = lstUIButton[2].gameObject;
		m_BtnSave = lstUIButton[3].gameObject;
		m_BtnPath = lstUIButton[4].gameObject;
		m_ArrowBtn = lstUIButton[6].gameObject;
		m_levelUpBtn = lstUIButton[8].gameObject;
	}

	/// <summary>
	/// Registers handlers for view refresh, equip change, exp gain, red points, dye jump, star
	/// level-up, jump-open, unlock and tab switch; OnDisable removes each one with the same generic
	/// signature.
	/// </summary>
	public override void OnEnable()
	{
		OnInit();
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateFittingView, UpdateFittingView);
		CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_UpdateFittingNode, UpdateFittingNode);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_AddAvatarExp, OnLevelUp);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAvatarRedPoint, ResetRedPoint);
		CEventManager.Instance.FireEvent(EEventType.Event_CloseHpEffect);
		CEventManager.Instance.FireEvent(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, false);
		CEventManager.Instance.RegisterEvent(EEventType.Event_GotoShiZhuangRanSe, GotoShiZhuangRanSe);
		CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_FittingLevelUp, OnStarLevelUp);
		CEventManager.Instance.RegisterEvent(EEventType.Event_OpenFittingUI, OnJumpItemClick);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_FittingUnLock, FittingUnLock);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTabByID);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateFittingView, UpdateFittingView);
		CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_UpdateFittingNode, UpdateFittingNode);
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_AddAvatarExp, OnLevelUp);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAvatarRedPoint, ResetRedPoint);
		CEventManager.Instance.FireEvent(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, true);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_GotoShiZhuangRanSe, GotoShiZhuangRanSe);
		CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_FittingLevelUp, OnStarLevelUp);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenFittingUI, OnJumpItemClick);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_FittingUnLock, FittingUnLock);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTabByID);
		// The hp effect is restored only when a main player exists.
		if (Singleton<ObjManager>.Instance.MainPlayer != null)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_ShowHpEffect);
		}
	}

	public override void Update()
	{
		UpdateExpEffect();
		UpdateChangeEffect();
	}

	public override void OnDestroy()
	{
		// Unregisters every handler first so none runs against a destroyed screen.
		OnDisable();
		ResetChangeEffect();
		Singleton<FittingManager>.Instance.CurrentFittingNode = null;
		// IsNeedReset chooses between discarding the preview model and all fitting state, or
		// caching the dye panel's part colors before DestroyFakeObj(false).
		if (Singleton<FittingManager>.Instance.IsNeedReset)
		{
			Singleton<FittingManager>.Instance.DestroyFakeObj(true);
			Singleton<FittingManager>.Instance.ResetAllState();
		}
		else
		{
			Singleton<FittingManager>.Instance.SetCacheColor(m_FittingDyeLogic.AvatarPart);
			Singleton<FittingManager>.Instance.DestroyFakeObj(false);
		}
		Singleton<FittingManager>.Instance.CloseFittingCamera();
		GameManager.gameManager.UpAndRedPointManager.CheckAvatar();
	}

	private void OnInitData()
	{
		CreateLeftTypeList();
		InitAvatarLevelPanel();
		ResetRedPoint();
		InitAllTween();
	}

	/// <summary>
	/// Groups each Tab_FittingBase row that is not null, passes IsOccupationLimit and has
	/// Appearance set into a FittingNode list keyed by its Type.
	/// </summary>
	private void InitFittingDict()
	{
		List<Tab_FittingBase> listData = DataInstance<Tab_FittingBase>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			Tab_FittingBase tab_FittingBase = listData[i];
			if (tab_FittingBase != null && !FittingTool.IsOccupationLimit(tab_FittingBase) && tab_FittingBase.Appearance)
			{
				EFittingType key = (EFittingType)tab_FittingBase.Type;
				List<FittingNode> value;
				if (m_FittingData.ContainsKey(key))
				{
					value = m_FittingData[key];
				}
				else
				{
					value = new List<FittingNode>();
					m_FittingData[key] = value;
				}
				FittingNode fittingNode = FittingTool.CreateFittingNode(tab_FittingBase.Id);
				// Rebinds the manager's current node to the new instance with the same Id, so
				// later edits to these lists are seen through CurrentFittingNode.
				if (CurrentFittingNode != null && CurrentFittingNode.Id == fittingNode.Id)
				{
					Singleton<FittingManager>.Instance.CurrentFittingNode = fittingNode;
				}
				value.Add(fittingNode);
			}
		}
		// Sorting waits until every row is added so each category list is fully ordered.
		foreach (EFittingType item in m_FittingData.Keys)
		{
			List<FittingNode> list = m_FittingData[item];
			if (list != null)
			{
				list.Sort((FittingNode x, FittingNode y) => FittingSortComparer(x, y));
			}
		}
	}

	/// <summary>
	/// Orders nodes as follows: nulls last, then entries with a level-up red point, then equipped
	/// ones, then obtained ones (UnGet false), then rows missing from Tab_FittingBase last, then
	/// ascending SortId, with ties returning 0. Example: two obtained, unequipped entries without
	/// red points and SortIds 5 and 3 compare as 1, so the SortId 3 entry comes first.
	/// </summary>
	private int FittingSortComparer(FittingNode x, FittingNode y)
	{
		if (x == null)
		{
			return 1;
		}
		if (y == null)
		{
			return -1;
		}
		// The red point is queried on every comparison, so the order reflects item counts at sort
		// time.
		int xRedPoint = (AvatarData.CheckFittingLevelUpRedPoint(x.Id) ? 1 : 0);
		int yRedPoint = (AvatarData.CheckFittingLevelUpRedPoint(y.Id) ? 1 : 0);
		if (xRedPoint != yRedPoint)
		{
			if (xRedPoint == 0)
			{
				return 1;
			}
			return -1;
		}
		if (x.IsEquip != y.IsEquip)
		{
			if (!x.IsEquip)
			{
				return 1;
			}
			return -1;
		}
		if (x.UnGet != y.UnGet)
		{
			if (!x.UnGet)
			{
				return -1;
			}
			return 1;
		}
		Tab_FittingBase dataById = DataInstance<Tab_FittingBase>.Instance.GetDataById(x.Id);
		Tab_FittingBase dataById2 = DataInstance<Tab_FittingBase>.Instance.GetDataById(y.Id);
		if (dataById == null || dataById2 == null)
		{
			if (dataById != null)
			{
				return -1;
			}
			return 1;
		}
		if (dataById.SortId != dataById2.SortId)
		{
			if (dataById.SortId > dataById2.SortId)
			{
				return 1;
			}
			return -1;
		}
		return 0;
	}

	/// <summary>
	/// Opens the category of JumpFittingID by finding the left tab whose config Type equals the
	/// row's Type and clicking it only if active; InitRightPage then selects the entry itself.
	/// </summary>
	private void OnJumpItemClick()
	{
		if (JumpFittingID <= 0)
		{
			return;
		}
		Tab_FittingBase dataById = DataInstance<Tab_FittingBase>.Instance.GetDataById(JumpFittingID);
		if (dataById == null)
		{
			return;
		}
		for (int i = 0; i < m_LeftTypeList.transform.childCount; i++)
		{
			Transform transform = m_LeftTypeList.transform.GetChild(i);
			if (!(transform == null) && !(transform.gameObject == null))
			{
				NewFittingTypeItem newFittingTypeItem = CheckAndAddComp<NewFittingTypeItem>(transform.gameObject);
				if (newFittingTypeItem.Config.Type != dataById.Type)
				{
					continue;
				}
				int id = newFittingTypeItem.Config.Id;
				{
					// Tab objects are named by their Tab_FittingType Id in CreateLeftTypeList,
					// which is what makes this lookup by name work.
					Transform transform2 = m_LeftTypeList.transform.Find(id.ToString());
					if (!(transform2 != null) || !transform2.gameObject.activeSelf)
					{
						continue;
					}
					OnLeftTypeBtnClick(transform2.gameObject);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Builds one tab per Tab_FittingType row whose FunctionID bit is set in FunctionOpen, reusing
	/// existing children by position and hiding the leftovers.
	/// </summary>
	private void CreateLeftTypeList()
	{
		int shownCount = 0;
		GameObject gameObject = null;
		List<Tab_FittingType> listData = DataInstance<Tab_FittingType>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			Tab_FittingType tab_FittingType = listData[i];
			if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, tab_FittingType.FunctionID))
			{
				gameObject = UITool.GetOrCreateGo(shownCount, m_LeftTypeList.transform, m_LeftTypeInfo);
				gameObject.name = tab_FittingType.Id.ToString();
				UIEventListener.Get(gameObject).onClick = OnLeftTypeBtnClick;
				CheckAndAddComp<NewFittingTypeItem>(gameObject).OnInitData(tab_FittingType);
				shownCount++;
			}
		}
		UITool.SetChildActiveFalse(shownCount, m_LeftTypeList.transform);
		if (m_LeftTypeList.transform.childCount <= 0)
		{
			return;
		}
		// Only the first child is tried, and a hidden one leaves no tab selected.
		Transform child = m_LeftTypeList.transform.GetChild(0);
		if (child != null && child.gameObject.activeSelf)
		{
			// The first automatic selection must not move the camera; OnLeftTypeBtnClick sets the
			// flag back to true afterwards.
			bChangeCamera = false;
			OnLeftTypeBtnClick(child.gameObject);
		}
	}

	/// <summary>
	/// Selects the left tab at a child index; an index at or past the child count, or a hidden
	/// child, is ignored.
	/// </summary>
	private void SwitchTabByID(int index)
	{
		if (m_LeftTypeList.transform.childCount <= index)
		{
			return;
		}
		Transform child = m_LeftTypeList.transform.GetChild(index);
		if (child != null && child.gameObject.activeSelf)
		{
			OnLeftTypeBtnClick(child.gameObject);
		}
	}

	/// <summary>
	/// Each tab highlights itself by comparing its own type with m_SelectTabType.
	/// </summary>
	private void UpdateLeftTypeSelect()
	{
		for (int i = 0; i < m_LeftTypeList.transform.childCount; i++)
		{
			Transform transform = m_LeftTypeList.transform.GetChild(i);
			if (!(transform == null))
			{
				CheckAndAddComp<NewFittingTypeItem>(transform.gameObject).SetItemSelect(m_SelectTabType);
			}
		}
	}

	/// <summary>
	/// Resyncs the bar with the real level and exp. At the last level (no row for level + 1) the
	/// bar shows Exp/Exp, full. Example: level 10 with 250 of 1000 exp shows a fill of 0.25 and the
	/// text 250/1000.
	/// </summary>
	private void InitAvatarLevelPanel()
	{
		m_OldLevel = AvatarData.AvatarLevel;
		m_OldExp = AvatarData.AvatarExp;
		UIManager.SetLabel(m_AvatarLevelLabel, AvatarData.AvatarLevel.ToString());
		Tab_PlayerSkinLevelUp dataById = DataInstance<Tab_PlayerSkinLevelUp>.Instance.GetDataById(AvatarData.AvatarLevel);
		if (dataById == null)
		{
			return;
		}
		int shownExp = AvatarData.AvatarExp;
		if (DataInstance<Tab_PlayerSkinLevelUp>.Instance.GetDataById(AvatarData.AvatarLevel + 1) == null)
		{
			shownExp = dataById.Exp;
		}
		float fillValue = (float)shownExp / (float)dataById.Exp;
		fillValue = Mathf.Clamp01(fillValue);
		m_AvatarExpBar.Set(fillValue);
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append(shownExp);
		stringBuilder.Append("/");
		stringBuilder.Append(dataById.Exp);
		string str = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		UIManager.SetLabel(m_AvatarExpLabel, str);
		// Clearing the flag stops UpdateExpEffect from advancing the bar.
		m_IsShowExpEffect = false;
		ResetCombatValue();
	}

	/// <summary>
	/// Animates the bar after an exp gain by adding at least 1 exp per frame, at m_AddExpSpeed per
	/// second, to the displayed value. While the displayed level is below the real one, reaching
	/// the threshold rolls over to the next level and reloads the row and speed; once caught up,
	/// reaching the real exp calls InitAvatarLevelPanel. Example: Exp 1000 gives a speed of 2000,
	/// so 0.016 s frames add 32 each.
	/// </summary>
	private void UpdateExpEffect()
	{
		if (!m_IsShowExpEffect)
		{
			return;
		}
		if (m_LevelUpdata == null)
		{
			return;
		}
		GameManager.gameManager.SoundManager.PlaySoundEffect(22023);
		bool flag = m_OldLevel < AvatarData.AvatarLevel;
		// Convert.ToInt32 rounds the frame step, and Max keeps the bar moving when that rounds to
		// 0.
		m_OldExp += Mathf.Max(1, Convert.ToInt32(m_AddExpSpeed * Time.deltaTime));
		int exp = m_LevelUpdata.Exp;
		if (flag && m_OldExp >= exp)
		{
			// Exp past the threshold is dropped; the next level starts from 0.
			m_OldExp = 0;
			m_OldLevel++;
			UIManager.SetLabel(m_AvatarLevelLabel, m_OldLevel.ToString());
			ResetCombatValue();
			if (m_OldLevel >= AvatarData.AvatarLevel)
			{
				flag = false;
			}
			// The row for the new displayed level supplies the next threshold; if it is missing,
			// the panel is resynced just below.
			m_LevelUpdata = DataInstance<Tab_PlayerSkinLevelUp>.Instance.GetDataById(m_OldLevel);
			if (m_LevelUpdata != null)
			{
				m_AddExpSpeed = m_LevelUpdata.Exp * 2;
			}
		}
		if (m_LevelUpdata == null)
		{
			InitAvatarLevelPanel();
			return;
		}
		float fillValue = (float)m_OldExp / (float)exp;
		fillValue = Mathf.Clamp01(fillValue);
		m_AvatarExpBar.Set(fillValue);
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append(m_OldExp);
		stringBuilder.Append("/");
		stringBuilder.Append(m_LevelUpdata.Exp);
		string str = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		UIManager.SetLabel(m_AvatarExpLabel, str);
		if (!flag && m_OldExp >= AvatarData.AvatarExp)
		{
			InitAvatarLevelPanel();
		}
	}

	/// <summary>
	/// Shows the combat value of the displayed level as the sum of each attribute value times its
	/// Tab_AttrPowerBase Ratio, skipping negative ids and truncating to a whole number. Example:
	/// values 100 and 50 with ratios 2 and 0.5 give 225.
	/// </summary>
	private void ResetCombatValue()
	{
		Tab_PlayerSkinLevelUp dataById = DataInstance<Tab_PlayerSkinLevelUp>.Instance.GetDataById(m_OldLevel);
		if (dataById == null)
		{
			return;
		}
		float combatValue = 0f;
		for (int i = 0; i < dataById.AttrIdList.Count; i++)
		{
			int attrId = dataById.AttrIdList[i];
			if (attrId >= 0)
			{
				combatValue += (float)(dataById.AttrValueList[i] * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(attrId).Ratio);
			}
		}
		UIManager.SetLabel(m_CombatValue, ((long)combatValue).ToString());
	}

	private void UpdateCenterPanel()
	{
	}

	/// <summary>
	/// Rebuilds the right grid for the manager's current category, reusing children by index. It
	/// then selects the jump target when one is set and present, or else the first child, which
	/// after sorting is the top-ranked entry.
	/// </summary>
	public void InitRightPage()
	{
		if (!m_FittingData.ContainsKey((EFittingType)m_SelectTabType))
		{
			return;
		}
		List<FittingNode> list = m_FittingData[Singleton<FittingManager>.Instance.CurrentFittingType];
		if (list == null)
		{
			return;
		}
		int shownCount = 0;
		GameObject gameObject = null;
		for (int i = 0; i < list.Count; i++)
		{
			gameObject = UITool.GetOrCreateGo(shownCount, m_RightPageGrid.transform, m_RightItem);
			gameObject.name = list[i].Id.ToString();
			UIEventListener.Get(gameObject).onClick = OnFittingUnitClick;
			NewFittingRightItem newFittingRightItem = CheckAndAddComp<NewFittingRightItem>(gameObject);
			newFittingRightItem.Init(list[i]);
			// Every item starts deselected; the click below picks the highlighted one.
			SetItemSelect(newFittingRightItem, list[i], false);
			shownCount++;
		}
		UITool.SetChildActiveFalse(shownCount, m_RightPageGrid.transform);
		m_RightPageGrid.Reposition();
		m_RightPageSV.ResetPosition();
		if (JumpFittingID > 0)
		{
			Transform transform = m_RightPageGrid.transform.Find(JumpFittingID.ToString());
			if (transform != null)
			{
				OnFittingUnitClick(transform.gameObject);
				// Clearing the jump id makes later rebuilds fall back to the first entry.
				JumpFittingID = -1;
				return;
			}
		}
		Transform child = m_RightPageGrid.transform.GetChild(0);
		if (child != null)
		{
			OnFittingUnitClick(child.gameObject);
		}
	}

	/// <summary>
	/// Only a selected call refreshes the detail and star panels and sets the manager's current
	/// node; other calls just clear the highlight.
	/// </summary>
	private void SetItemSelect(NewFittingRightItem vItemUnit, FittingNode vNode, bool bSelect)
	{
		if (bSelect)
		{
			m_SelectUnit = vItemUnit;
			m_FittingNode = vNode;
			vItemUnit.SetSelect(true);
			UpdateRightAvatarItemData();
			UpdateRightStarRoot();
			Singleton<FittingManager>.Instance.CurrentFittingNode = vNode;
		}
		else
		{
			vItemUnit.SetSelect(false);
		}
	}

	/// <summary>
	/// Returns true when nSelectId is already the manager's current node. Otherwise it returns
	/// false, and for cloth, hair and weapon it first arms the switch effect at full strength with
	/// an empty renderer list.
	/// </summary>
	private bool ChangeItemSelect(int nSelectId)
	{
		int curNodeId = -1;
		if (Singleton<FittingManager>.Instance.CurrentFittingNode != null)
		{
			curNodeId = Singleton<FittingManager>.Instance.CurrentFittingNode.Id;
		}
		if (curNodeId == nSelectId)
		{
			return true;
		}
		switch (Singleton<FittingManager>.Instance.CurrentFittingType)
		{
		case EFittingType.Cloth:
		case EFittingType.Hair:
		case EFittingType.Weapon:
			bChangeEffect = true;
			m_fOutPower = OutPower;
			m_Renders.Clear();
			break;
		}
		return false;
	}

	/// <summary>
	/// Fills the name, quality color, item icon and description from the selected node's row and
	/// hides the dye-mode buttons, then reopens the dye panel if the manager is still in dye mode.
	/// </summary>
	private void UpdateRightAvatarItemData()
	{
		if (m_FittingNode == null)
		{
			return;
		}
		m_FittingBase = DataInstance<Tab_FittingBase>.Instance.GetDataById(m_FittingNode.Id);
		if (m_FittingBase != null)
		{
			CItem item = m_RightItemCtrl.Item;
			m_RightNameLabel.text = m_FittingBase.Name;
			Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_FittingBase.ItemID);
			if (dataById != null)
			{
				UIManager.SetLabelColorByQuality(m_RightNameLabel, dataById.Quality);
			}
			// The item widget's existing CItem is reused when present, and CleanUp clears it
			// before the new ItemId is set.
			if (item == null)
			{
				item = new CItem();
			}
			item.CleanUp();
			item.ItemId = m_FittingBase.ItemID;
			m_RightItemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(2901));
			m_RightItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
			m_RightItemCtrl.SetShowGetWay(false);
			if (m_FittingNode.UnGet)
			{
				m_RightTimeLabel.gameObject.SetActive(false);
			}
			else
			{
				m_RightTimeLabel.gameObject.SetActive(false);
			}
			UIManager.SetLabel(m_DescLabel, StrDictionary.GetClientDictionaryString(m_FittingBase.DescId));
		}
		m_BtnDye.gameObject.SetActive(false);
		m_BtnSaveColor.gameObject.SetActive(false);
		m_ReturnFitBtn.gameObject.SetActive(false);
		InitGetPath();
		SetAvatarExp();
		if (Singleton<FittingManager>.Instance.CurrentFittingViewStatus == EFittingViewStatus.Dye)
		{
			OnDyeClick();
		}
	}

	private void SetAvatarExp()
	{
	}

	/// <summary>
	/// Obtained entries get a visible, enabled save button; entries not yet obtained have it
	/// hidden.
	/// </summary>
	private void InitGetPath()
	{
		if (m_FittingNode != null && m_FittingBase != null)
		{
			if (!m_FittingNode.UnGet)
			{
				m_BtnSave.gameObject.SetActive(true);
				UIButton component = m_BtnSave.GetComponent<UIButton>();
				if (component != null)
				{
					component.isEnabled = true;
				}
				m_BtnPath.gameObject.SetActive(false);
				m_LabelUnLock.gameObject.SetActive(false);
			}
			else
			{
				m_BtnSave.gameObject.SetActive(false);
				if (m_FittingBase.Unlock == 4)
				{
					m_BtnPath.gameObject.SetActive(true);
					m_LabelUnLock.gameObject.SetActive(false);
				}
				else
				{
					m_BtnPath.gameObject.SetActive(false);
					m_LabelUnLock.gameObject.SetActive(true);
					m_LabelUnLock.text = GetUnLockLabel();
				}
			}
		}
		m_BtnPath.gameObject.SetActive(false);
		m_LabelUnLock.gameObject.SetActive(false);
	}

	/// <summary>
	/// Builds the unlock hint for m_FittingBase from its Unlock type and UnlockParam; Item, unknown
	/// types and missing lookup rows leave it empty.
	/// </summary>
	private string GetUnLockLabel()
	{
		string clientDictionaryString = string.Empty;
		if (m_FittingBase != null)
		{
			switch ((EFittingUnLockType)m_FittingBase.Unlock)
			{
			case EFittingUnLockType.Level:
				clientDictionaryString = StrDictionary.GetClientDictionaryString_WithNameSex(8805, m_FittingBase.UnlockParam);
				break;
			case EFittingUnLockType.Realm:
			{
				// UnlockParam packs two arguments, for example 20 becomes 20 / 9 + 1 = 3 and 20 %
				// 9 = 2.
				Tab_AdvancedBase advancedDataByLevel = RealmData.GetAdvancedDataByLevel(m_FittingBase.UnlockParam / 9 + 1, m_FittingBase.UnlockParam % 9);
				if (advancedDataByLevel != null)
				{
					clientDictionaryString = StrDictionary.GetClientDictionaryString_WithNameSex(8806, advancedDataByLevel.Name);
				}
				else
				{
					clientDictionaryString = string.Empty;
				}
				break;
			}
			case EFittingUnLockType.Mission:
			{
				Tab_MissionDictionary dataById4 = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(m_FittingBase.UnlockParam);
				if (dataById4 != null)
				{
					clientDictionaryString = StrDictionary.GetClientDictionaryString_WithNameSex(8807, dataById4.MissionName);
				}
				break;
			}
			case EFittingUnLockType.MountRealm:
			{
				// Unlike the other cases, this one looks up Tab_PetMount by the fitting's own Id.
				Tab_PetMount dataById2 = DataInstance<Tab_PetMount>.Instance.GetDataById(m_FittingBase.Id);
				if (dataById2 != null)
				{
					clientDictionaryString = StrDictionary.GetClientDictionaryString(8813, dataById2.UnlockStep);
				}
				break;
			}
			case EFittingUnLockType.WingRealm:
			{
				Tab_WingBase dataById3 = DataInstance<Tab_WingBase>.Instance.GetDataById(m_FittingBase.UnlockParam);
				if (dataById3 != null)
				{
					clientDictionaryString = StrDictionary.GetClientDictionaryString_WithNameSex(8814, dataById3.Name);
				}
				break;
			}
			case EFittingUnLockType.Dict:
			{
				// Dict uses UnlockParam directly as the dictionary string id.
				clientDictionaryString = StrDictionary.GetClientDictionaryString_WithNameSex(m_FittingBase.UnlockParam);
				break;
			}
			case EFittingUnLockType.Item:
				break;
			}
		}
		return clientDictionaryString;
	}

	/// <summary>
	/// Records the mode on the manager and swaps the fitting panel with the dye panel. Fitting also
	/// rebuilds the grid, and Dye changes no panel when there is no current node.
	/// </summary>
	private void SetFittingViewStatus(EFittingViewStatus eFittingViewStatus)
	{
		Singleton<FittingManager>.Instance.CurrentFittingViewStatus = eFittingViewStatus;
		switch (eFittingViewStatus)
		{
		case EFittingViewStatus.Fitting:
			m_RightFitPanel.SetActive(true);
			m_FittingDyeLogic.gameObject.SetActive(false);
			InitRightPage();
			break;
		case EFittingViewStatus.Dye:
			if (CurrentFittingNode != null)
			{
				m_RightFitPanel.SetActive(false);
				m_FittingDyeLogic.gameObject.SetActive(true);
				m_FittingDyeLogic.Init(Singleton<FittingManager>.Instance.CurrentDyeType, CurrentFittingNode);
			}
			break;
		}
	}

	/// <summary>
	/// Runs on the shared StartCoroutineManager runner, not on this component.
	/// </summary>
	private void GotoShiZhuangRanSe()
	{
		StartCoroutineManager.inst.StartCoroutine(ShowRanSe());
	}

	/// <summary>
	/// Delays OnDyeClick by two end-of-frame waits after the dye jump event.
	/// </summary>
	private IEnumerator ShowRanSe()
	{
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		OnDyeClick();
	}

	/// <summary>
	/// Shows tip 2126 with the item's name; the item id must have a Tab_CommonItem row or reading
	/// Name throws.
	/// </summary>
	private void ShowNeedItemTip(int nItemId)
	{
		Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
		MessageTipManager.ShowTips(2126, dataById.Name);
		CItem cItem = new CItem();
		cItem.ItemId = nItemId;
		cItem.ItemGuid = -1L;
	}

	/// <summary>
	/// Cancels the switch effect by writing OutPower 0 into each recorded renderer's property
	/// block, skipping destroyed renderers, then clears both flags and restores the start strength.
	/// </summary>
	private void ResetChangeEffect()
	{
		if (m_Renders.Count > 0)
		{
			MaterialPropertyBlock materialPropertyBlock = new MaterialPropertyBlock();
			for (int i = 0; i < m_Renders.Count; i++)
			{
				if (!(m_Renders[i] == null))
				{
					m_Renders[i].GetPropertyBlock(materialPropertyBlock);
					materialPropertyBlock.SetFloat(ShaderProp.OutPower, 0f);
					m_Renders[i].SetPropertyBlock(materialPropertyBlock);
				}
			}
			m_Renders.Clear();
		}
		bChangeEffect = false;
		Singleton<FittingManager>.Instance.bChangeEffect = false;
		m_fOutPower = OutPower;
	}

	/// <summary>
	/// Eases m_fOutPower from 60 toward 0 with a 0.6 s smooth time and snaps it to 0 once below 1,
	/// which ends the effect. Each frame's strength is applied to the preview model through
	/// FittingTool along with m_Renders.
	/// </summary>
	private void UpdateChangeEffect()
	{
		if (!bChangeEffect || !Singleton<FittingManager>.Instance.bChangeEffect)
		{
			return;
		}
		m_fOutPower = Mathf.SmoothDamp(m_fOutPower, 0f, ref m_fVel, 0.6f);
		if (Mathf.Abs(m_fOutPower - 0f) < 1f)
		{
			m_fOutPower = 0f;
			bChangeEffect = false;
		}
		FittingTool.PlayChangeEffect(Singleton<FittingManager>.Instance.CurrentFittingType, m_Fakeobj.FakeObjModel, m_fOutPower, m_Renders);
	}

	/// <summary>
	/// Used when no color slot is free; the save tip gets the dye part and SendDyeMsg as its
	/// callback.
	/// </summary>
	private void ShowColorIndexTip()
	{
		m_AvatarSaveTipLogic.Show(m_FittingDyeLogic.AvatarPart, SendDyeMsg);
	}

	private void InitAllTween()
	{
		InitArrowTween();
		InitRightPanelTween();
	}

	/// <summary>
	/// The endpoints are captured once so PlayRightPanelTween can tell which end the panel sits at.
	/// </summary>
	private void InitRightPanelTween()
	{
		FromPos = m_RightPanelTween.from;
		ToPos = m_RightPanelTween.to;
	}

	/// <summary>
	/// Slides the panel toward the other endpoint depending on where it sits, and does nothing
	/// while it is between them. The finish callback turns the arrow and toggles the mask to match
	/// the new side.
	/// </summary>
	private void PlayRightPanelTween()
	{
		if (m_RightPanelTween.transform.localPosition == FromPos)
		{
			m_RightPanelTween.onFinished.Clear();
			m_RightPanelTween.SetOnFinished(ChangeArrowHor);
			m_RightPanelTween.PlayForward();
			m_RightPanelTween.ResetToBeginning();
		}
		else if (m_RightPanelTween.transform.localPosition == ToPos)
		{
			// Before reversing, the start x is replaced by a fixed value and written back to the
			// tween.
			FromPos.x = 153f;
			m_RightPanelTween.from = FromPos;
			m_RightPanelTween.onFinished.Clear();
			m_RightPanelTween.SetOnFinished(ChangeArrowVer);
			m_RightPanelTween.PlayReverse();
			m_RightPanelTween.ResetToBeginning();
		}
	}

	/// <summary>
	/// The arrow turns between 180 and 0 degrees about z in 0.2 s and stays disabled until
	/// ChangeArrowHor or ChangeArrowVer plays it.
	/// </summary>
	private void InitArrowTween()
	{
		m_ArrowTween = m_ArrowBtn.GetComponent<TweenRotation>();
		if (m_ArrowTween == null)
		{
			m_ArrowTween = m_ArrowBtn.AddComponent<TweenRotation>();
		}
		m_ArrowTween.to = Vector3.zero;
		m_ArrowTween.from = new Vector3(0f, 0f, 180f);
		m_ArrowTween.duration = 0.2f;
		m_ArrowTween.enabled = false;
	}

	private void ChangeArrowHor()
	{
		m_ArrowTween.PlayForward();
		m_ArrowTween.ResetToBeginning();
		m_ArrowMask.SetActive(false);
	}

	private void ChangeArrowVer()
	{
		m_ArrowTween.PlayReverse();
		m_ArrowTween.ResetToBeginning();
		m_ArrowMask.SetActive(true);
	}

	/// <summary>
	/// Gets or adds a TweenPosition on the object and, when bPlay is set, plays it forward with its
	/// own curve and timing kept.
	/// </summary>
	private TweenPosition InitTween(GameObject tweenObj, float fStartX = -1f, float fStartY = -1f, bool bPlay = true, float duartion = 0.4f)
	{
		TweenPosition tweenPosition = null;
		Vector3 startPos = tweenObj.transform.localPosition;
		if (fStartX != -1f)
		{
			startPos.x = fStartX;
		}
		if (fStartY != -1f)
		{
			startPos.y = fStartY;
		}
		tweenPosition = tweenObj.GetComponent<TweenPosition>();
		if (tweenPosition == null)
		{
			tweenPosition = tweenObj.AddComponent<TweenPosition>();
		}
		if (bPlay)
		{
			PlayTween(false, tweenPosition, true);
		}
		return tweenPosition;
	}

	/// <summary>
	/// Except on a first play, forces a linear 0.4 s curve with no delay; isShowCameraPanel plays
	/// in reverse, and otherwise the tween plays forward.
	/// </summary>
	private void PlayTween(bool isShowCameraPanel, TweenPosition curTween, bool isFirst = false)
	{
		if (!isFirst)
		{
			curTween.animationCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			curTween.delay = 0f;
			curTween.duration = 0.4f;
		}
		if (isShowCameraPanel)
		{
			curTween.PlayReverse();
			curTween.ResetToBeginning();
		}
		else
		{
			curTween.PlayForward();
			curTween.ResetToBeginning();
		}
	}

	/// <summary>
	/// Refreshes the star panel. opAttrLevel from GetAvatarStarLevelId is 0 or less while the entry
	/// is locked, and the panel then shows the unlock cost or an unlock text. Above 0 the name gets
	/// a "+level" suffix, and below max level the level-up cost from this player's column is shown.
	/// </summary>
	private void UpdateRightStarRoot()
	{
		if (m_FittingBase == null)
		{
			return;
		}
		int opAttrLevel = 0;
		int opAttrSmallLevel = 0;
		int avatarStarLevelId = AvatarData.GetAvatarStarLevelId(m_FittingNode.Id, m_FittingBase.Type, out opAttrSmallLevel, out opAttrLevel);
		Tab_FittingLevelUp dataById = DataInstance<Tab_FittingLevelUp>.Instance.GetDataById(avatarStarLevelId);
		if (dataById == null)
		{
			return;
		}
		UpdateRightAttrGrid(avatarStarLevelId, opAttrSmallLevel, opAttrLevel);
		bool isMaxLevel = AvatarData.IsAvatarStarMaxLevel(avatarStarLevelId, opAttrSmallLevel);
		m_maxLevel.SetActive(isMaxLevel);
		m_itemRoot.SetActive(!isMaxLevel);
		// The level-up button needs a level below max and an unlocked entry; the locked branches
		// below set its state again.
		m_levelUpBtn.gameObject.SetActive(!isMaxLevel && opAttrLevel > 0);
		m_starRoot.SetActive(false);
		m_itemCtrl.gameObject.SetActive(true);
		if (opAttrLevel <= 0)
		{
			// Type 2 rows unlock through Tab_WingTransmog and type 3 rows through Tab_PetMount,
			// the same split OnLevelUpBtnClick uses.
			if (m_FittingBase.Type == 2)
			{
				Tab_WingTransmog dataById2 = DataInstance<Tab_WingTransmog>.Instance.GetDataById(m_FittingBase.Id);
				if (dataById2 == null)
				{
					return;
				}
				// UnlockType 1 is the item path; SendMsgUnLockWing checks the same condition
				// before sending.
				if (dataById2.UnlockType == 1)
				{
					int unLockItemId = dataById2.UnLockItemId;
					int unLockItemNum = dataById2.UnLockItemNum;
					UpdateUnLockItemCtrl(unLockItemId, unLockItemNum);
					return;
				}
				m_itemCtrl.gameObject.SetActive(false);
				m_levelUpBtn.SetActive(false);
				m_UnlockDesObj.SetActive(true);
				Tab_WingBase dataById3 = DataInstance<Tab_WingBase>.Instance.GetDataById(dataById2.UnlockID);
				if (dataById3 != null)
				{
					UIManager.SetLabel(m_UnlockDesObj.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(1429, dataById3.Name));
				}
				return;
			}
			if (m_FittingBase.Type == 3)
			{
				Tab_PetMount dataById4 = DataInstance<Tab_PetMount>.Instance.GetDataById(m_FittingBase.Id);
				if (dataById4 == null)
				{
					return;
				}
				// UnLockType 2 is the item path, with UnLockParam as the item id and
				// UnLockParamSec as the count.
				if (dataById4.UnLockType == 2)
				{
					int unLockParam = dataById4.UnLockParam;
					int unLockParamSec = dataById4.UnLockParamSec;
					UpdateUnLockItemCtrl(unLockParam, unLockParamSec);
					return;
				}
				m_itemCtrl.gameObject.SetActive(false);
				m_levelUpBtn.SetActive(false);
				m_UnlockDesObj.SetActive(true);
				Tab_PetBase dataById5 = DataInstance<Tab_PetBase>.Instance.GetDataById(dataById4.UnLockParam);
				if (dataById5 != null)
				{
					UIManager.SetLabel(m_UnlockDesObj.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(2468, dataById4.UnlockStep));
				}
				return;
			}
			// All other types unlock with a single Tab_PlayerSkinBase item.
			Tab_PlayerSkinBase dataById6 = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(m_FittingBase.Id);
			if (dataById6 != null)
			{
				int unLockItemId2 = dataById6.UnLockItemId;
				int itemCount = 1;
				UpdateUnLockItemCtrl(unLockItemId2, itemCount);
			}
			return;
		}
		m_UnlockDesObj.SetActive(opAttrLevel <= 0);
		if (m_UnlockDesObj.activeSelf)
		{
			UIManager.SetLabel(m_UnlockDesObj.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(30026004));
		}
		if (opAttrLevel > 0)
		{
			m_RightNameLabel.text = m_FittingBase.Name + "+" + opAttrLevel;
		}
		if (!isMaxLevel)
		{
			// Cost lists are indexed by m_curFakeObjIndex, so each column has its own item and
			// count.
			int itemId = dataById.UpdateItemList[m_curFakeObjIndex];
			int itemCount2 = dataById.UpdateItemNumList[m_curFakeObjIndex];
			UpdateLevelupItemCtrl(itemId, itemCount2);
			if (m_starRoot.activeSelf)
			{
				UIManager.SetLabel(m_StarNumLabel, "X " + opAttrLevel);
			}
		}
		UpdateLevelUpBtnRedPoint();
	}

	/// <summary>
	/// Shows the unlock item with owned against needed count and always enables the button; the
	/// count is checked on click in the SendMsgUnlock methods.
	/// </summary>
	private void UpdateUnLockItemCtrl(int itemId, int itemCount)
	{
		int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
		CItem cItem = new CItem();
		cItem.ItemId = itemId;
		cItem.ItemCount = itemCountByDataId;
		m_itemCtrl.SetNeedCount(itemCount);
		m_itemCtrl.ChangeItem(cItem, m_BitNum);
		m_itemCtrl.SetBtnOnClickNoneBtn();
		m_itemRoot.SetActive(true);
		m_levelUpBtn.gameObject.SetActive(true);
		m_levelUpBtn.GetComponent<UIButton>().isEnabled = true;
		UIManager.SetLabel(m_StarLevelBtnLabel, StrDictionary.GetClientDictionaryString(1662177));
		m_UnlockDesObj.SetActive(false);
	}

	/// <summary>
	/// Shows the level-up cost the same way, but enables the button only when the owned count
	/// reaches the need; for example, 3 owned of 5 needed disables it.
	/// </summary>
	private void UpdateLevelupItemCtrl(int itemId, int itemCount)
	{
		int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
		CItem cItem = new CItem();
		cItem.ItemId = itemId;
		cItem.ItemCount = itemCountByDataId;
		m_itemCtrl.SetNeedCount(itemCount);
		m_itemCtrl.ChangeItem(cItem, m_BitNum);
		m_itemCtrl.SetBtnOnClickNoneBtn();
		m_levelUpBtn.GetComponent<UIButton>().isEnabled = itemCountByDataId >= itemCount;
		UIManager.SetLabel(m_StarLevelBtnLabel, StrDictionary.GetClientDictionaryString(30026003));
	}

	/// <summary>
	/// Lists the level row's attributes, skipping negative ids or values. Above small level 0 each
	/// value grows linearly from MinLevel: base 100, increment 10, small level 5 and MinLevel 1
	/// give 100 + 10 * 4 = 140. Children of m_attrShow are filled in order, with the name on the
	/// child and the value on its first child.
	/// </summary>
	private void UpdateRightAttrGrid(int levelUpId, int smallLevel, int smallTotalLevel)
	{
		Tab_FittingLevelUp dataById = DataInstance<Tab_FittingLevelUp>.Instance.GetDataById(levelUpId);
		if (dataById == null)
		{
			return;
		}
		int shownCount = 0;
		for (int i = 0; i < dataById.AttrIDList.Count; i++)
		{
			int attrId = dataById.AttrIDList[i];
			int attrValue = dataById.AttrValueList[i];
			if (attrId < 0 || attrValue < 0)
			{
				continue;
			}
			if (smallLevel > 0)
			{
				int levelOffset = smallLevel - dataById.MinLevel;
				attrValue += dataById.AttrValueIncList[i] * levelOffset;
			}
			Transform transform = m_attrShow.transform.GetChild(shownCount);
			if (transform != null)
			{
				if (!transform.gameObject.activeSelf)
				{
					transform.gameObject.SetActive(true);
				}
				transform.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(attrId);
			}
			transform = transform.GetChild(0);
			if (transform != null)
			{
				transform.GetComponent<UILabel>().text = UIManager.GetAttrValueTxt(attrValue, (EPropertyType)attrId);
			}
			shownCount++;
		}
		UITool.SetChildActiveFalse(shownCount, m_attrShow.transform);
	}

	/// <summary>
	/// Refreshes only when the event is for the entry being shown, and updates the left tab red
	/// points too.
	/// </summary>
	private void OnStarLevelUp(int unitId, int fittingType)
	{
		if (m_FittingNode != null && m_FittingNode.Id == unitId)
		{
			UpdateRightStarRoot();
			UpdateLeftTypeRedPoint();
		}
	}

	private void ResetRedPoint()
	{
		FishonBtnRedPoint.SetActive(AvatarData.CanShowDecomposeRedPoint());
	}

	private void UpdateLeftTypeRedPoint()
	{
		for (int i = 0; i < m_LeftTypeList.transform.childCount; i++)
		{
			Transform transform = m_LeftTypeList.transform.GetChild(i);
			CheckAndAddComp<NewFittingTypeItem>(transform.gameObject).UpdateRedPoint();
		}
	}

	/// <summary>
	/// The red point is changed only while the level-up button is visible.
	/// </summary>
	private void UpdateLevelUpBtnRedPoint()
	{
		bool showRedPoint = false;
		if (m_levelUpBtn.activeSelf)
		{
			showRedPoint = AvatarData.CheckFittingLevelUpRedPoint(m_FittingBase.Id);
			m_BtnRedPoint.SetActive(showRedPoint);
		}
	}

	/// <summary>
	/// Asks the server to wear the current node; CurrentFittingNode must be set.
	/// </summary>
	private void SendFittingMsg()
	{
		Tab_FittingBase dataById = DataInstance<Tab_FittingBase>.Instance.GetDataById(CurrentFittingNode.Id);
		if (dataById != null)
		{
			CG_SetAvatar_Ask cG_SetAvatar_Ask = new CG_SetAvatar_Ask();
			cG_SetAvatar_Ask.FittingType = dataById.Type;
			cG_SetAvatar_Ask.FittingId = dataById.Id;
			NetworkSystem.Instance.SendMessage(cG_SetAvatar_Ask);
		}
	}

	/// <summary>
	/// Sends the wing unlock only when the row uses UnlockType 1 and the bag holds enough of the
	/// item; a shortfall shows tip 2556.
	/// </summary>
	private void SendMsgUnLockWing()
	{
		Tab_WingTransmog dataById = DataInstance<Tab_WingTransmog>.Instance.GetDataById(m_FittingBase.Id);
		if (dataById == null || dataById.UnlockType != 1)
		{
			return;
		}
		if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.UnLockItemId) < dataById.UnLockItemNum)
		{
			MessageTipManager.ShowTips(2556);
			return;
		}
		CG_WingChange_Ask cG_WingChange_Ask = new CG_WingChange_Ask();
		cG_WingChange_Ask.type = 1;
		cG_WingChange_Ask.wingId = m_FittingBase.Id;
		cG_WingChange_Ask.ItemGuid = 0uL;
		NetworkSystem.Instance.SendMessage(cG_WingChange_Ask);
	}

	/// <summary>
	/// Sends the mount unlock only when the row uses UnLockType 2 and the bag holds UnLockParamSec
	/// of item UnLockParam.
	/// </summary>
	private void SendMsgUnlockPetMount()
	{
		Tab_PetMount dataById = DataInstance<Tab_PetMount>.Instance.GetDataById(m_FittingBase.Id);
		if (dataById == null || dataById.UnLockType != 2)
		{
			return;
		}
		if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.UnLockParam) < dataById.UnLockParamSec)
		{
			MessageTipManager.ShowTips(2556);
			return;
		}
		CG_UnlockPetMount cG_UnlockPetMount = new CG_UnlockPetMount();
		cG_UnlockPetMount.Id = dataById.Id;
		NetworkSystem.Instance.SendMessage(cG_UnlockPetMount);
	}

	/// <summary>
	/// A skin unlock needs one item and goes through the same level-up request that star upgrades
	/// use.
	/// </summary>
	private void SendMsgUnlockAvatar()
	{
		Tab_PlayerSkinBase dataById = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(m_FittingBase.Id);
		if (dataById != null)
		{
			if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.UnLockItemId) < 1)
			{
				MessageTipManager.ShowTips(2556);
				return;
			}
			CG_FittingLevelUp_Ask cG_FittingLevelUp_Ask = new CG_FittingLevelUp_Ask();
			cG_FittingLevelUp_Ask.AvatarId = m_FittingBase.Id;
			cG_FittingLevelUp_Ask.FittingType = m_FittingBase.Type;
			NetworkSystem.Instance.SendMessage(cG_FittingLevelUp_Ask);
		}
	}

	/// <summary>
	/// Only type 3 rows are sent; IsRideMount is true when the try-mount model id is above 0.
	/// </summary>
	private void SendFittingMountMsg(int nTryMountId)
	{
		Tab_FittingBase dataById = DataInstance<Tab_FittingBase>.Instance.GetDataById(CurrentFittingNode.Id);
		if (dataById != null && dataById.Type == 3)
		{
			CG_SetAvatar_Ask cG_SetAvatar_Ask = new CG_SetAvatar_Ask();
			cG_SetAvatar_Ask.FittingType = dataById.Type;
			cG_SetAvatar_Ask.FittingId = dataById.Id;
			cG_SetAvatar_Ask.IsRideMount = nTryMountId > 0;
			NetworkSystem.Instance.SendMessage(cG_SetAvatar_Ask);
		}
	}

	/// <summary>
	/// ColorChanged sends the new color under the given slot index, and IndexChanged sends the
	/// part's own SelectIndex while ignoring nSelectIndex. Any other option sends the fitting
	/// without a part unit.
	/// </summary>
	private void SendDyeMsg(AvatarPartUnit vPartUnit, int nSelectIndex)
	{
		Tab_FittingBase dataById = DataInstance<Tab_FittingBase>.Instance.GetDataById(CurrentFittingNode.Id);
		if (dataById != null)
		{
			CG_SetAvatar_Ask cG_SetAvatar_Ask = new CG_SetAvatar_Ask();
			if (vPartUnit.ColorOpt == EColorOptType.ColorChanged)
			{
				cG_SetAvatar_Ask.AvatarPartUnit = new WELTATROAvatarPartUnit
				{
					AvatarId = vPartUnit.AvatarId,
					PartId = vPartUnit.PartId,
					SelectIndex = nSelectIndex,
					Colors = 
					{
						new WELTATROAvatarPartColor
						{
							ColorId = vPartUnit.ColorId,
							Color = vPartUnit.Color
						}
					}
				};
			}
			else if (vPartUnit.ColorOpt == EColorOptType.IndexChanged)
			{
				cG_SetAvatar_Ask.AvatarPartUnit = new WELTATROAvatarPartUnit
				{
					AvatarId = vPartUnit.AvatarId,
					PartId = vPartUnit.PartId,
					SelectIndex = vPartUnit.SelectIndex
				};
			}
			cG_SetAvatar_Ask.FittingType = dataById.Type;
			cG_SetAvatar_Ask.FittingId = dataById.Id;
			NetworkSystem.Instance.SendMessage(cG_SetAvatar_Ask);
		}
	}

	/// <summary>
	/// Starts the bar animation from the displayed level; with no row for that level, nothing
	/// animates.
	/// </summary>
	private void OnLevelUp(bool isDecompose)
	{
		m_LevelUpdata = DataInstance<Tab_PlayerSkinLevelUp>.Instance.GetDataById(m_OldLevel);
		if (m_LevelUpdata != null)
		{
			m_IsShowExpEffect = true;
			m_AddExpSpeed = m_LevelUpdata.Exp * 2;
		}
	}

	/// <summary>
	/// Refreshes whichever panel the manager's view mode says is open.
	/// </summary>
	private void UpdateFittingView()
	{
		if (Singleton<FittingManager>.Instance.CurrentFittingViewStatus == EFittingViewStatus.Dye)
		{
			m_FittingDyeLogic.Init(Singleton<FittingManager>.Instance.CurrentDyeType, CurrentFittingNode);
		}
		else if (Singleton<FittingManager>.Instance.CurrentFittingViewStatus == EFittingViewStatus.Fitting)
		{
			InitRightPage();
		}
	}

	/// <summary>
	/// Marks only the node with nFittingId as equipped within that category and clears the rest;
	/// the list is not resorted and the grid is not redrawn here.
	/// </summary>
	private void UpdateFittingNode(int nFittingType, int nFittingId)
	{
		EFittingType key = (EFittingType)nFittingType;
		if (!m_FittingData.ContainsKey(key))
		{
			return;
		}
		List<FittingNode> list = m_FittingData[key];
		if (list == null || list.Count <= 0)
		{
			return;
		}
		for (int i = 0; i < list.Count; i++)
		{
			FittingNode fittingNode = list[i];
			if (fittingNode != null)
			{
				fittingNode.IsEquip = false;
				if (fittingNode.Id == nFittingId)
				{
					fittingNode.IsEquip = true;
				}
			}
		}
	}

	/// <summary>
	/// Replaces the unlocked node with a fresh one from FittingTool, resorts the category, rebuilds
	/// the grid and updates the tab red points. bUnLockUpdate lets the rebuilt grid reselect the
	/// same entry, which ChangeItemSelect would otherwise report as unchanged.
	/// </summary>
	private void FittingUnLock(int nId)
	{
		bUnLockUpdate = true;
		Tab_FittingBase dataById = DataInstance<Tab_FittingBase>.Instance.GetDataById(nId);
		if (dataById != null)
		{
			EFittingType key = (EFittingType)dataById.Type;
			if (m_FittingData.ContainsKey(key))
			{
				List<FittingNode> list = m_FittingData[key];
				if (list != null && list.Count > 0)
				{
					for (int i = 0; i < list.Count; i++)
					{
						if (list[i].Id == nId)
						{
							list.RemoveAt(i);
							FittingNode item = FittingTool.CreateFittingNode(nId);
							list.Add(item);
							break;
						}
					}
				}
				list.Sort((FittingNode x, FittingNode y) => FittingSortComparer(x, y));
			}
		}
		InitRightPage();
		UpdateLeftTypeRedPoint();
	}

	/// <summary>
	/// Switching category dismounts the preview and clears the manager's effect flag. When the
	/// category has nodes it also stops the switch effect, sets the category on the manager and
	/// rebuilds the grid in Fitting mode.
	/// </summary>
	private void OnLeftTypeBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		NewFittingTypeItem component = ComponentFactory.Inst.GetComponent<NewFittingTypeItem>(go);
		if (component == null)
		{
			return;
		}
		m_SelectTabType = component.GetType();
		Singleton<FittingManager>.Instance.bChangeEffect = false;
		OnUnRideMountBtnClick();
		UpdateLeftTypeSelect();
		if (m_FittingData.ContainsKey((EFittingType)m_SelectTabType))
		{
			ResetChangeEffect();
			Singleton<FittingManager>.Instance.CurrentFittingType = (EFittingType)m_SelectTabType;
			SetFittingViewStatus(EFittingViewStatus.Fitting);
		}
		if (bChangeCamera)
		{
			Singleton<FittingManager>.Instance.SetFittingCamera(-1f, false, -0.6f);
		}
		bChangeCamera = true;
	}

	/// <summary>
	/// A repeat click on the current entry is ignored unless an unlock is pending. Otherwise every
	/// grid item updates its highlight, the selected one fills the detail panels, and the manager
	/// records the try id and reloads the preview model.
	/// </summary>
	private void OnFittingUnitClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		NewFittingRightItem component = ComponentFactory.Inst.GetComponent<NewFittingRightItem>(go);
		if (component == null)
		{
			return;
		}
		if (ChangeItemSelect(component.FittingNode.Id))
		{
			if (!bUnLockUpdate)
			{
				return;
			}
			bUnLockUpdate = false;
		}
		m_SelectUnit = component;
		for (int i = 0; i < m_RightPageGrid.transform.childCount; i++)
		{
			Transform transform = m_RightPageGrid.transform.GetChild(i);
			if (transform == null)
			{
				continue;
			}
			NewFittingRightItem component2 = ComponentFactory.Inst.GetComponent<NewFittingRightItem>(transform.gameObject);
			if (component2 != null)
			{
				bool bSelect = component2.Id == component.FittingNode.Id;
				SetItemSelect(component2, component.FittingNode, bSelect);
			}
		}
		Singleton<FittingManager>.Instance.SetTryId(Singleton<FittingManager>.Instance.CurrentFittingType, component.FittingNode.Id);
		Singleton<FittingManager>.Instance.ReloadFittingModel(Singleton<FittingManager>.Instance.CurrentFittingType, component.FittingNode.Id, false);
	}

	/// <summary>
	/// Leaving dye mode restores the fitting buttons for the entry's obtained state, then switches
	/// to Fitting, which rebuilds the grid.
	/// </summary>
	private void OnRerurnBtnClick()
	{
		m_BtnDye.gameObject.SetActive(true);
		m_BtnSaveColor.gameObject.SetActive(false);
		m_ReturnFitBtn.gameObject.SetActive(false);
		if (m_FittingNode != null && m_FittingBase != null)
		{
			if (!m_FittingNode.UnGet)
			{
				m_BtnSave.gameObject.SetActive(true);
				m_BtnPath.gameObject.SetActive(false);
				m_LabelUnLock.gameObject.SetActive(false);
			}
			else
			{
				m_BtnSave.gameObject.SetActive(false);
				if (m_FittingBase.Unlock == 4)
				{
					m_BtnPath.gameObject.SetActive(true);
					m_LabelUnLock.gameObject.SetActive(false);
				}
				else
				{
					m_BtnPath.gameObject.SetActive(false);
					m_LabelUnLock.gameObject.SetActive(true);
				}
			}
		}
		OnChangeToFittingClick();
	}

	/// <summary>
	/// Nothing is sent without a change or for an entry not yet obtained. Cloth, weapon and hair in
	/// dye mode go through the color checks; a mount first dismounts a flying player when it is not
	/// a flying mount; every other case sends a plain wear request.
	/// </summary>
	private void OnSaveClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		if (!Singleton<FittingManager>.Instance.HasChanged(m_FittingDyeLogic.AvatarPart))
		{
			MessageTipManager.ShowTips(8812);
			return;
		}
		FittingNode currentFittingNode = CurrentFittingNode;
		Tab_FittingBase dataById = DataInstance<Tab_FittingBase>.Instance.GetDataById(currentFittingNode.Id);
		if (dataById == null)
		{
			return;
		}
		if (currentFittingNode.UnGet)
		{
			MessageTipManager.ShowTips(8809, dataById.Name);
			return;
		}
		switch ((EFittingType)dataById.Type)
		{
		case EFittingType.Cloth:
		case EFittingType.Weapon:
		case EFittingType.Hair:
			if (Singleton<FittingManager>.Instance.CurrentFittingViewStatus == EFittingViewStatus.Dye)
			{
				AvatarPartUnit avatarPart = m_FittingDyeLogic.AvatarPart;
				if (avatarPart == null)
				{
					break;
				}
				if (!FittingTool.CheckColorUnLocked(avatarPart.ColorId) && avatarPart.ColorOpt == EColorOptType.ColorChanged)
				{
					Tab_PlayerSkinPart dataById2 = DataInstance<Tab_PlayerSkinPart>.Instance.GetDataById(avatarPart.PartId);
					if (dataById2 != null)
					{
						MessageTipManager.ShowTips(8808, dataById2.Name);
					}
				}
				else if (!m_FittingDyeLogic.IsDyeItemEnough())
				{
					ShowNeedItemTip(m_FittingDyeLogic.m_nCostItemId);
				}
				else if (avatarPart.ColorOpt == EColorOptType.ColorChanged)
				{
					// A color already present in the part's list is saved as an index change to
					// that slot instead of using up a new one.
					for (int i = 0; i < avatarPart.ColorList.Count; i++)
					{
						if (avatarPart.ColorList[i].Color == avatarPart.Color)
						{
							avatarPart.SelectIndex = i;
							avatarPart.ColorOpt = EColorOptType.IndexChanged;
							SendDyeMsg(avatarPart, avatarPart.SelectIndex);
							return;
						}
					}
					// -1 means no free slot, so the save tip is shown instead of sending.
					int emptyColorIndex = avatarPart.GetEmptyColorIndex();
					if (emptyColorIndex == -1)
					{
						ShowColorIndexTip();
					}
					else
					{
						SendDyeMsg(avatarPart, emptyColorIndex);
					}
				}
				else
				{
					SendDyeMsg(avatarPart, avatarPart.SelectIndex);
				}
			}
			else
			{
				SendFittingMsg();
			}
			break;
		case EFittingType.Mount:
		{
			Tab_PetMount dataById3 = DataInstance<Tab_PetMount>.Instance.GetDataById(currentFittingNode.Id);
			if (dataById3 != null && vMainPlayer != null && vMainPlayer.IsFlying && !dataById3.FlyMount)
			{
				vMainPlayer.UnMount();
			}
			SendFittingMountMsg(Singleton<FittingManager>.Instance.TryMountModelId);
			break;
		}
		default:
			SendFittingMsg();
			break;
		}
	}

	/// <summary>
	/// Entering dye mode shows the save-color button only for obtained entries.
	/// </summary>
	private void OnDyeClick()
	{
		m_BtnDye.gameObject.SetActive(false);
		m_BtnSave.gameObject.SetActive(false);
		m_ReturnFitBtn.gameObject.SetActive(true);
		if (m_FittingNode != null && m_FittingBase != null)
		{
			if (!m_FittingNode.UnGet)
			{
				m_BtnSaveColor.gameObject.SetActive(true);
				m_BtnPath.gameObject.SetActive(false);
				m_LabelUnLock.gameObject.SetActive(false);
			}
			else
			{
				m_BtnSaveColor.gameObject.SetActive(false);
				if (m_FittingBase.Unlock == 4)
				{
					m_BtnPath.gameObject.SetActive(true);
					m_LabelUnLock.gameObject.SetActive(false);
				}
				else
				{
					m_BtnPath.gameObject.SetActive(false);
					m_LabelUnLock.gameObject.SetActive(true);
				}
			}
		}
		OnChangeToDyeClick();
	}

	/// <summary>
	/// Runs the same color checks as the dye branch of OnSaveClick, without the obtained or type
	/// checks.
	/// </summary>
	private void OnSaveColorClick()
	{
		GameManager.Instance.SoundManager.PlaySoundEffect(22021);
		if (!Singleton<FittingManager>.Instance.HasChanged(m_FittingDyeLogic.AvatarPart))
		{
			MessageTipManager.ShowTips(8812);
			return;
		}
		AvatarPartUnit avatarPart = m_FittingDyeLogic.AvatarPart;
		if (avatarPart == null)
		{
			return;
		}
		if (!FittingTool.CheckColorUnLocked(avatarPart.ColorId) && avatarPart.ColorOpt == EColorOptType.ColorChanged)
		{
			Tab_PlayerSkinPart dataById = DataInstance<Tab_PlayerSkinPart>.Instance.GetDataById(avatarPart.PartId);
			if (dataById != null)
			{
				MessageTipManager.ShowTips(8808, dataById.Name);
			}
		}
		else if (!m_FittingDyeLogic.IsDyeItemEnough())
		{
			ShowNeedItemTip(m_FittingDyeLogic.m_nCostItemId);
		}
		else if (avatarPart.ColorOpt == EColorOptType.ColorChanged)
		{
			for (int i = 0; i < avatarPart.ColorList.Count; i++)
			{
				if (avatarPart.ColorList[i].Color == avatarPart.Color)
				{
					avatarPart.SelectIndex = i;
					avatarPart.ColorOpt = EColorOptType.IndexChanged;
					SendDyeMsg(avatarPart, avatarPart.SelectIndex);
					return;
				}
			}
			int emptyColorIndex = avatarPart.GetEmptyColorIndex();
			if (emptyColorIndex == -1)
			{
				ShowColorIndexTip();
			}
			else
			{
				SendDyeMsg(avatarPart, emptyColorIndex);
			}
		}
		else
		{
			SendDyeMsg(avatarPart, avatarPart.SelectIndex);
		}
	}

	private void OnGetPathClick()
	{
		if (m_FittingBase != null)
		{
			ShopHelper.OpenShopBuyItemById(m_FittingBase.ItemID);
		}
	}

	private void OnArrowBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		m_RightPanelTween.delay = 0f;
		PlayRightPanelTween();
	}

	private void OpenFittingLevelUpTip()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		UIManager.ShowUI(866);
	}

	private void OnChangeToFittingClick()
	{
		Singleton<FittingManager>.Instance.CurrentFittingViewStatus = EFittingViewStatus.Fitting;
		SetFittingViewStatus(EFittingViewStatus.Fitting);
	}

	private void OnChangeToDyeClick()
	{
		Singleton<FittingManager>.Instance.CurrentFittingViewStatus = EFittingViewStatus.Dye;
		SetFittingViewStatus(EFittingViewStatus.Dye);
	}

	/// <summary>
	/// When the preview rides a mount, reloads the mount slot with -1 and moves the camera.
	/// </summary>
	public void OnUnRideMountBtnClick()
	{
		if (Singleton<FittingManager>.Instance.Fakeobj != null && Singleton<FittingManager>.Instance.Fakeobj.IsOnMount())
		{
			Singleton<FittingManager>.Instance.ReloadFittingModel(EFittingType.Mount, -1, false);
			Singleton<FittingManager>.Instance.SetFittingCamera(3f, false, -0.6f);
		}
	}

	/// <summary>
	/// Locked entries (opAttrLevel 0 or less) send the unlock request for their type; unlocked ones
	/// send a level-up request only when the bag holds the cost from this player's column.
	/// </summary>
	private void OnLevelUpBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		if (m_FittingBase == null)
		{
			return;
		}
		if (m_FittingNode == null)
		{
			return;
		}
		int opAttrLevel = 0;
		int opAttrSmallLevel = 0;
		int avatarStarLevelId = AvatarData.GetAvatarStarLevelId(m_FittingNode.Id, m_FittingBase.Type, out opAttrSmallLevel, out opAttrLevel);
		if (opAttrLevel <= 0)
		{
			if (m_FittingBase.Type == 2)
			{
				SendMsgUnLockWing();
			}
			else if (m_FittingBase.Type == 3)
			{
				SendMsgUnlockPetMount();
			}
			else
			{
				SendMsgUnlockAvatar();
			}
		}
		else
		{
			Tab_FittingLevelUp dataById = DataInstance<Tab_FittingLevelUp>.Instance.GetDataById(avatarStarLevelId);
			if (dataById != null && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.UpdateItemList[m_curFakeObjIndex]) >= dataById.UpdateItemNumList[m_curFakeObjIndex])
			{
				CG_FittingLevelUp_Ask cG_FittingLevelUp_Ask = new CG_FittingLevelUp_Ask();
				cG_FittingLevelUp_Ask.AvatarId = m_FittingBase.Id;
				cG_FittingLevelUp_Ask.FittingType = m_FittingBase.Type;
				NetworkSystem.Instance.SendMessage(cG_FittingLevelUp_Ask);
			}
		}
	}

	private void OnCloseBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
		Singleton<FittingManager>.Instance.InitParams(true);
		Singleton<FittingManager>.Instance.HideFittingUI();
		Singleton<FittingManager>.Instance.CloseFittingCamera();
	}

	private void OnInit()
	{
	}

	/// <summary>
	/// Same as SetFittingViewStatus, except it waits one frame after swapping panels before filling
	/// them.
	/// </summary>
	private IEnumerator SetFittingViewStatusEx(EFittingViewStatus eFittingViewStatus)
	{
		Singleton<FittingManager>.Instance.CurrentFittingViewStatus = eFittingViewStatus;
		EFittingViewStatus eFittingViewStatus2 = eFittingViewStatus;
		switch (eFittingViewStatus2)
		{
		case EFittingViewStatus.Fitting:
			m_RightFitPanel.SetActive(true);
			m_FittingDyeLogic.gameObject.SetActive(false);
			yield return 0;
			InitRightPage();
			break;
		case EFittingViewStatus.Dye:
			if (CurrentFittingNode != null)
			{
				m_RightFitPanel.SetActive(false);
				m_FittingDyeLogic.gameObject.SetActive(true);
				yield return 0;
				m_FittingDyeLogic.Init(Singleton<FittingManager>.Instance.CurrentDyeType, CurrentFittingNode);
			}
			break;
		}
	}
}
