/*
 * Drives the mission-chapter panel: a horizontal strip of section items built from the section
 * reward table, a reward grid, a progress bar and a claim button. InitSections fills the strip
 * once in Awake, and OnSectionCenter is the single place that applies a selection. Clicks, drag
 * releases, arrow buttons and the Event_UpdateSection event all lead to OnSectionCenter. It then
 * refreshes the labels and the reward state and starts ScrollSectionTo to slide the strip. Section
 * progress is packed as sectionId * 1000 + percent, and claimed rewards are bit flags at sectionId
 * - 1.
 */
using Garrevex;
using System;
using System.Collections;
using Games.Item;
using UnityEngine;

public class MissionLogic_Section : MissionLogic_Base
{
	/// <summary>
	/// Chooses which section AutoSelect picks when no explicit child is given.
	/// </summary>
	private enum SelectType
	{
		Default,
		ResetSelected,
		Next,
		FirstReward
	}

	public GameObject m_MainItem;

	public GameObject m_SectionItem;

	public UIGrid m_SectionGrid;

	public Transform m_SectionGridTr;

	public UIScrollView m_SectionScrollView;

	public UIDragScrollView m_SectionDragContainer;

	public UIButton m_sectionLeftButton;

	public UIButton m_sectionRightButton;

	public GameObject m_PrfbEmptyContainer;

	public UIGrid m_EffectGrid;

	public UIGrid m_BonusGrid;

	public GameObject m_GetBtn;

	public GameObject m_GetNotBtn;

	public UILabel m_SectionDescLabel;

	public UILabel m_SectionName;

	public UILabel m_CurrentSectionNum;

	public UILabel m_CurrentSectionName;

	public UISlider m_Progress;

	public UILabel m_ProgressLabel;

	public GameObject m_GetIcon;

	public GameObject m_Effect;

	/// <summary>
	/// Player section state from the data pool, read in Awake; AutoSelect treats null as "centre
	/// the last section".
	/// </summary>
	private MissionSectionData m_sectionData;

	/// <summary>
	/// Currently shown section ID, -1 until something is selected.
	/// </summary>
	private int m_nSelectSectionId = -1;

	/// <summary>
	/// Child position of the centred item, set by ScrollSectionTo and used by the arrow buttons to
	/// find a neighbour.
	/// </summary>
	private int m_nSelectSectionIndex = -1;

	/// <summary>
	/// Running scroll animation, kept so a new selection or a press can stop it before another
	/// starts.
	/// </summary>
	private Coroutine sectionMoveCor;

