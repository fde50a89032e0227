/*
 * Drives a mission shortcut panel: a pooled, sorted list of mission rows in a scrolling table, a
 * section progress bar with fly, full and grow-up effects, and the inherit, ZhanJia and change-job
 * entry buttons. Events registered in OnEnable feed the refresh methods. Mission list rebuilds are
 * debounced by UpdateMissionList and run from Update through GetMissionUnitSortList,
 * InitMissionItems and each row's InitShortCutItem; WaitReposition then asks Update to re-lay the
 * table. Progress changes travel from FlySectionEffect through a tweened effect to FlyEffectOver,
 * which sets the target that UpdateSectionSliderBar steps toward each frame. SetAttributes must
 * run first, since every other method reads the references it binds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garrevex;
using UnityEngine;

public class MissionShortCut : ComponentBase
{
	public GameObject missionItem;
	public GameObject missionItemContainer;
	public Transform missionItemContainerTr;
	public UISlider m_sectionProcSlider;
	public UISprite m_sectionIconSprite;
	public UILabel m_sectionNameLabel;
	public UILabel m_orderNameLabel;
	private GameObject itemRoot01;
	public GameObject m_prfbBlueFlyEffect;
	public GameObject m_prfbFullEffect;
	public GameObject m_prfbGrowUpEffect;
	public GameObject m_flyEffectPoint;
	public GameObject m_fullEffectPoint;
	public Transform m_fullEffectPointTr;
	public GameObject m_growUpEffectPoint;
	public UIScrollView m_ScrollView;
	public GameObject m_MissionHelpItemObj;
	public UIPanel m_HelpPanel;
	public UILabel m_rewardTipsLabel;
	public UILabel m_percentLabel;
	public GameObject m_SectionArrow;
	/// <summary>
	/// A counter rather than a flag. WaitReposition sets it to 1, and Update repositions the table
	/// and then decrements it, so several requests in one frame still cause a single reposition.
	/// </summary>
	public int m_bNeedReposition;
	/// <summary>
	/// The player's section progress, cached in Awake. Every section query, and the reward branch
	/// in UpdateSectionProc, reads it.
	/// </summary>
	private MissionSectionData m_missionSectionData;
	/// <summary>
	/// True only while an arrived fly effect's target is being animated. UpdateSectionProc clears
	/// it, so a leftover step animation cannot overwrite a fresh absolute value.
	/// </summary>
	private bool m_bIsNeedUpdateSectionProc;
	/// <summary>
	/// The percent the slider steps toward. While it is 0, UpdateSectionSliderBar does nothing.
	/// </summary>
	private int m_nTargetPercent;
	/// <summary>
	/// The row last applied by SetCurrentSection. InitSectionRewardInfo reads its Icon right after
	/// that call.
	/// </summary>
	private Tab_MissionSectionReward m_missionSectionReward;
	/// <summary>
	/// Tween effects still in flight. FlySectionEffect and FlyEffectOver append to and remove from
	/// this list and m_targetPercentList at the same index, so entry i here belongs to target i
	/// there.
	/// </summary>
	private List<GameObject> m_flyEffectList;
	/// <summary>
	/// Effects that have reached m_flyTargetPos. DelayToClear destroys them 0.8 s after they
	/// arrive.
	/// </summary>
	private List<GameObject> m_delayToDeleteEffectList;
	/// <summary>
	/// Queued target percents, one per effect in m_flyEffectList.
	/// </summary>
	private List<int> m_targetPercentList;
	/// <summary>
	/// The tween destination for fly effects, set to zero in Awake. An effect counts as arrived
	/// when its squared distance from this point is below 0.01.
	/// </summary>
	private Vector3 m_flyTargetPos;
	/// <summary>
	/// The row whose mission has MissionType 0, found in ExeUpdateMissionList; if several rows
	/// match, the last one wins. StartFlyEffect offsets the fly start point by its position.
	/// </summary>
	private MissionShortCutItem m_mainMissionItem;
	/// <summary>
	/// Whether the full effect is meant to be shown. ControlEffect2 combines it with its argument.
	/// </summary>
	private bool m_bIsShowFullEffect;
	public MissionHelpItem m_MissionHelpItem;
	private List<MissionUnit> m_MissionList = new List<MissionUnit>();
	private GameObject m_SectionRoot;
	private GameObject m_InheritRoot;
	private UISprite m_InheritSprite;
	private UILabel m_InheritChapter;
	private UILabel m_InheritDes;
	private GameObject m_InheritLockDes;
	private GameObject m_InheritEffect;
	private GameObject m_InheritQiPao;
	private GameObject m_InheritRedPoint;
	private GameObject m_ZhanJiaRoot;
	private GameObject m_ZhanJiaLock;
	private GameObject m_ZhanJiaOpen;
	private GameObject m_ZhanJiaEffect;
	private GameObject m_ZhanJiaQiPao;
	private GameObject m_ZhanJiaRedPoint;
	private GameObject m_NewChangeJobObj;
	private UILabel m_NewChangeJobTitle;
	private UILabel m_NewChangeJobDes;
	private UILabel m_NewChangeJobOldName;
	private UILabel m_NewChangeJobNewName;
	private GameObject m_NewChangeJobEffect;
	private GameObject m_NewChangeJobArrow;
	/// <summary>
	/// The percent currently displayed. InitSectionRewardInfo overwrites the starting 5 with the
	/// real value, and the step animation moves on from there.
	/// </summary>
	private int m_nCurrPercent = 5;
	/// <summary>
	/// The step added per frame by UpdateSectionSliderBar. FlyEffectOver recomputes it and never
	/// lets it drop below 1.
	/// </summary>
	private int m_nDetaPercent = 1;
	/// <summary>
	/// Time.time of the last full run of UpdateInspectorMissionParam. Calls within 1 second of it
	/// return early.
	/// </summary>
	private float LastExeUpdateInspectorMissionParamtTime;
	/// <summary>
	/// The fraction of the remaining distance used as the step. From 20 to 80 the step is (int)(60
	/// * 0.1) = 6 percent per frame.
	/// </summary>
	private float EXP_UPDATE_PERCENT = 0.1f;
	/// <summary>
	/// Passed to each row's SetHighLight. This class only sets keys that already exist to false, in
	/// ClickHLMission.
	/// </summary>
	private Dictionary<int, bool> m_HighLightClickCache = new Dictionary<int, bool>();
	public bool bVisiable = true;
	/// <summary>
	/// Tab_TheInherit rows grouped by InheritId in table order, filled once by InitInheritData in
	/// Awake.
	/// </summary>
	private Dictionary<int, List<Tab_TheInherit>> theData = new Dictionary<int, List<Tab_TheInherit>>();
	/// <summary>
	/// Set when AddFullEffect shows the section arrow. RemoveFullEffect clears it and schedules a
	/// mission list refresh.
	/// </summary>
	private bool FinishSection = false;
	/// <summary>
	/// Latched when a click starts the inherit movie. Further clicks are ignored until
	/// ResetTheInheritBtn clears it, unless InheritData.MovStatu is above 0.
	/// </summary>
	private bool bClickTheInheritBtn;
	/// <summary>
	/// True when InitNewChangeJobMsg found a pending strengthen entry. ChangeJobOnClick then opens
	/// tab 1 instead of tab 0.
	/// </summary>
	private bool isShowMsg;
	/// <summary>
	/// Kept between calls of InitNewChangeJobMsg. It is written only when a final-phase type-1
	/// achievement row is found; otherwise the previous value is used.
	/// </summary>
	private bool canPromote;
	/// <summary>
	/// The table holding the rows. Update calls Reposition on it while m_bNeedReposition is above
	/// 0.
	/// </summary>
	private UITable missionItemContainerGrid;
	/// <summary>
	/// The deadline for the debounced list rebuild; -1 means no rebuild is pending.
	/// </summary>
	private float m_fTimeCheck = -1f;
	/// <summary>
	/// The debounce delay, in seconds, that UpdateMissionList adds to the current time.
	/// </summary>
	private float m_fTimeCheckGap = 0.5f;
	private Dictionary<int, MissionUnit> tmpDict = new Dictionary<int, MissionUnit>();
	/// <summary>
	/// A reused buffer returned by GetMissionUnitSortList. m_MissionList refers to this same list,
	/// so the next build clears what m_MissionList holds.
	/// </summary>
	private List<MissionUnit> list = new List<MissionUnit>(10);
	/// <summary>
	/// Cached row components. Entry i belongs to child i of the container, and the length follows
	/// the count passed to InitMissionItems.
	/// </summary>
	private List<MissionShortCutItem> missionShortLst = new List<MissionShortCutItem>();
	public override void Awake()
	{
		// Binds every serialized reference from the attribute list; all the following steps read
		// fields set here.
		SetAttributes();
		m_missionSectionData = GameManager.gameManager.PlayerDataPool.MissionSectionData;
		m_flyEffectList = new List<GameObject>();
		m_delayToDeleteEffectList = new List<GameObject>();
		m_targetPercentList = new List<int>();
		m_flyTargetPos = Vector3.zero;
		// Delegate.Combine appends OnDragStart to any handlers already set, while onStoppedMoving
		// is replaced outright.
		m_ScrollView.onDragStarted = (UIScrollView.OnDragNotification)Delegate.Combine(m_ScrollView.onDragStarted, new UIScrollView.OnDragNotification(OnDragStart));
		m_ScrollView.onStoppedMoving = OnMoveEnd;
		// Instantiates the grow-up effect child once and then hides its point, so
		// SetSectionPercent later only has to toggle the point.
		AddGrowUpEffect();
		m_growUpEffectPoint.SetActive(false);
		// The grouping must exist before OnEnable, because UpdateInheritInfo indexes theData.
		InitInheritData();
		// Registers the events and runs the first refreshes directly. The mission list refresh
		// only sets a deadline, so the rows are filled in a later Update.
		OnEnable();
		CreateUpdateTimer(UpdateTimerType.FRAME);
		// Pre-creates 20 rows, matching the 20-entry limit applied in GetMissionUnitSortList.
		InitMissionItems(20);
	}

	/// <summary>
	/// Maps the attribute list by fixed index, 0 to 33 in this order. Reordering the prefab's list
	/// binds the wrong objects.
	/// </summary>
	private void SetAttributes()
	{
		AttributeList attrList = GetAttrList();
		missionItem = attrList.m_lstGameObj[0];
		missionItemContainer = attrList.m_lstGameObj[1];
		missionItemContainerTr = missionItemContainer.transform;
		m_sectionProcSlider = attrList.m_lstGameObj[2].GetComponent<UISlider>();
		m_sectionIconSprite = attrList.m_lstGameObj[3].GetComponent<UISprite>();
		m_sectionNameLabel = attrList.m_lstGameObj[4].GetComponent<UILabel>();
		m_orderNameLabel = attrList.m_lstGameObj[5].GetComponent<UILabel>();
		m_prfbBlueFlyEffect = attrList.m_lstGameObj[6];
		m_prfbFullEffect = attrList.m_lstGameObj[7];
		m_prfbGrowUpEffect = attrList.m_lstGameObj[8];
		m_flyEffectPoint = attrList.m_lstGameObj[9];
		m_fullEffectPoint = attrList.m_lstGameObj[10];
		m_fullEffectPointTr = m_fullEffectPoint.transform;
		m_growUpEffectPoint = attrList.m_lstGameObj[11];
		m_ScrollView = attrList.m_lstGameObj[12].GetComponent<UIScrollView>();
		m_MissionHelpItemObj = attrList.m_lstGameObj[13];
		m_HelpPanel = attrList.m_lstGameObj[14].GetComponent<UIPanel>();
		m_rewardTipsLabel = attrList.m_lstGameObj[15].GetComponent<UILabel>();
		m_percentLabel = attrList.m_lstGameObj[16].GetComponent<UILabel>();
		m_SectionArrow = attrList.m_lstGameObj[17];
		// Created once. It is the pool root passed, together with the container, to
		// NGUITools.GetChild and HideChildren in InitMissionItems.
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(gameObject);
		}
		m_MissionHelpItem = CheckAndAddComp<MissionHelpItem>(m_MissionHelpItemObj);
		m_SectionRoot = attrList.m_lstGameObj[18];
		// Button callbacks are added, not replaced, so running SetAttributes twice would register
		// each click handler twice.
		m_SectionRoot.GetComponent<UIButton>().onClick.Add(new EventDelegate(SectionProcBtnOnClick));
		m_InheritRoot = attrList.m_lstGameObj[19];
		m_InheritRoot.GetComponent<UIButton>().onClick.Add(new EventDelegate(TheInheritBtnOnClick));
		m_InheritSprite = attrList.m_lstGameObj[20].GetComponent<UISprite>();
		m_InheritChapter = attrList.m_lstGameObj[21].GetComponent<UILabel>();
		m_InheritDes = attrList.m_lstGameObj[22].GetComponent<UILabel>();
		m_InheritEffect = attrList.m_lstGameObj[23];
		m_InheritLockDes = attrList.m_lstGameObj[24];
		m_InheritQiPao = attrList.m_lstGameObj[25];
		m_ZhanJiaRoot = attrList.m_lstGameObj[26];
		m_ZhanJiaRoot.GetComponent<UIButton>().onClick.Add(new EventDelegate(TheZhanJiaBtnOnClick));
		m_ZhanJiaLock = attrList.m_lstGameObj[27];
		m_ZhanJiaOpen = attrList.m_lstGameObj[28];
		m_ZhanJiaEffect = attrList.m_lstGameObj[29];
		m_ZhanJiaQiPao = attrList.m_lstGameObj[30];
		m_ZhanJiaRedPoint = attrList.m_lstGameObj[31];
		m_InheritRedPoint = attrList.m_lstGameObj[32];
		m_NewChangeJobObj = attrList.m_lstGameObj[33];
		m_NewChangeJobObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(ChangeJobOnClick));
		// Labels found by name under the change-job object may be null if the child is missing,
		// but Effect and Arrow are dereferenced directly and must exist.
		m_NewChangeJobTitle = m_NewChangeJobObj.transform.Find("CurrentName")?.GetComponent<UILabel>();
		m_NewChangeJobDes = m_NewChangeJobObj.transform.Find("RewardTipsLabel")?.GetComponent<UILabel>();
		m_NewChangeJobEffect = m_NewChangeJobObj.transform.Find("Effect").gameObject;
		m_NewChangeJobOldName = m_NewChangeJobObj.transform.Find("OldName")?.GetComponent<UILabel>();
		m_NewChangeJobNewName = m_NewChangeJobObj.transform.Find("NewName")?.GetComponent<UILabel>();
		m_NewChangeJobArrow = m_NewChangeJobObj.transform.Find("Arrow").gameObject;
		// The help item starts hidden; in this class only OnMoveEnd shows it again.
		m_MissionHelpItem.Hide();
		missionItemContainerGrid = missionItemContainer.GetComponent<UITable>();
	}

	public override void OnEnable()
	{
		// Every registration here has a matching UnRegisterEvent in OnDisable with the same type
		// argument. A new event must be added to both lists.
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMissionShortcut, UpdateMissionList);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateMissionParam, UpdateInspectorMissionParam);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMissionSectionReward, UpdateSectionProc);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_FlySectionProcEffect, FlySectionEffect);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SetCurrentSection, SetCurrentSection);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowSectionRewardEffect, ShowSectionEffect);
		// The int overload of UpdateInheritInfo adapts this typed event to the parameterless
		// refresh.
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdatePanelByAchievementReward, UpdateInheritInfo);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateInheritEnterState, UpdateInheritInfo);
		CEventManager.Instance.RegisterEvent<Tab_FunctionBase>(EEventType.Event_OpenFuncInit, UpdateInheritQiPao);
		CEventManager.Instance.RegisterEvent(EEventType.Event_InheritBtnOnClick, TheInheritBtnOnClick);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ResetInheritBtn, ResetTheInheritBtn);
		CEventManager.Instance.RegisterEvent(EEventType.Event_CheckZhanJiaMainIconRedPoint, CheckZhanJiaRedPoint);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateChangeJob, UpdateChangeJobMsg);
		CEventManager.Instance.RegisterEvent(EEventType.Event_NewChangeJobUpdateState, InitNewChangeJobMsg);
		// Deferred: this only sets the rebuild deadline. Section progress and inherit info update
		// immediately, and UpdateInheritInfo also refreshes the change-job widget.
		UpdateMissionList();
		UpdateSectionProc();
		UpdateInheritInfo();
	}

	/// <summary>
	/// Looks up the section row and shows its name, order and reward tip. An unknown id leaves
	/// every label and m_missionSectionReward unchanged.
	/// </summary>
	private void SetCurrentSection(int nSectionId)
	{
		Tab_MissionSectionReward vSectionReward = DataInstance<Tab_MissionSectionReward>.Instance.GetDataById(nSectionId);
		if (vSectionReward == null)
		{
			return;
		}
		m_missionSectionReward = vSectionReward;
		m_sectionNameLabel.text = m_missionSectionReward.Name;
		m_orderNameLabel.text = m_missionSectionReward.SectionOrder;
		// A tip of "-1" means no tip, so the label is hidden. The activeSelf checks avoid
		// redundant SetActive calls.
		if (m_missionSectionReward.RewardTips != "-1")
		{
			if (!m_rewardTipsLabel.gameObject.activeSelf)
			{
				m_rewardTipsLabel.gameObject.SetActive(value: true);
			}
			m_rewardTipsLabel.text = m_missionSectionReward.RewardTips;
		}
		else if (m_rewardTipsLabel.gameObject.activeSelf)
		{
			m_rewardTipsLabel.gameObject.SetActive(value: false);
		}
	}

	public override void OnDisable()
	{
		// Effects are torn down before the handlers are unregistered. DestroyFlyEffect starts
		// DelayToClear on StartCoroutineManager, so the cleanup still runs while this object is
		// inactive.
		RemoveFullEffect();
		RemoveGrowUpEffect();
		DestroyFlyEffect();
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMissionShortcut, UpdateMissionList);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateMissionParam, UpdateInspectorMissionParam);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMissionSectionReward, UpdateSectionProc);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_FlySectionProcEffect, FlySectionEffect);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SetCurrentSection, SetCurrentSection);
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowSectionRewardEffect, ShowSectionEffect);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdatePanelByAchievementReward, UpdateInheritInfo);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateInheritEnterState, UpdateInheritInfo);
		CEventManager.Instance.UnRegisterEvent<Tab_FunctionBase>(EEventType.Event_OpenFuncInit, UpdateInheritQiPao);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_InheritBtnOnClick, TheInheritBtnOnClick);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ResetInheritBtn, ResetTheInheritBtn);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckZhanJiaMainIconRedPoint, CheckZhanJiaRedPoint);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateChangeJob, UpdateChangeJobMsg);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_NewChangeJobUpdateState, InitNewChangeJobMsg);
	}

	public override void OnDestroy()
	{
		// Repeats the teardown so the handlers are released even when the object is destroyed.
		OnDisable();
	}

	/// <summary>
	/// Shows or hides the full effect instance created by AddFullEffect. Showing rebuilds the
	/// progress display from the data; hiding discards pending fly effects and their queued
	/// targets.
	/// </summary>
	private void ShowSectionEffect(bool bShow)
	{
		if (m_fullEffectPointTr.childCount > 0)
		{
			m_fullEffectPointTr.GetChild(0).gameObject.SetActive(bShow);
		}
		if (bShow)
		{
			UpdateSectionProc();
		}
		else
		{
			DestroyFlyEffect();
		}
	}

	/// <summary>
	/// Debounces list rebuilds: each call pushes the deadline to now plus 0.5 s. Events at 1.0 s
	/// and 1.3 s therefore produce one rebuild, in the first Update after 1.8 s.
	/// </summary>
	private void UpdateMissionList()
	{
		m_fTimeCheck = Time.time + m_fTimeCheckGap;
	}

	private void ExeUpdateMissionList()
	{
		// Builds the sorted list, then sizes the row pool to it before the rows are initialised by
		// index.
		m_MissionList = GetMissionUnitSortList();
		InitMissionItems(m_MissionList.Count);
		int nHighLightId = -1;
		m_mainMissionItem = null;
		m_missionSectionData.IsCanGetSectionReward();
		for (int i = 0; i < m_MissionList.Count; i++)
		{
			MissionUnit missionUnit = m_MissionList[i];
			MissionShortCutItem missionShortCutItem = missionShortLst[i];
			// Row i shows unit i, so once the table repositions, the on-screen order follows
			// MissionItemCompare.
			missionShortCutItem.InitShortCutItem(this, missionUnit, i);
			Tab_MissionBase vMissionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(missionUnit.MissionId);
			if (vMissionBase != null && vMissionBase.MissionType == 0)
			{
				m_mainMissionItem = missionShortCutItem;
			}
			// Only the first row that reports a highlight id other than -1 keeps it. Later rows
			// are not asked, so at most one row per rebuild takes the highlight.
			if (nHighLightId == -1)
			{
				nHighLightId = missionShortCutItem.SetHighLight(m_HighLightClickCache);
			}
		}
		// With no highlighted row, the help item is hidden.
		if (nHighLightId == -1 && m_MissionHelpItem != null && m_MissionHelpItem.gameObject != null && m_MissionHelpItem.gameObject.activeInHierarchy)
		{
			m_MissionHelpItem.Hide();
		}
		// A reposition is requested only for a non-empty list on an active object.
		if (m_MissionList.Count > 0 && gameObject.activeSelf)
		{
			StartCoroutineManager.inst.StartCoroutine(WaitReposition());
		}
	}

	/// <summary>
	/// Refreshes the progress text of the row showing nMissionId without rebuilding the list. It is
	/// throttled to one run per second, and the timestamp is stored only after a full run, so early
	/// returns do not restart the window.
	/// </summary>
	private void UpdateInspectorMissionParam(int nMissionId)
	{
		if (Time.time - LastExeUpdateInspectorMissionParamtTime < 1f)
		{
			return;
		}
		if (m_missionSectionData == null || null == missionItemContainerTr)
		{
			Debug.LogError($"### UpdateInspectorMissionParam {m_missionSectionData == null}  {null == missionItemContainerTr}");
			return;
		}
		int nHighLightId = -1;
		m_missionSectionData.IsCanGetSectionReward();
		// Stops at the first row showing the mission; only that row is refreshed and asked for a
		// highlight.
		for (int i = 0; i < missionItemContainerTr.childCount; i++)
		{
			GameObject vItemGo = missionItemContainerTr.GetChild(i).gameObject;
			MissionShortCutItem vCutItem = ComponentFactory.Inst.GetComponent<MissionShortCutItem>(vItemGo);
			if (vCutItem != null && vCutItem.MissionUnit.MissionId == nMissionId)
			{
				vCutItem.RefreshMissionParam();
				if (nHighLightId != -1)
				{
					break;
				}
				nHighLightId = vCutItem.SetHighLight(m_HighLightClickCache);
				break;
			}
		}
		// For the four listed mission ids, the help item is left as it is even when nothing is
		// highlighted.
		if (nHighLightId == -1 && nMissionId != 1332 && nMissionId != 1333 && nMissionId != 1334 && nMissionId != 1335 && m_MissionHelpItem != null)
		{
			m_MissionHelpItem.Hide();
		}
		if (missionItemContainerTr.childCount > 0 && gameObject.activeSelf)
		{
			StartCoroutineManager.inst.StartCoroutine(WaitReposition());
		}
		LastExeUpdateInspectorMissionParamtTime = Time.time;
	}

	/// <summary>
	/// Works like UpdateInspectorMissionParam, but rebuilds the matching row from the
	/// MissionManager's current unit, keeps the row's index, and has no throttle.
	/// </summary>
	private void UpdateInspectorMissionState(int nMissionId)
	{
		int nHighLightId = -1;
		m_missionSectionData.IsCanGetSectionReward();
		MissionUnit missionUnit = GameManager.gameManager.MissionManager.GetMissionUnit(nMissionId);
		for (int i = 0; i < missionItemContainerTr.childCount; i++)
		{
			GameObject vItemGo = missionItemContainerTr.GetChild(i).gameObject;
			MissionShortCutItem vCutItem = ComponentFactory.Inst.GetComponent<MissionShortCutItem>(vItemGo);
			if (vCutItem != null && vCutItem.MissionUnit.MissionId == nMissionId)
			{
				vCutItem.InitShortCutItem(this, missionUnit, i);
				if (nHighLightId != -1)
				{
					break;
				}
				nHighLightId = vCutItem.SetHighLight(m_HighLightClickCache);
				break;
			}
		}
		if (nHighLightId == -1)
		{
			m_MissionHelpItem.Hide();
		}
		if (missionItemContainerTr.childCount > 0 && gameObject.activeSelf)
		{
			StartCoroutineManager.inst.StartCoroutine(WaitReposition());
		}
	}

	/// <summary>
	/// Waits for the end of the current frame, then sets the counter so the next Update repositions
	/// the table once. It runs on StartCoroutineManager, not on this component.
	/// </summary>
	private IEnumerator WaitReposition()
	{
		yield return new WaitForEndOfFrame();
		m_bNeedReposition = 1;
	}

	/// <summary>
	/// Sets the progress bar from the data in one of three states, first discarding any running
	/// step animation and fly effects.
	/// </summary>
	private void UpdateSectionProc()
	{
		m_bIsNeedUpdateSectionProc = false;
		DestroyFlyEffect();
		Tab_MissionSectionReward vMissionSectionReward = null;
		int nPercent;
		// Claimable reward: shows the section whose reward has not been taken yet, at 100 percent
		// with the full effect.
		if (m_missionSectionData.IsCanGetSectionReward())
		{
			vMissionSectionReward = DataInstance<Tab_MissionSectionReward>.Instance.GetDataById(m_missionSectionData.MissionSectionIdOfUnGetReward);
			nPercent = 100;
			AddFullEffect();
			InitSectionRewardInfo(vMissionSectionReward, nPercent);
		}
		else if (m_missionSectionData.IsAllSectionComplete)
		{
			// All sections complete: fixed text, 100 percent and a full slider, with the last
			// table row supplying the icon and order text. Both effects are removed.
			List<Tab_MissionSectionReward> listData = DataInstance<Tab_MissionSectionReward>.Instance.ListData;
			m_sectionNameLabel.text = StrDictionary.GetClientDictionaryString(11421);
			m_percentLabel.text = "100%";
			m_rewardTipsLabel.gameObject.SetActive(value: false);
			m_sectionProcSlider.value = 1f;
			if (listData.Count > 0)
			{
				Tab_MissionSectionReward tab_MissionSectionReward = listData[listData.Count - 1];
				m_sectionIconSprite.spriteName = tab_MissionSectionReward.Icon;
				m_orderNameLabel.text = StrDictionary.GetClientDictionaryString(2000020, tab_MissionSectionReward.ID);
			}
			RemoveFullEffect();
			RemoveGrowUpEffect();
		}
		else
		{
			// Otherwise the current section and its percent come straight from the data.
			vMissionSectionReward = DataInstance<Tab_MissionSectionReward>.Instance.GetDataById(m_missionSectionData.MissionSectionId);
			nPercent = m_missionSectionData.MissionSectionPercent;
			RemoveFullEffect();
			InitSectionRewardInfo(vMissionSectionReward, nPercent);
		}
	}

	/// <summary>
	/// Marks the full effect as shown. When the section arrow is not yet visible, it reveals the
	/// arrow, hides the help item and sets FinishSection. The full effect prefab is instantiated
	/// only if the point has no child yet.
	/// </summary>
	private void AddFullEffect()
	{
		m_bIsShowFullEffect = true;
		if ((bool)m_SectionArrow && !m_SectionArrow.activeInHierarchy)
		{
			FinishSection = true;
			m_SectionArrow.SetActive(value: true);
			m_MissionHelpItem.Hide();
		}
		if (!m_fullEffectPoint.activeSelf)
		{
			m_fullEffectPoint.SetActive(value: true);
		}
		if (m_fullEffectPointTr.childCount <= 0)
		{
			NGUITools.AddChild(m_fullEffectPoint, m_prfbFullEffect, false);
		}
	}

	/// <summary>
	/// Hides the full effect point but keeps its child instance for reuse. If AddFullEffect had
	/// shown the arrow, FinishSection triggers a deferred mission list rebuild.
	/// </summary>
	private void RemoveFullEffect()
	{
		m_bIsShowFullEffect = false;
		m_fullEffectPoint.SetActive(value: false);
		if ((bool)m_SectionArrow && m_SectionArrow.activeInHierarchy)
		{
			m_SectionArrow.SetActive(value: false);
		}
		if (FinishSection)
		{
			FinishSection = false;
			UpdateMissionList();
		}
	}

	/// <summary>
	/// Makes sure the grow-up point is active and holds one instance of the prefab; the instance is
	/// created only when the point is empty.
	/// </summary>
	private void AddGrowUpEffect()
	{
		if (!m_growUpEffectPoint.activeSelf)
		{
			m_growUpEffectPoint.SetActive(value: true);
		}
		if (m_growUpEffectPoint.transform.childCount <= 0)
		{
			NGUITools.AddChild(m_growUpEffectPoint, m_prfbGrowUpEffect, false);
			if (!m_growUpEffectPoint.activeSelf)
			{
				m_growUpEffectPoint.SetActive(value: true);
			}
		}
	}

	/// <summary>
	/// Hides the point only; the instance stays, ready for SetSectionPercent to reveal it again.
	/// </summary>
	private void RemoveGrowUpEffect()
	{
		m_growUpEffectPoint.SetActive(value: false);
	}

	/// <summary>
	/// Applies an absolute percent and section; a null row leaves the display untouched. For 40,
	/// the slider gets 0.4 and the label "40%".
	/// </summary>
	private void InitSectionRewardInfo(Tab_MissionSectionReward vMissionSectionReward, int nPercent)
	{
		if (vMissionSectionReward != null)
		{
			// Resetting m_nCurrPercent here makes later step animations start from the shown
			// value.
			m_nCurrPercent = nPercent;
			m_sectionProcSlider.value = (float)nPercent / 100f;
			// Must come before the icon line, because SetCurrentSection assigns
			// m_missionSectionReward, which the next line reads.
			SetCurrentSection(vMissionSectionReward.ID);
			m_sectionIconSprite.spriteName = m_missionSectionReward.Icon;
			SetSectionPercent(nPercent);
		}
	}

	private void SetSectionPercent(int nPercent)
	{
		// A pooled builder. It is returned with Recycle only after ToString has copied the text.
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append(nPercent).Append("%");
		m_percentLabel.text = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		// The grow-up effect is visible for any percent other than 0.
		switch (nPercent)
		{
		case 0:
			if (m_growUpEffectPoint.activeSelf)
			{
				m_growUpEffectPoint.SetActive(value: false);
			}
			break;
		default:
			if (!m_growUpEffectPoint.activeSelf)
			{
				m_growUpEffectPoint.SetActive(value: true);
			}
			break;
		}
	}

	public override void Update()
	{
		// At most one reposition happens per frame. The help item is repositioned too while it is
		// visible.
		if (m_bNeedReposition > 0 && (bool)missionItemContainerGrid)
		{
			missionItemContainerGrid.Reposition();
			if (m_MissionHelpItem != null && m_MissionHelpItem.gameObject.activeInHierarchy)
			{
				m_MissionHelpItem.Reposition();
			}
			m_bNeedReposition--;
		}
		// Steps the progress animation every frame.
		UpdateSectionSliderBar();
		// Runs the debounced rebuild once the deadline set by UpdateMissionList has passed,
		// clearing the deadline first.
		if (m_fTimeCheck > 0f && m_fTimeCheck < Time.time)
		{
			m_fTimeCheck = -1f;
			ExeUpdateMissionList();
		}
	}

	/// <summary>
	/// Moves the displayed percent toward m_nTargetPercent by m_nDetaPercent per frame, clamping at
	/// the target and ending the animation there. From 20 to 80 with a step of 6 it shows 26, 32
	/// and so on, reaching 80 on the tenth frame. A target below the current value is reached in a
	/// single frame, because the step is positive and the first addition already passes the clamp
	/// test.
	/// </summary>
	private void UpdateSectionSliderBar()
	{
		if (m_bIsNeedUpdateSectionProc && m_nTargetPercent != 0 && m_nCurrPercent != m_nTargetPercent)
		{
			m_nCurrPercent += m_nDetaPercent;
			if (m_nCurrPercent >= m_nTargetPercent)
			{
				m_nCurrPercent = m_nTargetPercent;
				m_bIsNeedUpdateSectionProc = false;
			}
			// Reaching exactly 100 shows the full effect; any other value removes an existing one.
			if (m_nCurrPercent == 100)
			{
				AddFullEffect();
			}
			else if (m_fullEffectPointTr.childCount > 0)
			{
				RemoveFullEffect();
			}
			SetSectionPercent(m_nCurrPercent);
			m_sectionProcSlider.value = (float)m_nCurrPercent / 100f;
		}
	}

	private void ResetScrollView()
	{
		if ((bool)m_ScrollView)
		{
			m_ScrollView.ResetPosition();
		}
	}

	/// <summary>
	/// Fills the shared buffer in priority order before sorting: accepted missions (up to 20), then
	/// one bundled unit of acceptable branch missions, then single acceptable missions, then one
	/// RiChang mission. Each later stage runs only while fewer than 20 entries exist, and asks only
	/// for the remaining slots.
	/// </summary>
	private List<MissionUnit> GetMissionUnitSortList()
	{
		list.Clear();
		List<int> missionKeyLst = GameManager.gameManager.MissionManager.Missions.MissionKeyLst;
		Dictionary<int, MissionUnit> missionDict = GameManager.gameManager.MissionManager.Missions.MissionDict;
		int nMissionCount = 0;
		for (int i = 0; i < missionKeyLst.Count; i++)
		{
			int key = missionKeyLst[i];
			// Every key in MissionKeyLst must exist in MissionDict; otherwise the indexer throws.
			MissionUnit missionUnit = missionDict[key];
			// Filtered missions are skipped before the cap check, so they do not use up any of the
			// 20 slots.
			if (MissionManager.IsMissionNeedFilter(missionUnit.MissionId))
			{
				continue;
			}
			if (nMissionCount >= 20)
			{
				break;
			}
			list.Add(missionUnit);
			nMissionCount++;
		}
		if (GameManager.gameManager.MissionManager.MissionCache != null)
		{
			if (list.Count < 20)
			{
				// Acceptable missions of kind 1 are sorted and packed into a single MissionUnit,
				// which takes one row however many ids it holds.
				List<int> missionCanAccept = GameManager.gameManager.MissionManager.MissionCache.GetMissionCanAccept(1, 20 - list.Count);
				if (missionCanAccept.Count > 0)
				{
					missionCanAccept.Sort(MissionManager.GetMissionBranchSort);
					MissionUnit vBranchListUnit = new MissionUnit(missionCanAccept);
					list.Add(vBranchListUnit);
				}
			}
			if (list.Count < 20)
			{
				List<int> missionCanAccept2 = GameManager.gameManager.MissionManager.MissionCache.GetMissionCanAccept(0, 20 - list.Count);
				for (int j = 0; j < missionCanAccept2.Count; j++)
				{
					int nCanAcceptId = missionCanAccept2[j];
					MissionUnit vCanAcceptUnit = null;
					if (!tmpDict.ContainsKey(nCanAcceptId))
					{
						vCanAcceptUnit = new MissionUnit(nCanAcceptId);
					}
					list.Add(vCanAcceptUnit);
				}
			}
			if (list.Count < 20)
			{
				int nRiChangId = GameManager.gameManager.MissionManager.MissionCache.GetRiChangCanAccept();
				if (nRiChangId != -1)
				{
					MissionUnit vRiChangUnit = null;
					if (!tmpDict.ContainsKey(nRiChangId))
					{
						vRiChangUnit = new MissionUnit(nRiChangId);
					}
					list.Add(vRiChangUnit);
				}
			}
		}
		// The final order comes from MissionItemCompare. The returned list is the reused buffer,
		// not a copy.
		list.Sort(MissionItemCompare);
		return list;
	}

	/// <summary>
	/// Clears the selection mark on every row child, adding the row component where it is missing.
	/// </summary>
	public void UpdateMissionSelect()
	{
		if ((bool)missionItemContainer)
		{
			for (int i = 0; i < missionItemContainerTr.childCount; i++)
			{
				GameObject gameObject = missionItemContainerTr.GetChild(i).gameObject;
				if ((bool)gameObject)
				{
					CheckAndAddComp<MissionShortCutItem>(gameObject).SetSelect(bSelect: false);
				}
			}
		}
	}

	/// <summary>
	/// Hides the help item while the list is dragged; OnMoveEnd shows it again once scrolling
	/// stops.
	/// </summary>
	private void OnDragStart()
	{
		if (m_MissionHelpItem.gameObject.activeInHierarchy)
		{
			m_MissionHelpItem.Hide();
		}
	}

	private void OnMoveEnd()
	{
		if (!m_MissionHelpItem.gameObject.activeInHierarchy)
		{
			m_MissionHelpItem.Show();
		}
	}

	/// <summary>
	/// Tests whether a row lies fully inside the scroll panel, working in the scroll view's local
	/// space. NGUI orders worldCorners bottom-left, top-left, top-right, bottom-right, so corner 1
	/// gives the top edge and corner 0 the bottom edge. The row's position is taken as its top, and
	/// its bottom is that y minus the widget height. With edges at -200 and 200, a row at y 50 with
	/// height 300 ends at -250 and is reported hidden.
	/// </summary>
	public bool IsVisible(MissionShortCutItem vCutItem)
	{
		bool result = false;
		// When bVisiable is false, every row reports hidden.
		if (!bVisiable)
		{
			return false;
		}
		if (vCutItem != null && (bool)m_ScrollView && (bool)m_ScrollView.panel)
		{
			Vector3[] worldCorners = m_ScrollView.panel.worldCorners;
			for (int i = 0; i < 4; i++)
			{
				worldCorners[i] = m_ScrollView.transform.InverseTransformPoint(worldCorners[i]);
			}
			Vector3 vItemPos = m_ScrollView.transform.InverseTransformPoint(vCutItem.transform.position);
			if (!(vItemPos.y > worldCorners[1].y))
			{
				UIWidget vWidget = vCutItem.gameObject.GetComponent<UIWidget>();
				// Without a UIWidget, only the top edge is checked.
				if (vWidget != null)
				{
					int height = vWidget.height;
					if (vItemPos.y - height < worldCorners[0].y)
					{
						return false;
					}
				}
				result = true;
			}
		}
		return result;
	}

	/// <summary>
	/// Marks a mission's highlight as clicked. Ids not already in the cache are ignored.
	/// </summary>
	public void ClickHLMission(int nMissionId)
	{
		if (m_HighLightClickCache.ContainsKey(nMissionId))
		{
			m_HighLightClickCache[nMissionId] = false;
		}
	}

	/// <summary>
	/// Grows the pool of row objects to at least count and hides the children beyond count. Row
	/// objects are never destroyed. The cached component list is extended when rows were created
	/// or it is shorter than count, and trimmed otherwise.
	/// </summary>
	private void InitMissionItems(int count)
	{
		bool bCreated = false;
		while (missionItemContainerTr.childCount < count)
		{
			GameObject child = NGUITools.GetChild(missionItemContainer, itemRoot01, missionItem);
			child.transform.localPosition = new Vector3(0f, child.transform.localPosition.y, child.transform.localPosition.z);
			child.SetActive(value: true);
			StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append("MissionItem_");
			stringBuilder.Append(missionItemContainerTr.childCount - 1);
			string itemName = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			child.gameObject.name = itemName;
			bCreated = true;
		}
		if (bCreated || missionShortLst.Count < count)
		{
			for (int i = missionShortLst.Count; i < count; i++)
			{
				missionShortLst.Add(CheckAndAddComp<MissionShortCutItem>(missionItemContainerTr.GetChild(i).gameObject));
			}
		}
		else
		{
			while (missionShortLst.Count > count)
			{
				missionShortLst.RemoveAt(missionShortLst.Count - 1);
			}
		}
		NGUITools.HideChildren(missionItemContainer, itemRoot01, count);
	}

	/// <summary>
	/// Queues a new progress target and launches its effect. A target equal to the shown percent,
	/// or equal to the last queued target, is dropped: with [60] queued, another 60 is ignored,
	/// while 70 is appended with a new effect.
	/// </summary>
	private void FlySectionEffect(int nTargetPercent)
	{
		int count = m_targetPercentList.Count;
		if (m_nCurrPercent != nTargetPercent)
		{
			if (count <= 0 || m_targetPercentList[count - 1] != nTargetPercent)
			{
				// The target is appended before StartFlyEffect appends the effect, which keeps
				// both lists at the same index.
				m_targetPercentList.Add(nTargetPercent);
				StartFlyEffect();
			}
		}
	}

	private void StartFlyEffect()
	{
		Vector3 a = Vector3.zero;
		GameObject gameObject = NGUITools.AddChild(m_flyEffectPoint.gameObject, m_prfbBlueFlyEffect, false);
		// Parked far to the left until the tween's first update moves it to its start point.
		gameObject.transform.localPosition = new Vector3(-10000f, 0f, 0f);
		gameObject.SetActive(value: true);
		if (m_mainMissionItem != null)
		{
			// The start point is the section root's position taken relative to the scroll view
			// and, when present, the main mission row, minus a fixed offset. In both branches x is
			// then forced to -100.
			a = m_SectionRoot.transform.localPosition - m_ScrollView.transform.localPosition - m_mainMissionItem.transform.localPosition - new Vector3(-130f, 232f, 0f);
			a.x = -100f;
		}
		else
		{
			a = m_SectionRoot.transform.localPosition - m_ScrollView.transform.localPosition - new Vector3(-130f, 232f, 0f);
			a.x = -100f;
		}
		// A 0.5 s tween to m_flyTargetPos; FlyEffectOver runs when it finishes.
		TweenPosition tweenPosition = gameObject.AddComponent<TweenPosition>();
		tweenPosition.from = a;
		tweenPosition.to = m_flyTargetPos;
		tweenPosition.duration = 0.5f;
		tweenPosition.PlayForward();
		tweenPosition.SetOnFinished(FlyEffectOver);
		m_flyEffectList.Add(gameObject);
	}

	/// <summary>
	/// The finish callback does not say which effect ended, so every entry is checked. Destroyed
	/// effects are dropped together with their target. An effect within 0.1 units of m_flyTargetPos
	/// (squared distance below 0.01) moves to the delete list, and its target starts the step
	/// animation.
	/// </summary>
	private void FlyEffectOver()
	{
		for (int i = 0; i < m_flyEffectList.Count; i++)
		{
			GameObject gameObject = m_flyEffectList[i];
			if (gameObject == null)
			{
				m_flyEffectList.RemoveAt(i);
				m_targetPercentList.RemoveAt(i);
				i--;
				continue;
			}
			Vector3 localPosition = gameObject.transform.localPosition;
			if ((m_flyTargetPos - localPosition).sqrMagnitude < 0.01f)
			{
				if (!m_delayToDeleteEffectList.Contains(gameObject))
				{
					m_delayToDeleteEffectList.Add(gameObject);
				}
				m_flyEffectList.RemoveAt(i);
				m_bIsNeedUpdateSectionProc = true;
				// The target is read before its entry is removed. If several effects arrive
				// together, the last one's target wins.
				m_nTargetPercent = m_targetPercentList[i];
				// The step is a tenth of the remaining distance, at least 1. From 5 to 60 it is
				// (int)(55 * 0.1) = 5; from 58 to 60 it is 0 and becomes 1.
				m_nDetaPercent = (int)((float)(m_nTargetPercent - m_nCurrPercent) * EXP_UPDATE_PERCENT);
				if (m_nDetaPercent < 1)
				{
					m_nDetaPercent = 1;
				}
				m_targetPercentList.RemoveAt(i);
				StartCoroutineManager.inst.StartCoroutine(DelayToClear());
				// Steps back after removing, so the next entry, which has shifted into slot i, is
				// not skipped.
				i--;
			}
		}
	}

	/// <summary>
	/// After 0.8 s, destroys arrived effects still sitting at the target and drops destroyed
	/// entries from the fly list. It then destroys every child of the fly point that is not in that
	/// list, which removes effects whose lists DestroyFlyEffect had already cleared.
	/// </summary>
	private IEnumerator DelayToClear()
	{
		yield return new WaitForSeconds(0.8f);
		for (int num = 0; num < m_delayToDeleteEffectList.Count; num++)
		{
			if ((m_flyTargetPos - m_delayToDeleteEffectList[num].transform.localPosition).sqrMagnitude < 0.01f)
			{
				UnityEngine.Object.Destroy(m_delayToDeleteEffectList[num]);
				m_delayToDeleteEffectList.RemoveAt(num);
				num--;
			}
		}
		for (int i = 0; i < m_flyEffectList.Count; i++)
		{
			if (m_flyEffectList[i] == null)
			{
				m_flyEffectList.RemoveAt(i);
			}
		}
		if (m_flyEffectPoint != null && m_flyEffectPoint.transform.childCount > 0)
		{
			for (int j = m_flyEffectPoint.transform.childCount - 1; j >= 0; j--)
			{
				GameObject child = m_flyEffectPoint.transform.GetChild(j).gameObject;
				if (!m_flyEffectList.Contains(child))
				{
					UnityEngine.Object.Destroy(child);
				}
			}
		}
	}

	/// <summary>
	/// Clears the bookkeeping lists immediately. The effect objects themselves are removed by
	/// DelayToClear after 0.8 s, which also destroys every child of the fly point that is not
	/// still flying.
	/// </summary>
	private void DestroyFlyEffect()
	{
		// Does nothing once the full effect point is gone.
		if (!(m_fullEffectPoint == null))
		{
			m_flyEffectList.Clear();
			m_targetPercentList.Clear();
			m_delayToDeleteEffectList.Clear();
			// The cleanup is scheduled only while GameManager exists.
			if (GameManager.gameManager != null)
			{
				StartCoroutineManager.inst.StartCoroutine(DelayToClear());
			}
		}
	}

	/// <summary>
	/// Opens UI 254 with a sound when a section reward can be claimed, otherwise UI 82.
	/// </summary>
	public void SectionProcBtnOnClick()
	{
		if (m_missionSectionData.IsCanGetSectionReward())
		{
			UIManager.ShowUI(254, null);
			GameManager.gameManager.SoundManager.PlaySoundEffect(22006, 1f);
		}
		else
		{
			UIManager.ShowUI(82, null);
		}
	}

	/// <summary>
	/// Shows the full effect point only when bFlag is true and the full effect is meant to be
	/// shown.
	/// </summary>
	private void ControlEffect2(bool bFlag)
	{
		m_fullEffectPoint.SetActive(bFlag && m_bIsShowFullEffect);
	}

	/// <summary>
	/// Sort rule; the first difference wins. MissionType 0 first, then type 2 with SubId 19, then
	/// type 2 with SubId 11, then units with more BranchList entries. Type-1 level-limit branch
	/// missions go after others. Among level-limit missions, the newer GetTime goes first when the
	/// times differ by over 500, and a lone level-limit mission goes after the other. Then
	/// GetMissionTypeSort ascending, higher State first, ids 1600 to 1649 first, and finally
	/// ascending MissionId.
	/// </summary>
	private int MissionItemCompare(MissionUnit vUnitX, MissionUnit vUnitY)
	{
		Tab_MissionBase vMissionX = DataInstance<Tab_MissionBase>.Instance.GetDataById(vUnitX.MissionId);
		Tab_MissionBase vMissionY = DataInstance<Tab_MissionBase>.Instance.GetDataById(vUnitY.MissionId);
		// Units with no table row compare equal, so their position is left to the sort.
		if (vMissionX == null || vMissionY == null)
		{
			return 0;
		}
		if (vMissionX.Id == vMissionY.Id)
		{
			return 0;
		}
		if (vMissionX.MissionType == 0 && vMissionY.MissionType != 0)
		{
			return -1;
		}
		if (vMissionY.MissionType == 0 && vMissionX.MissionType != 0)
		{
			return 1;
		}
		if (vMissionX.MissionType == 2 && vMissionX.SubId == 19 && !(vMissionY.MissionType == 2 && vMissionY.SubId == 19))
		{
			return -1;
		}
		if (vMissionY.MissionType == 2 && vMissionY.SubId == 19 && !(vMissionX.MissionType == 2 && vMissionX.SubId == 19))
		{
			return 1;
		}
		if (vMissionX.MissionType == 2 && vMissionX.SubId == 11 && !(vMissionY.MissionType == 2 && vMissionY.SubId == 11))
		{
			return -1;
		}
		if (vMissionY.MissionType == 2 && vMissionY.SubId == 11 && !(vMissionX.MissionType == 2 && vMissionX.SubId == 11))
		{
			return 1;
		}
		if (vUnitX.BranchList.Count != vUnitY.BranchList.Count)
		{
			// More branches sort first: a bundle of 3 against a single unit gives 0 - 3 = -3.
			return vUnitY.BranchList.Count - vUnitX.BranchList.Count;
		}
		if (vMissionX.MissionType == 1 && GameManager.gameManager.MissionManager.IsLevelLimitBranchMission(vUnitX) && !(vMissionY.MissionType == 1 && GameManager.gameManager.MissionManager.IsLevelLimitBranchMission(vUnitY)))
		{
			return 1;
		}
		if (vMissionY.MissionType == 1 && GameManager.gameManager.MissionManager.IsLevelLimitBranchMission(vUnitY) && !(vMissionX.MissionType == 1 && GameManager.gameManager.MissionManager.IsLevelLimitBranchMission(vUnitX)))
		{
			return -1;
		}
		if (GameManager.gameManager.MissionManager.IsLevelLimitMission(vUnitX) && GameManager.gameManager.MissionManager.IsLevelLimitMission(vUnitY))
		{
			// Level-limit missions whose times are within 500 of each other fall through to the
			// type, state and id tests.
			if (Mathf.Abs(vUnitX.GetTime() - vUnitY.GetTime()) > 500)
			{
				if (vUnitX.GetTime() > vUnitY.GetTime())
				{
					return -1;
				}
				return 1;
			}
		}
		else
		{
			if (GameManager.gameManager.MissionManager.IsLevelLimitMission(vUnitX))
			{
				return 1;
			}
			if (GameManager.gameManager.MissionManager.IsLevelLimitMission(vUnitY))
			{
				return -1;
			}
		}
		int missionTypeSort = MissionManager.GetMissionTypeSort(vMissionX.MissionType);
		int missionTypeSort2 = MissionManager.GetMissionTypeSort(vMissionY.MissionType);
		if (missionTypeSort == missionTypeSort2)
		{
			if (vUnitX.State == vUnitY.State)
			{
				if (vUnitX.MissionId >= 1600 && vUnitX.MissionId < 1650 && !(vUnitY.MissionId >= 1600 && vUnitY.MissionId < 1650))
				{
					return -1;
				}
				if (vUnitY.MissionId >= 1600 && vUnitY.MissionId < 1650 && !(vUnitX.MissionId >= 1600 && vUnitX.MissionId < 1650))
				{
					return 1;
				}
				// With the same type rank and state, 1620 goes before 1500 because of its range,
				// while 1500 goes before 1510 by plain id order.
				return vUnitX.MissionId - vUnitY.MissionId;
			}
			return (int)(vUnitY.State - vUnitX.State);
		}
		return missionTypeSort - missionTypeSort2;
	}

	/// <summary>
	/// Function bit 552 gates the ZhanJia UI; without it, a tip is shown instead.
	/// </summary>
	private void TheZhanJiaBtnOnClick()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 552))
		{
			MessageTipManager.ShowTips(14552);
		}
		else
		{
			UIManager.ShowUI(586, null);
		}
	}

	/// <summary>
	/// Shows the red point if any of the four ZhanJia checks is true. When function bit 552 is
	/// unset, the red point is left as it was.
	/// </summary>
	private void CheckZhanJiaRedPoint()
	{
		ZhanJiaData zhanJiaData = GameManager.gameManager.PlayerDataPool.ZhanJiaData;
		if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 552))
		{
			bool bDecomposeRed = zhanJiaData.IsShowDecomposeRedPoint();
			bool bBagRed = zhanJiaData.IsShowBagRedPoint();
			bool bTrainRed = zhanJiaData.IsShowTrainRedPoint();
			bool bHistoryRed = zhanJiaData.IsShowAllHistoryTabRedPoint();
			if (bDecomposeRed || bBagRed || bTrainRed || bHistoryRed)
			{
				m_ZhanJiaRedPoint.SetActive(value: true);
			}
			else
			{
				m_ZhanJiaRedPoint.SetActive(value: false);
			}
		}
	}

	/// <summary>
	/// Groups the inherit table by InheritId in table order. It appends to existing lists, so a
	/// second call would duplicate every row.
	/// </summary>
	private void InitInheritData()
	{
		List<Tab_TheInherit> listData = DataInstance<Tab_TheInherit>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			int inheritId = listData[i].InheritId;
			if (theData.ContainsKey(inheritId))
			{
				theData[inheritId].Add(listData[i]);
				continue;
			}
			List<Tab_TheInherit> value = new List<Tab_TheInherit>
			{
				listData[i]
			};
			theData.Add(inheritId, value);
		}
	}

	/// <summary>
	/// True only when inherit data exists and function bit 503 is set. It is handed to
	/// TheInheritEvent as its GetMovState callback.
	/// </summary>
	private bool GetFunctionOpenState()
	{
		if (GameManager.gameManager.PlayerDataPool.InheritData == null)
		{
			return false;
		}
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 503))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Also runs for Event_InheritBtnOnClick. When CheckPlayMov reports a movie, the latch is set
	/// and UI 492 opens after 1 s instead of at once. The bubble is hidden whenever function bit
	/// 503 is open.
	/// </summary>
	private void TheInheritBtnOnClick()
	{
		if (GameManager.gameManager.PlayerDataPool.InheritData.MovStatu > 0 || !bClickTheInheritBtn)
		{
			TheInheritEvent.GetMovState = GetFunctionOpenState;
			bool bPlayMov = TheInheritUI.CheckPlayMov();
			if (bPlayMov)
			{
				bClickTheInheritBtn = true;
			}
			if (GameManager.gameManager.PlayerDataPool.InheritData != null && BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 503))
			{
				float second = (bPlayMov ? 1 : 0);
				AddAndProcessCoroutine(OpenTheInheritUIDelay(second));
				m_InheritQiPao.SetActive(value: false);
			}
		}
	}

	/// <summary>
	/// Releases the latch so the next click is handled again.
	/// </summary>
	private void ResetTheInheritBtn()
	{
		bClickTheInheritBtn = false;
	}

	private IEnumerator OpenTheInheritUIDelay(float second)
	{
		yield return new WaitForSeconds(second);
		UIManager.ShowUI(492, null);
	}

	private void UpdateInheritInfo(int a)
	{
		UpdateInheritInfo();
	}

	/// <summary>
	/// Chooses which entry the panel shows. After all inherit sections, with the passive skill
	/// matching the MenPai, it shows either a finished inherit entry or the ZhanJia and change-job
	/// entries. Otherwise it shows the inherit entry with progress for the current chapter group.
	/// The code treats section ids as table positions 0 to Count - 1.
	/// </summary>
	private void UpdateInheritInfo()
	{
		UpdateChangeJobMsg();
		bool bAllAchieved = true;
		List<Tab_TheInherit> listData = DataInstance<Tab_TheInherit>.Instance.ListData;
		int nSectionId = GameManager.gameManager.PlayerDataPool.InheritData.SectionId;
		bool bAllSectionsDone = false;
		// Sections count as done once SectionId reaches the table's row count.
		bAllSectionsDone = nSectionId >= listData.Count;
		// Reset on every call; only the path below, where sections are done but the skill is
		// missing, turns it on.
		m_InheritRedPoint.SetActive(value: false);
		if (bAllSectionsDone && GameManager.gameManager.PlayerDataPool.PassiveSkillList.Contains(409000 + GameManager.gameManager.PlayerDataPool.AttrData.MenPai))
		{
			Tab_FunctionBase vFunctionBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(69);
			if (vFunctionBase == null)
			{
				LogModule.ErrorLog("Can Not Get FunctionBase Table id: " + 552);
				return;
			}
			// UnlockType 4 on function row 69 shows the finished inherit entry and hides the other
			// two.
			if (vFunctionBase.UnlockType == 4)
			{
				m_NewChangeJobObj.SetActive(value: false);
				m_ZhanJiaRoot.SetActive(value: false);
				m_InheritRoot.SetActive(value: true);
				m_InheritChapter.gameObject.SetActive(value: true);
				m_InheritDes.gameObject.SetActive(value: true);
				m_InheritLockDes.SetActive(value: false);
				m_InheritChapter.text = StrDictionary.GetClientDictionaryString(350021);
				m_InheritDes.text = StrDictionary.GetClientDictionaryString(350024);
				m_InheritEffect.SetActive(value: false);
				m_InheritSprite.spriteName = "theInherit0";
			}
			else
			{
				m_InheritRoot.SetActive(value: false);
				// Below level 500 the ZhanJia entry shows its lock; otherwise it is open and its
				// red point is rechecked.
				if (GameManager.Instance.PlayerDataPool.AttrData.Level < 500)
				{
					m_ZhanJiaLock.SetActive(value: true);
					m_ZhanJiaOpen.SetActive(value: false);
				}
				else
				{
					m_ZhanJiaLock.SetActive(value: false);
					m_ZhanJiaOpen.SetActive(value: true);
					CheckZhanJiaRedPoint();
				}
				m_NewChangeJobObj.SetActive(CanShowNewChangeObj());
			}
			return;
		}
		if (bAllSectionsDone)
		{
			m_InheritRedPoint.SetActive(value: true);
		}
		m_ZhanJiaRoot.SetActive(value: false);
		m_InheritRoot.SetActive(value: true);
		Tab_TheInherit vCurInherit = DataInstance<Tab_TheInherit>.Instance.GetDataById(nSectionId);
		if (vCurInherit == null)
		{
			return;
		}
		for (int i = 0; i < vCurInherit.AchievementIDList.Count; i++)
		{
			int aId = vCurInherit.AchievementIDList[i];
			WELTATROAchievementUnitData achvWELTATRODataById = GameManager.gameManager.PlayerDataPool.HonorData.GetAchvWELTATRODataById(aId);
			if (achvWELTATRODataById == null || achvWELTATRODataById.Status != 2)
			{
				bAllAchieved = false;
				break;
			}
		}
		// When every achievement of the section is done and the rewards claimed match, the next
		// section is shown. At section 5 with 2 rewards, (5 + 1) / 3 = 2, so section 6 is
		// displayed.
		if (bAllAchieved)
		{
			int nNeedRewardCount = (nSectionId + 1) / 3;
			if (GameManager.gameManager.PlayerDataPool.InheritData.RewList.Count == nNeedRewardCount)
			{
				nSectionId++;
			}
		}
		// Clamped so the displayed section never passes the last row.
		nSectionId = ((nSectionId >= listData.Count) ? (listData.Count - 1) : nSectionId);
		Tab_TheInherit vShowInherit = DataInstance<Tab_TheInherit>.Instance.GetDataById(nSectionId);
		m_InheritSprite.spriteName = "theInherit" + vShowInherit.InheritId;
		if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 503))
		{
			m_InheritChapter.gameObject.SetActive(value: true);
			m_InheritDes.gameObject.SetActive(value: true);
			m_InheritLockDes.SetActive(value: false);
			// Sections are grouped in threes by InheritId, so nSectionId/3 selects the chapter group. For
			// example, nSectionId 7 selects group 2.
			List<Tab_TheInherit> vGroupList = theData[nSectionId / 3];
			int nStartedCount = 0;
			int nTotalCount = 0;
			int nFinishedCount = 0;
			int nNextAchvId = 0;
			for (int j = 0; j < vGroupList.Count; j++)
			{
				List<int> achievementIDList = vGroupList[j].AchievementIDList;
				nTotalCount += achievementIDList.Count;
				// Every row of the group adds to the total, but only rows up to the displayed
				// section count toward started, finished and the next achievement.
				if (vGroupList[j].Id > nSectionId)
				{
					continue;
				}
				for (int k = 0; k < achievementIDList.Count; k++)
				{
					WELTATROAchievementUnitData theInheritAchievement = TheInheritUI.GetTheInheritAchievement(achievementIDList[k]);
					if (theInheritAchievement != null && theInheritAchievement.Status >= 1)
					{
						nStartedCount++;
					}
					if (theInheritAchievement != null && theInheritAchievement.Status > 1)
					{
						nFinishedCount++;
					}
					// The first achievement not yet past status 1 becomes the one described next.
					if (nNextAchvId == 0 && (theInheritAchievement == null || theInheritAchievement.Status <= 1))
					{
						nNextAchvId = achievementIDList[k];
					}
				}
			}
			// Finished only when the stored section is the last row and every achievement of its
			// group is done; the completion texts then replace the progress.
			if (GameManager.gameManager.PlayerDataPool.InheritData.SectionId == listData[listData.Count - 1].Id && nFinishedCount >= nTotalCount)
			{
				m_InheritChapter.text = StrDictionary.GetClientDictionaryString(350021);
				m_InheritDes.text = StrDictionary.GetClientDictionaryString(350024);
				m_InheritEffect.SetActive(value: false);
				return;
			}
			// The description format is chosen by MenPai; MenPai 30 picks index 2. The text gets
			// the started count as {0} and the total as {1}.
			int index = GameManager.gameManager.PlayerDataPool.m_AttrData.m_MenPai / 10 - 1;
			m_InheritChapter.text = string.Format(arg1: nTotalCount, format: vGroupList[0].InheritDesList[index], arg0: nStartedCount);
			// With nothing left, the last achievement of the group's third row is used, so each
			// group needs at least three rows.
			if (nNextAchvId == 0)
			{
				int count = vGroupList[2].AchievementIDList.Count;
				nNextAchvId = vGroupList[2].AchievementIDList[count - 1];
			}
			Tab_AchievementBase vNextAchv = DataInstance<Tab_AchievementBase>.Instance.GetDataById(nNextAchvId);
			// Below the level limit, the level message is shown and the red check looks at the
			// previous section. Otherwise the next achievement's text is shown with the current
			// section's red check.
			if (GameManager.Instance.PlayerDataPool.AttrData.Level < vShowInherit.LevelLimit)
			{
				m_InheritDes.text = StrDictionary.GetClientDictionaryString(350025, vShowInherit.LevelLimit);
				m_InheritEffect.SetActive(GameManager.gameManager.UpAndRedPointManager.CheckTheInheritRed(nSectionId - 1));
			}
			else
			{
				m_InheritDes.text = StrDictionary.GetClientDictionaryString(vNextAchv.StrDictionaryID);
				m_InheritEffect.SetActive(GameManager.gameManager.UpAndRedPointManager.CheckTheInheritRed(nSectionId));
			}
		}
		else
		{
			// Function 503 closed: only the lock text is shown.
			m_InheritChapter.gameObject.SetActive(value: false);
			m_InheritDes.gameObject.SetActive(value: false);
			m_InheritLockDes.SetActive(value: true);
		}
	}

	/// <summary>
	/// Shows the inherit bubble when function 503 opens; TheInheritBtnOnClick hides it.
	/// </summary>
	private void UpdateInheritQiPao(Tab_FunctionBase functionBase)
	{
		if (functionBase.ID == 503)
		{
			m_InheritQiPao.SetActive(value: true);
		}
	}

	/// <summary>
	/// Requires function bit 69. Opens UI 46 on tab 1 when a strengthen goal is pending, else on
	/// tab 0, caching the tab and firing the tab-select event once the UI is shown.
	/// </summary>
	private void ChangeJobOnClick()
	{
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.m_FunctionOpen, 69))
		{
			MessageTipManager.ShowTips(14552);
			return;
		}
		int tabId = 0;
		if (isShowMsg)
		{
			tabId = 1;
		}
		else
		{
			tabId = 0;
		}
		UIManager.AddCacheUIInfoToUI(46, tabId);
		UIManager.ShowUI(46, delegate
		{
			CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, tabId);
		});
	}

	/// <summary>
	/// Visibility and text are refreshed together.
	/// </summary>
	private void UpdateChangeJobMsg()
	{
		m_NewChangeJobObj.gameObject.SetActive(CanShowNewChangeObj());
		InitNewChangeJobMsg();
	}

	/// <summary>
	/// True when function bit 69 is set, every distinct achievement in the inherit table has status
	/// 2, and the claimed reward count is at least the number of distinct first reward ids. For
	/// nine rows sharing three first reward ids, RewList.Count must be 3 or more. Each row's
	/// InheritRewardList must be non-empty.
	/// </summary>
	private bool CanShowNewChangeObj()
	{
		bool bitFlag = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 69);
		List<int> lstRewardId = new List<int>();
		List<int> lstAchvId = new List<int>();
		List<Tab_TheInherit> listData = DataInstance<Tab_TheInherit>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (!lstRewardId.Contains(listData[i].InheritRewardList[0]))
			{
				lstRewardId.Add(listData[i].InheritRewardList[0]);
			}
			for (int j = 0; j < listData[i].AchievementIDList.Count; j++)
			{
				if (!lstAchvId.Contains(listData[i].AchievementIDList[j]))
				{
					lstAchvId.Add(listData[i].AchievementIDList[j]);
				}
			}
		}
		bool bAllAchieved = true;
		for (int k = 0; k < lstAchvId.Count; k++)
		{
			WELTATROAchievementUnitData achvWELTATRODataById = GameManager.gameManager.PlayerDataPool.HonorData.GetAchvWELTATRODataById(lstAchvId[k]);
			if (achvWELTATRODataById == null || achvWELTATRODataById.Status != 2)
			{
				bAllAchieved = false;
				break;
			}
		}
		return bitFlag && bAllAchieved && GameManager.gameManager.PlayerDataPool.InheritData.RewList.Count >= lstRewardId.Count;
	}

	/// <summary>
	/// Fills the change-job widget: the job names, then a description for the first unmet
	/// strengthen goal or, when none is pending, the final-phase achievement state.
	/// </summary>
	private void InitNewChangeJobMsg()
	{
		string oldName = "";
		string newName = "";
		// All name widgets start hidden. The branch below shows either the title alone, or the old
		// name, arrow and new name.
		m_NewChangeJobTitle.gameObject.SetActive(value: false);
		m_NewChangeJobNewName.gameObject.SetActive(value: false);
		m_NewChangeJobOldName.gameObject.SetActive(value: false);
		m_NewChangeJobArrow.gameObject.SetActive(value: false);
		// The current job row id is MenPai plus the processing level; the previous row's id is
		// that minus 1.
		int nChangeJobId = GameManager.gameManager.PlayerDataPool.AttrData.MenPai + GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel;
		int eMD_RealmSectionID = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RealmSectionID);
		Tab_ChangeJobBase vCurJob = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(nChangeJobId);
		if (vCurJob != null)
		{
			newName = vCurJob.AdvancedName;
		}
		Tab_ChangeJobBase vPrevJob = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(nChangeJobId - 1);
		if (vPrevJob != null)
		{
			oldName = vPrevJob.AdvancedName;
			m_NewChangeJobNewName.gameObject.SetActive(value: true);
			m_NewChangeJobOldName.gameObject.SetActive(value: true);
			m_NewChangeJobArrow.gameObject.SetActive(value: true);
		}
		else
		{
			m_NewChangeJobTitle.gameObject.SetActive(value: true);
		}
		m_NewChangeJobTitle.text = newName;
		m_NewChangeJobNewName.text = newName;
		m_NewChangeJobOldName.text = oldName;
		List<Tab_StrengthenBase> lstStrengthen = new List<Tab_StrengthenBase>();
		Tab_StrengthenBase tab_StrengthenBase = null;
		isShowMsg = false;
		Tab_StrengthenSubClass vSubClass = DataInstance<Tab_StrengthenSubClass>.Instance.GetDataById(eMD_RealmSectionID);
		// With no strengthen subclass for the realm section, isShowMsg stays false and the
		// description and effect keep their previous state.
		if (vSubClass == null)
		{
			return;
		}
		for (int i = 0; i < vSubClass.MissionIDList.Count; i++)
		{
			if (vSubClass.MissionIDList[i] == -1)
			{
				continue;
			}
			tab_StrengthenBase = DataInstance<Tab_StrengthenBase>.Instance.GetDataById(vSubClass.MissionIDList[i]);
			if (tab_StrengthenBase != null)
			{
				lstStrengthen.Add(tab_StrengthenBase);
			}
		}
		// Ordered by UIID, then SortLevel, so the first unmet entry is the one with the lowest UI
		// group and level.
		lstStrengthen = lstStrengthen.OrderBy((Tab_StrengthenBase o) => o.UIID).ThenBy((Tab_StrengthenBase y) => y.SortLevel).ToList();
		bool bShowCount = GetShowCount(eMD_RealmSectionID);
		for (int j = 0; j < lstStrengthen.Count; j++)
		{
			// An entry is pending when its id is not in RealmAddAttributeID and GetShowCount
			// allows it; the first one found wins.
			if (!GameManager.gameManager.PlayerDataPool.RealmAddAttributeID.Contains(lstStrengthen[j].ID) & bShowCount)
			{
				tab_StrengthenBase = lstStrengthen[j];
				isShowMsg = true;
				break;
			}
		}
		m_NewChangeJobEffect.gameObject.SetActive(value: false);
		Tab_AchievementBase tab_AchievementBase = null;
		if (!isShowMsg)
		{
			Tab_ChangeJobPhase vJobPhase = (vCurJob != null) ? DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(vCurJob.FinalPhase) : null;
			if (vJobPhase != null)
			{
				for (int k = 0; k < vJobPhase.TypeList.Count; k++)
				{
					// Each type-1 entry sets canPromote from whether its achievement has been
					// reached, so the last such entry decides. A missing achievement is kept for
					// the description.
					if (vJobPhase.TypeList[k] != -1 && vJobPhase.TypeList[k] == 1)
					{
						Tab_AchievementBase vAchv = DataInstance<Tab_AchievementBase>.Instance.GetDataById(vJobPhase.ParamList[k]);
						if (vAchv != null)
						{
							if (!GameManager.gameManager.PlayerDataPool.HonorData.GetAchvedDic().ContainsKey(vAchv.ID))
							{
								canPromote = false;
								tab_AchievementBase = vAchv;
							}
							else
							{
								canPromote = true;
							}
						}
					}
				}
			}
			if (canPromote)
			{
				m_NewChangeJobDes.text = StrDictionary.GetClientDictionaryString(2040710);
				m_NewChangeJobEffect.gameObject.SetActive(value: true);
			}
			else if (tab_AchievementBase != null)
			{
				m_NewChangeJobDes.text = StrDictionary.GetClientDictionaryString(tab_AchievementBase.StrDictID);
			}
		}
		else if (tab_StrengthenBase.UseLogic == 10)
		{
			// UseLogic 10 puts the destiny row's name in the text, 12 formats GoalNum with
			// GetBigValueStringWithF2, and any other value passes GoalNum as it is.
			Tab_DestinyBase vDestiny = DataInstance<Tab_DestinyBase>.Instance.GetDataById(tab_StrengthenBase.GoalNum);
			if (vDestiny != null)
			{
				m_NewChangeJobDes.text = StrDictionary.GetClientDictionaryString(tab_StrengthenBase.StrDictID, vDestiny.Name);
			}
		}
		else if (tab_StrengthenBase.UseLogic == 12)
		{
			string bigValueStringWithF = Utils.GetBigValueStringWithF2(tab_StrengthenBase.GoalNum);
			m_NewChangeJobDes.text = StrDictionary.GetClientDictionaryString(tab_StrengthenBase.StrDictID, bigValueStringWithF);
		}
		else
		{
			m_NewChangeJobDes.text = StrDictionary.GetClientDictionaryString(tab_StrengthenBase.StrDictID, tab_StrengthenBase.GoalNum);
		}
	}

	/// <summary>
	/// Counts advanced rows whose Job is below the processing level and whose ID is at most the
	/// section id, and allows the message when that count reaches the section id, so section 0
	/// always allows it. For section 2 at level 3 with rows (ID 1, Job 1) and (ID 2, Job 2), both
	/// count and 2 &gt;= 2, so it returns true.
	/// </summary>
	private bool GetShowCount(int m_CurSectionID)
	{
		int nPassedCount = 0;
		int processingChangeJobLevel = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel;
		List<Tab_AdvancedBase> listData = DataInstance<Tab_AdvancedBase>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (processingChangeJobLevel > listData[i].Job && m_CurSectionID + 1 > listData[i].ID)
			{
				nPassedCount++;
			}
		}
		return nPassedCount >= m_CurSectionID;
	}
}
