/*
 * Switches between the treasure hunt's enter view and its hunt view, and shows the time left until
 * the activity ends. Each view is cloned once from its template under the container and
 * reinitialised on reuse, and SetHuntState keeps only one active. Init, the reset event and the
 * show events pick the view. InitTime turns the server end time into a Time.time deadline that
 * Update checks each frame, while FormatTime redraws the label from server time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

internal class AcTreasureHuntUI : ComponentBase
{
	private GameObject m_UIContainer;

	private GameObject m_AcTreasUIHunt;

	private GameObject m_AcTreasUIHuntEnter;

	private AcTreasUIHuntEnter mHuntEnterCS;

	private AcTreasUIHunt mHuntCS;

	private UILabel m_LabTime;

	private bool IsActiveTime;

	/// <summary>
	/// Activity end on the Time.time clock: the seconds remaining at InitTime plus Time.time at
	/// that moment.
	/// </summary>
	private double m_fResidueTime;

	private DateTime m_EndTime;

	/// <summary>
	/// Seconds component of the remaining span at the last label write, so the label changes at
	/// most once per change of that component.
	/// </summary>
	private int m_lastSecond;

	private float m_SecondUpdate;

	public override void Awake()
	{
		InitInspector();
		InitVar();
        OnEnable();
		CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_AcTreasHuntCheckAndAddShowHunt, CheckAndAddShowHunt);
		CEventManager.Instance.RegisterEvent(EEventType.Event_AcTreasHuntCheckAndAddShowHuntEnter, CheckAndAddShowHuntEnter);
		CEventManager.Instance.RegisterEvent(EEventType.Event_AcTreasHuntReset, UpdateResetData);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_AcTreasHuntCheckAndAddShowHunt, CheckAndAddShowHunt);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_AcTreasHuntCheckAndAddShowHuntEnter, CheckAndAddShowHuntEnter);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_AcTreasHuntReset, UpdateResetData);
	}

	public override void OnDestroy()
	{
		ResetInspector();
		ResetVar();
	}

	/// <summary>
	/// With 3600 s left when Time.time was 20, the deadline is 3620. Before it the label refreshes,
	/// and within the last 60 s the timeout event fires on each Update. At or past it the ended
	/// text shows and the countdown stops until InitTime runs again.
	/// </summary>
	public override void Update()
	{
		if (!IsActiveTime)
		{
			return;
		}
		if ((double)Time.time < m_fResidueTime)
		{
			FormatTime();
			if (m_fResidueTime - (double)Time.time <= 60.0)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_LimitActivityTimeOutReset);
			}
		}
		else
		{
			m_LabTime.text = StrDictionary.GetClientDictionaryString(1667049);
			IsActiveTime = false;
		}
	}

	/// <summary>
	/// -1 selects the enter view and any other value is a hunt id for the hunt view. Either way the
	/// countdown restarts; the reset event calls this with -1.
	/// </summary>
	public void Init(int mHuntItemId)
	{
		if (mHuntItemId == -1)
		{
			CheckAndAddShowHuntEnter();
		}
		else
		{
			CheckAndAddShowHunt(mHuntItemId, true);
		}
		InitTime();
	}

	private void InitInspector()
	{
		AttributeList aTTR_LIST = GetAttrList();
		List<GameObject> lstGameObj = aTTR_LIST.m_lstGameObj;
		m_UIContainer = lstGameObj[0];
		m_AcTreasUIHunt = lstGameObj[1];
		m_AcTreasUIHuntEnter = lstGameObj[2];
		m_LabTime = aTTR_LIST.m_lstLabel[0];
		aTTR_LIST.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnRule));
	}

	private void InitVar()
	{
		IsActiveTime = false;
		m_fResidueTime = 0.0;
		m_lastSecond = -1;
	}

	private void ResetInspector()
	{
		m_UIContainer = null;
		m_AcTreasUIHunt = null;
		m_AcTreasUIHuntEnter = null;
		mHuntEnterCS = null;
		mHuntCS = null;
		m_LabTime = null;
	}

	private void ResetVar()
	{
		IsActiveTime = false;
		m_fResidueTime = 0.0;
		m_lastSecond = -1;
	}

	private void OnBtnRule()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(2120015).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(13001), NGUIText.Alignment.Left, 0);
	}

	private void UpdateResetData()
	{
		Init(-1);
	}

	/// <summary>
	/// Creates the enter view from its template only on first use; later calls reinitialise the
	/// same instance and make it the active view.
	/// </summary>
	private void CheckAndAddShowHuntEnter()
	{
		if (mHuntEnterCS == null && m_AcTreasUIHuntEnter != null)
		{
			GameObject obj = NGUITools.AddChild(m_UIContainer, m_AcTreasUIHuntEnter);
			mHuntEnterCS = CheckAndAddComp<AcTreasUIHuntEnter>(obj);
		}
		if (mHuntEnterCS != null)
		{
			mHuntEnterCS.Init();
			SetHuntState(isEnter: true);
		}
	}

	/// <summary>
	/// Same pattern for the hunt view, with isReset passed to its Init. Grid cells raise this
	/// through the show-hunt event when the next hunt's data already exists.
	/// </summary>
	private void CheckAndAddShowHunt(int m_TreasId, bool isReset = true)
	{
		if (mHuntCS == null && m_AcTreasUIHunt != null)
		{
			GameObject obj = NGUITools.AddChild(m_UIContainer, m_AcTreasUIHunt);
			mHuntCS = CheckAndAddComp<AcTreasUIHunt>(obj);
		}
		if (mHuntCS != null)
		{
			mHuntCS.Init(m_TreasId, isReset);
			SetHuntState(isEnter: false);
		}
	}

	/// <summary>
	/// Null checks allow one view not to exist yet while the other is shown. Each SetActive is
	/// skipped when the object already has the wanted state.
	/// </summary>
	private void SetHuntState(bool isEnter)
	{
		if (mHuntEnterCS != null && mHuntEnterCS.gameObject != null && mHuntEnterCS.gameObject.activeSelf != isEnter)
		{
			mHuntEnterCS.gameObject.SetActive(isEnter);
		}
		if (mHuntCS != null && mHuntCS.gameObject != null && mHuntCS.gameObject.activeSelf == isEnter)
		{
			mHuntCS.gameObject.SetActive(!isEnter);
		}
	}

	private void InitTime()
	{
		IsActiveTime = true;
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		// Copies the configured end time only down to whole seconds, so any fractional second is
		// dropped.
		m_EndTime = new DateTime(serverCfg.ActivityTreasureHuntEnd.Year, serverCfg.ActivityTreasureHuntEnd.Month, serverCfg.ActivityTreasureHuntEnd.Day, serverCfg.ActivityTreasureHuntEnd.Hour, serverCfg.ActivityTreasureHuntEnd.Minute, serverCfg.ActivityTreasureHuntEnd.Second);
		m_fResidueTime = (m_EndTime - curDateTime).TotalSeconds;
		m_fResidueTime += Time.time;
		FormatTime();
	}

	/// <summary>
	/// The label uses the largest nonzero unit. 1 day 5 hours shows days and hours, 2 hours 7
	/// minutes shows hours and minutes, and under an hour only minutes show, so the last minute
	/// reads 0 minutes.
	/// </summary>
	private void FormatTime()
	{
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		TimeSpan timeSpan = m_EndTime - curDateTime;
		if (m_lastSecond != timeSpan.Seconds)
		{
			if (timeSpan.Days != 0)
			{
				m_LabTime.text = timeSpan.Days + Utils.Day + timeSpan.Hours + Utils.Hour;
			}
			else if (timeSpan.Hours != 0)
			{
				m_LabTime.text = timeSpan.Hours + Utils.Hour + timeSpan.Minutes + Utils.Minute;
			}
			else
			{
				m_LabTime.text = timeSpan.Minutes + Utils.Minute;
			}
			m_lastSecond = timeSpan.Seconds;
		}
	}
}