	/// <summary>
	/// Binds fields by fixed slot in the AttributeList lists, so the prefab's slot order must match
	/// these indices.
	/// </summary>
	private void InitAttr()
	{
		AttributeList component = gameObject.GetComponent<AttributeList>();
		m_MainItem = component.m_lstGameObj[0];
		m_SectionItem = component.m_lstGameObj[1];
		m_SectionGrid = component.m_lstGameObj[2].GetComponent<UIGrid>();
		m_SectionGridTr = m_SectionGrid.transform;
		m_SectionScrollView = component.m_lstGameObj[3].GetComponent<UIScrollView>();
		m_SectionDragContainer = component.m_lstGameObj[4].GetComponent<UIDragScrollView>();
		m_PrfbEmptyContainer = component.m_lstGameObj[5];
		m_EffectGrid = component.m_lstGameObj[6].GetComponent<UIGrid>();
		m_BonusGrid = component.m_lstGameObj[7].GetComponent<UIGrid>();
		m_GetBtn = component.m_lstGameObj[8];
		m_Progress = component.m_lstGameObj[9].GetComponent<UISlider>();
		m_GetIcon = component.m_lstGameObj[10];
		m_Effect = component.m_lstGameObj[11];
		m_GetNotBtn = component.m_lstGameObj[12];
		m_SectionDescLabel = component.m_lstLabel[0];
		m_SectionName = component.m_lstLabel[1];
		m_CurrentSectionNum = component.m_lstLabel[2];
		m_CurrentSectionName = component.m_lstLabel[3];
		m_ProgressLabel = component.m_lstLabel[4];
		m_sectionLeftButton = component.m_lstUIButton[0];
		m_sectionRightButton = component.m_lstUIButton[1];
		m_sectionLeftButton.onClick.Add(new EventDelegate(OnClickLeftSection));
		m_sectionRightButton.onClick.Add(new EventDelegate(OnClickRightSection));
		m_GetBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(GetBtnOnClick));
	}

	/// <summary>
	/// InitAttr must run first because InitSections and the drag-callback setup use the fields it
	/// fills.
	/// </summary>
	public override void Awake()
	{
		InitAttr();
		m_sectionData = GameManager.gameManager.PlayerDataPool.MissionSectionData;
		InitSections();
		base.Awake();
		m_SectionDragContainer.OnPressCall = OnSectionPressCall;
		m_SectionDragContainer.OnDragCall = OnSectionDragCall;
		m_SectionDragContainer.OnScrollCall = OnSectionScrollCall;
	}

	public override void OnEnable()
	{
		base.OnEnable();
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMissionSectionReward, UpdateSectionProc);
		CEventManager.Instance.RegisterEvent<GameObject>(EEventType.Event_UpdateSection, OnSectionCenter);
		// Snaps the strip to position 0 and then moves to the first section with an unclaimed
		// reward, or else the current section.
		AutoSelect(0, SelectType.FirstReward);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMissionSectionReward, UpdateSectionProc);
		CEventManager.Instance.UnRegisterEvent<GameObject>(EEventType.Event_UpdateSection, OnSectionCenter);
		base.OnDisable();
	}

	protected override void UpdateMissionInfo()
	{
		UpdateMissionInfo(GetMainMission());
	}

	/// <summary>
	/// Seeds the selected section from the mission's packed progress only when nothing is selected
	/// yet; e.g. 3045 / 1000 gives section 3.
	/// </summary>
	public void UpdateMissionInfo(MissionUnit unit)
	{
		SetCurrentMission(unit);
		ResetMission();
		if (m_CurrentMissionUnit != null && m_nSelectSectionId == -1)
		{
			int missionSectionProcess = GameManager.gameManager.MissionManager.GetMissionSectionProcess(m_CurrentMissionUnit.MissionId);
			if (missionSectionProcess != -1)
			{
				m_nSelectSectionId = missionSectionProcess / 1000;
			}
		}
	}

	/// <summary>
	/// The left button is shown only when the centred item's Index is above 0, so Index - 1 names
	/// an existing child.
	/// </summary>
	public void OnClickLeftSection()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		OnSectionCenter(m_SectionGrid.GetChild(m_nSelectSectionIndex - 1).gameObject);
	}

	/// <summary>
	/// The right button is shown only when a child exists after the centred one.
	/// </summary>
	public void OnClickRightSection()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		OnSectionCenter(m_SectionGrid.GetChild(m_nSelectSectionIndex + 1).gameObject);
	}

	/// <summary>
	/// On release, the strip snaps to the cell nearest the scroll offset. With cellWidth 200 and x
	/// = -430, -(-430 / 200) = 2.15, which rounds to child 2. The result is clamped to the valid
	/// child range. On press, any running slide is stopped so it does not fight the finger. It
	/// always returns true.
	/// </summary>
	private bool OnSectionPressCall(bool pressed)
	{
		if (!pressed)
		{
			int nearestIndex = Mathf.RoundToInt(0f - m_SectionScrollView.transform.localPosition.x / m_SectionGrid.cellWidth);
			if (nearestIndex < 0)
			{
				nearestIndex = 0;
			}
			else if (nearestIndex >= m_SectionGrid.GetChildList().Count)
			{
				nearestIndex = m_SectionGrid.GetChildList().Count - 1;
			}
			OnSectionCenter(m_SectionGrid.GetChild(nearestIndex)?.gameObject);
		}
		else if (sectionMoveCor != null)
		{
			StartCoroutineManager.inst.StopCoroutine(sectionMoveCor);
			sectionMoveCor = null;
		}
		return true;
	}

	/// <summary>
	/// Drag and scroll are always allowed; these return true without side effects.
	/// </summary>
	private bool OnSectionDragCall(Vector2 delta)
	{
		return true;
	}

	private bool OnSectionScrollCall(float delta)
	{
		return true;
	}

	/// <summary>
	/// Applies a selection. It reads the item, marks it selected, and refreshes the reward list,
	/// progress, claim buttons, title and arrows. Then it restarts the slide animation.
	/// </summary>
	private void OnSectionCenter(GameObject go)
	{
		if (go == null)
		{
			return;
		}
		MissionSectionItem missionSectionItem = CheckAndAddComp<MissionSectionItem>(go);
		if (missionSectionItem == null)
		{
			return;
		}
		Tab_MissionSectionReward dataById = DataInstance<Tab_MissionSectionReward>.Instance.GetDataById(missionSectionItem.SectionId);
		m_nSelectSectionId = missionSectionItem.SectionId;
		m_nSelectSectionId = missionSectionItem.Index;
		int result;
		// Section items are named after their table ID in InitSections, so a numeric name gives
		// the final selected ID.
		if (int.TryParse(go.name, out result))
		{
			m_nSelectSectionId = result;
		}
		Transform transform = m_EffectGrid.transform;
		// Walks section items and effect containers together by index; InitSections creates one
		// container per item so the two grids line up.
		for (int i = 0; i < m_SectionGridTr.childCount; i++)
		{
			MissionSectionItem missionSectionItem2 = CheckAndAddComp<MissionSectionItem>(m_SectionGridTr.GetChild(i).gameObject);
			GameObject gameObject = transform.GetChild(i).gameObject;
			if (missionSectionItem2 != null)
			{
				missionSectionItem2.SetSelect(missionSectionItem2.SectionId == m_nSelectSectionId);
			}
			if (!(gameObject != null) || !(missionSectionItem2 != null))
			{
				continue;
			}
			// Keeps each effect container at the same scale as its section item, which SetSelect
			// sets to 1.1 or 0.8.
			gameObject.transform.localScale = missionSectionItem2.transform.localScale;
			if (missionSectionItem2.SectionId > 0 && missionSectionItem2.SectionId <= m_sectionData.MissionSectionReward.Length * 8)
			{
				int sectionId = missionSectionItem2.SectionId;
				BitOperator.GetBitFlag(m_sectionData.MissionSectionReward, sectionId - 1);
			}
		}
		Tab_MissionSectionReward dataById2 = DataInstance<Tab_MissionSectionReward>.Instance.GetDataById(m_nSelectSectionId);
		if (dataById2 != null)
		{
			m_SectionDescLabel.text = dataById2.SectionDesc;
			Transform transform2 = m_BonusGrid.transform;
			// Reward slots are filled from the row's ID and count lists by position; an ID of -1
			// hides that slot.
			for (int j = 0; j < transform2.childCount; j++)
			{
				GameObject gameObject2 = transform2.GetChild(j).gameObject;
				int itemId = dataById2.RewardItemIDList[j];
				int itemCount = dataById2.RewardItemNumList[j];
				if (itemId == -1)
				{
					gameObject2.SetActive(value: false);
					continue;
				}
				gameObject2.SetActive(value: true);
				SectionRewardItem sectionRewardItem = CheckAndAddComp<SectionRewardItem>(gameObject2);
				CItem cItem = new CItem();
				cItem.ItemId = itemId;
				cItem.ItemCount = itemCount;
				CItem item = cItem;
				sectionRewardItem.Init(item, false);
			}
			m_BonusGrid.Reposition();
		}
		// Progress is 100 for sections before the packed current section, 0 for later ones and the
		// packed percent for the current one. For example, with 3045, section 3 shows 45% and
		// section 2 shows 100%.
		int progressPercent = 0;
		int missionSectionProc = GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionProc;
		if (missionSectionProc / 1000 == m_nSelectSectionId)
		{
			progressPercent = missionSectionProc % 1000;
		}
		else if (missionSectionProc / 1000 > m_nSelectSectionId)
		{
			progressPercent = 100;
		}
		m_Progress.value = (float)progressPercent / 100f;
		m_ProgressLabel.text = string.Format("{0}%", progressPercent);
		// A set bit at sectionId - 1 means the reward is already taken, which shows the got icon
		// and hides both claim buttons.
		bool bitFlag = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionReward, m_nSelectSectionId - 1);
		m_GetIcon.SetActive(bitFlag);
		UILabel component = m_GetBtn.transform.Find("Label").GetComponent<UILabel>();
		// The claim button is live only when the reward is unclaimed and progress is full; an
		// unclaimed but unfinished reward shows the not-available button instead.
		if (!bitFlag && progressPercent == 100)
		{
			m_GetBtn.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, immediate: true);
			m_GetBtn.GetComponent<UIButton>().isEnabled = true;
			m_Effect.SetActive(value: true);
			m_GetBtn.SetActive(value: true);
			m_GetNotBtn.SetActive(value: false);
		}
		else if (!bitFlag)
		{
			m_GetBtn.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, immediate: true);
			m_GetBtn.GetComponent<UIButton>().isEnabled = false;
			m_Effect.SetActive(value: false);
			m_GetBtn.SetActive(value: false);
			m_GetNotBtn.SetActive(value: true);
		}
		else
		{
			m_GetBtn.SetActive(value: false);
			m_GetNotBtn.SetActive(value: false);
		}
		if (dataById != null)
		{
			m_SectionName.text = dataById.Name;
		}
		m_sectionLeftButton.gameObject.SetActive(missionSectionItem.Index > 0);
		m_sectionRightButton.gameObject.SetActive(missionSectionItem.Index < m_SectionGrid.GetChildList().Count - 1);
		if (sectionMoveCor != null)
		{
			StartCoroutineManager.inst.StopCoroutine(sectionMoveCor);
		}
		sectionMoveCor = StartCoroutineManager.inst.StartCoroutine(ScrollSectionTo(missionSectionItem));
	}

	/// <summary>
	/// Slides the strip so the item sits at x = -Index * cellWidth, moving in linear steps and
	/// keeping the panel's clip offset at -x each step so the visible area follows. The step count
	/// is |distance| / 10, kept between 2 and 10. For example, a distance of 430 gives 43 steps,
	/// capped to 10, and 15 gives 2. The loop runs to i == stepCount so the last step lands exactly
	/// on the target.
	/// </summary>
	private IEnumerator ScrollSectionTo(MissionSectionItem vCenterItem)
	{
		m_nSelectSectionIndex = vCenterItem.Index;
		float targetX = (float)(-vCenterItem.Index) * m_SectionGrid.cellWidth;
		float startX = m_SectionScrollView.transform.localPosition.x;
		float distance = targetX - startX;
		// Nothing moves when already on target.
		if (distance <= float.Epsilon && distance >= -float.Epsilon)
		{
			yield break;
		}
		int stepCount = Convert.ToInt32(Mathf.Abs(distance / 10f));
		if (stepCount > 10)
		{
			stepCount = 10;
		}
		else if (stepCount < 2)
		{
			stepCount = 2;
		}
		m_SectionScrollView.StopScroll();
		for (int i = 0; i <= stepCount; i++)
		{
			m_SectionScrollView.transform.localPosition = new Vector3(distance * (float)i / (float)stepCount + startX, m_SectionScrollView.transform.localPosition.y, m_SectionScrollView.transform.localPosition.z);
			m_SectionScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0f - m_SectionScrollView.transform.localPosition.x, m_SectionScrollView.GetComponent<UIPanel>().clipOffset.y);
			yield return new WaitForSeconds(0.002f);
		}
		m_SectionScrollView.UpdatePosition();
		sectionMoveCor = null;
	}

	/// <summary>
	/// Takes the first main mission, or else the first acceptable mission that has a base table
	/// row, or null.
	/// </summary>
	private MissionUnit GetMainMission()
	{
		var missionsByType = GameManager.gameManager.MissionManager.GetMissionsByType(EMission_Type.Mission_Main);
		MissionUnit result = ((missionsByType.Count > 0) ? missionsByType[0] : null);
		// The pooled list is returned right after reading its first entry and must not be used
		// afterward.
		MyListPool<MissionUnit>.Recycle(missionsByType);
		if (result != null)
		{
			return result;
		}
		System.Collections.Generic.List<int> missionCanAccept = GameManager.gameManager.MissionManager.MissionCache.GetMissionCanAccept(0, -1);
		for (int i = 0; i < missionCanAccept.Count; i++)
		{
			if (DataInstance<Tab_MissionBase>.Instance.GetDataById(missionCanAccept[i]) != null)
			{
				return new MissionUnit(missionCanAccept[i]);
			}
		}
		return null;
	}

	/// <summary>
	/// Creates one section item and one empty effect container per non-null table row. Each item is
	/// named by ID with Index ID - 1, so child order is expected to follow IDs from 1.
	/// </summary>
	private void InitSections()
	{
		int sectionCount = 0;
		System.Collections.Generic.List<Tab_MissionSectionReward> listData = DataInstance<Tab_MissionSectionReward>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i] == null)
			{
				continue;
			}
			GameObject gameObject = NGUITools.AddChild(m_SectionGrid.gameObject, m_SectionItem, false);
			gameObject.name = listData[i].ID.ToString();
			GameObject obj = NGUITools.AddChild(m_EffectGrid.gameObject, m_PrfbEmptyContainer, false);
			obj.SetActive(value: true);
			MissionSectionItem missionSectionItem = CheckAndAddComp<MissionSectionItem>(gameObject);
			if (missionSectionItem != null)
			{
				missionSectionItem.Init(listData[i].ID, listData[i].ID - 1, listData[i].Icon, m_SectionScrollView);
				missionSectionItem.SetDel(OnSectionPressCall, OnSectionDragCall, OnSectionScrollCall);
			}
			// When all sections are complete every row matches, so the last row's name and order
			// end up in the labels.
			if (listData[i].ID == m_sectionData.MissionSectionId || m_sectionData.IsAllSectionComplete)
			{
				m_CurrentSectionName.text = listData[i].Name;
				m_CurrentSectionNum.text = listData[i].SectionOrder;
			}
			sectionCount++;
		}
		m_SectionGrid.Reposition();
		m_EffectGrid.Reposition();
	}

	/// <summary>
	/// A resetSection of 0 or more first snaps the strip to that cell without animation. The
	/// section then falls back to the current section ID, and after that to the last child, when
	/// the chosen ID has no table row. GetChild(sectionId - 1) relies on the ID-to-position layout
	/// from InitSections.
	/// </summary>
	private void AutoSelect(int resetSection = -1, SelectType selectType = SelectType.Default)
	{
		if (resetSection >= 0)
		{
			m_SectionScrollView.transform.localPosition = new Vector3((float)(-resetSection) * m_SectionGrid.cellWidth, m_SectionScrollView.transform.localPosition.y, m_SectionScrollView.transform.localPosition.z);
			m_SectionScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0f - m_SectionScrollView.transform.localPosition.x, m_SectionScrollView.GetComponent<UIPanel>().clipOffset.y);
		}
		if (m_sectionData == null)
		{
			OnSectionCenter(m_SectionGridTr.GetChild(m_SectionGridTr.childCount - 1).gameObject);
			return;
		}
		int sectionId;
		switch (selectType)
		{
		case SelectType.FirstReward:
			if (m_sectionData.IsCanGetSectionReward())
			{
				sectionId = m_sectionData.MissionSectionIdOfUnGetReward;
				break;
			}
			sectionId = m_sectionData.MissionSectionId;
			break;
		case SelectType.Next:
			if (DataInstance<Tab_MissionSectionReward>.Instance.GetDataById(m_nSelectSectionId + 1) != null)
			{
				sectionId = m_nSelectSectionId + 1;
				break;
			}
			sectionId = m_sectionData.MissionSectionId;
			break;
		case SelectType.ResetSelected:
			sectionId = m_nSelectSectionId;
			break;
		default:
			sectionId = m_sectionData.MissionSectionId;
			break;
		}
		if (DataInstance<Tab_MissionSectionReward>.Instance.GetDataById(sectionId) == null)
		{
			sectionId = m_sectionData.MissionSectionId;
		}
		if (DataInstance<Tab_MissionSectionReward>.Instance.GetDataById(sectionId) == null)
		{
			OnSectionCenter(m_SectionGridTr.GetChild(m_SectionGridTr.childCount - 1).gameObject);
		}
		else
		{
			OnSectionCenter(m_SectionGridTr.GetChild(sectionId - 1).gameObject);
		}
	}

	/// <summary>
	/// A disabled button first jumps to the first claimable section and stops with a tip if there
	/// is none. A request is sent only when the previous section's reward, at bit sectionId - 2, is
	/// taken and this one is not.
	/// </summary>
	public void GetBtnOnClick()
	{
		if ((bool)m_GetBtn && m_GetBtn.GetComponent<UIButton>().state == UIButtonColor.State.Disabled)
		{
			AutoSelect(-1, SelectType.FirstReward);
			if (!m_sectionData.IsCanGetSectionReward())
			{
				MessageTipManager.ShowTips(11449);
				return;
			}
		}
		if (m_nSelectSectionId > 1 && !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionReward, m_nSelectSectionId - 1 - 1))
		{
			MessageTipManager.ShowTips(11444);
			AutoSelect(-1, SelectType.FirstReward);
		}
		else if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionReward, m_nSelectSectionId - 1))
		{
			MessageTipManager.ShowTips(11420);
		}
		else
		{
			NetworkSystem.Instance.SendMessage(new CG_ReceiveMissionSectionReward_Ask());
		}
	}

	/// <summary>
	/// Handler for the reward-update event; reselects the first section still holding an unclaimed
	/// reward.
	/// </summary>
	private void UpdateSectionProc()
	{
		AutoSelect(-1, SelectType.FirstReward);
	}
}
