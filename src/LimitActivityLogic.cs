/*
 * Runs the banner that announces a limited-time activity, from the table lookup through a
 * countdown to the button that takes the player there. An Event_InitLimitActivityOpen carrying a
 * broadcast ID makes InitLimitActivityOpen reset the panel and load the icon. It then shows the
 * running state at once, or arms a countdown that Update checks each new server second.
 * TriggerActivity counts m_nCountDownTime down to zero and switches the panel to its running
 * state. The go button dispatches on the activity's SearchType, and the close button tweens the
 * panel toward a target button. Each visibility change fires Event_MainChatBtnOpt, which
 * MainChatBtnOpt handles by shifting the panel.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games;
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class LimitActivityLogic : ComponentBase
{
	/// <summary>
	/// Explicit values leave gaps at 6 and 16, so the later members run 7–15 and 17–18;
	/// GoBtnOnClick switches on raw integers, not on these members.
	/// </summary>
	private enum ESearchType
	{
		Type_UI,
		Type_NPC,
		Type_WeiZhenTianXia,
		Type_Pvp,
		Type_Guild,
		Type_RiChang,
		Type_YunGou = 7,
		Type_TreasurePlace,
		Type_Ladder,
		Type_ChangeJob,
		Type_TianXingBaoGe,
		Type_XianShiQiangGou,
		Type_JingCaiHuoDong,
		Type_DuanWu,
		Type_FIFAWorldCup,
		Type_NationalDay = 17,
		Type_Chiji
	}

	private GameObject m_ActivityObj;

	private UITexture m_ActivityTex;

	private GameObject m_PreviewObj;

	private GameObject m_DoingObj;

	private GameObject m_CountDonwTime;

	private UILabel m_TimeLimitl;

	private GameObject m_GoBtn;

	private GameObject m_TweenRoot;

	private TweenPosition m_TweenPosition;

	private TweenScale m_TweenScale;

	private GameObject m_EffectRoot1;

	/// <summary>
	/// Last server second handled by Update; -1 means none yet, so the first tick after a reset is
	/// always processed.
	/// </summary>
	private int m_nLastSecond = -1;

	/// <summary>
	/// Time of day in HHMMSS form from GetTriggerTime at which the countdown starts, or -1 when
	/// none could be derived.
	/// </summary>
	private int m_nTriggerTime = -1;

	/// <summary>
	/// Seconds left on the countdown. TriggerActivity takes it one past zero to -1, and -1 means no
	/// countdown is running.
	/// </summary>
	private int m_nCountDownTime = -1;

	/// <summary>
	/// Only while this is set does Update read the server clock and drive TriggerActivity.
	/// </summary>
	private bool m_bIsCountDown;

	private Tab_LimitActivityBroadcast m_Data;

	/// <summary>
	/// Broadcast IDs already accepted, so a repeated announcement is ignored. It is cleared in
	/// OnDisable, and LimitActivityTimeOutReset removes the current ID so that ID can be announced
	/// again.
	/// </summary>
	private List<int> IDlist;

	private DateTime vNowTime;

	private int nNowTime;

	/// <summary>
	/// InitAttr has to run before the handlers are registered, because every handler dereferences
	/// the objects it caches.
	/// </summary>
	public override void Awake()
	{
		IDlist = new List<int>();
		InitAttr();
		OnEnable();
		CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	/// <summary>
	/// Relies on the prefab's attribute list order: objects 0–3 are the icon texture, the countdown
	/// label and the position and scale tweens, and object 13 holds a second scale tween. Both
	/// scale tweens call ResetEffect when they finish, and buttons 0 and 1 both run GoBtnOnClick.
	/// </summary>
	private void InitAttr()
	{
		AttributeList attrList = GetAttrList();
		List<GameObject> gameObjList = attrList.m_lstGameObj;
		m_ActivityTex = gameObjList[0].GetComponent<UITexture>();
		m_TimeLimitl = gameObjList[1].GetComponent<UILabel>();
		m_TweenPosition = gameObjList[2].GetComponent<TweenPosition>();
		m_TweenScale = gameObjList[3].GetComponent<TweenScale>();
		m_TweenScale.onFinished.Add(new EventDelegate(ResetEffect));
		List<UIButton> uiButtonList = attrList.m_lstUIButton;
		uiButtonList[0].onClick.Add(new EventDelegate(GoBtnOnClick));
		uiButtonList[1].onClick.Add(new EventDelegate(GoBtnOnClick));
		uiButtonList[2].onClick.Add(new EventDelegate(ClosePanel));
		gameObjList[13].GetComponent<TweenScale>().onFinished.Add(new EventDelegate(ResetEffect));
		m_ActivityObj = transform.Find("Activity").gameObject;
		m_PreviewObj = transform.Find("Activity/Padding/TweenRoot/Bottom/Preview").gameObject;
		m_DoingObj = transform.Find("Activity/Padding/TweenRoot/Bottom/Doing").gameObject;
		m_CountDonwTime = transform.Find("Activity/Padding/TweenRoot/Bottom/CoutDownTime").gameObject;
		m_GoBtn = transform.Find("Activity/Padding/TweenRoot/Bottom/GoBtn").gameObject;
		m_TweenRoot = transform.Find("Activity/Padding/TweenRoot").gameObject;
		m_EffectRoot1 = transform.Find("Activity/Padding/TweenRoot/EffectRoot").gameObject;
	}

	public override void Update()
	{
		if (!m_bIsCountDown)
		{
			return;
		}
		// The time is packed as HHMMSS, so 14:05:30 becomes 140530, the same form GetTriggerTime
		// returns.
		vNowTime = TimeCheckHelp.GetCurServerDateTime();
		if (m_nLastSecond != vNowTime.Second)
		{
			m_nLastSecond = vNowTime.Second;
			nNowTime = vNowTime.Hour * 10000 + vNowTime.Minute * 100 + vNowTime.Second;
			// The icon value "Nil" means the announcement never shows a panel, yet TriggerActivity
			// below still counts down for it.
			if (TimeCheckHelp.IsTrigger_LimitActivity(nNowTime, m_nTriggerTime) && m_Data.ActivityIcon != "Nil")
			{
				m_nCountDownTime = m_Data.CountDownTime;
				// The open event fires only when the panel goes from hidden to shown, so
				// MainChatBtnOpt moves it up only once.
				if (!m_ActivityObj.activeSelf)
				{
					CEventManager.Instance.FireEvent(EEventType.Event_MainChatBtnOpt, true, EMainChatBtnOpt.Pot_LimitActivity);
				}
				m_ActivityObj.SetActive(true);
			}
			TriggerActivity();
		}
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_InitLimitActivityOpen, InitLimitActivityOpen);
		CEventManager.Instance.RegisterEvent<bool, EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt, MainChatBtnOpt);
		CEventManager.Instance.RegisterEvent(EEventType.Event_LimitActivityTimeOutReset, LimitActivityTimeOutReset);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LimitActivityClose, LimitActivityClose);
	}

	public override void OnDisable()
	{
		IDlist.Clear();
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_InitLimitActivityOpen, InitLimitActivityOpen);
		CEventManager.Instance.UnRegisterEvent<bool, EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt, MainChatBtnOpt);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_LimitActivityTimeOutReset, LimitActivityTimeOutReset);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LimitActivityClose, LimitActivityClose);
	}

	public override void OnDestroy()
	{
		OnDisable();
		m_ActivityObj = null;
		m_ActivityTex = null;
		m_PreviewObj = null;
		m_DoingObj = null;
		m_CountDonwTime = null;
		m_TimeLimitl = null;
		m_GoBtn = null;
		m_TweenRoot = null;
		m_TweenPosition = null;
		m_TweenScale = null;
		m_EffectRoot1 = null;
		m_Data = null;
		m_nLastSecond = -1;
		m_nTriggerTime = -1;
		m_nCountDownTime = -1;
	}

	/// <summary>
	/// Only option value 0 is handled: true moves the panel up 120 units and false moves it back
	/// down. Callers fire true only when the panel was hidden and false only when it was shown,
	/// which keeps the offsets balanced.
	/// </summary>
	private void MainChatBtnOpt(bool bIsOpen, EMainChatBtnOpt eType)
	{
		if (eType != 0)
		{
			return;
		}
		if (bIsOpen)
		{
			m_ActivityObj.transform.localPosition += new Vector3(0f, 120f, 0f);
		}
		else
		{
			m_ActivityObj.transform.localPosition -= new Vector3(0f, 120f, 0f);
		}
	}

	public void InitLimitActivityOpen(int nId)
	{
		// In scene 55 announcements are dropped without recording their ID.
		if (GameManager.gameManager.RunningScene == 55)
		{
			return;
		}
		// The ID is recorded before the table lookup, so an ID with no row is still treated as
		// already seen.
		if (IDlist.Contains(nId))
		{
			return;
		}
		IDlist.Add(nId);
		Tab_LimitActivityBroadcast broadcastTab = DataInstance<Tab_LimitActivityBroadcast>.Instance.GetDataById(nId);
		if (broadcastTab == null)
		{
			return;
		}
		// An accepted announcement cancels the running countdown before it replaces m_Data.
		m_bIsCountDown = false;
		m_nCountDownTime = -1;
		// Hiding the panel here also fires the matching close event, so its 120-unit shift is
		// undone before the new data is shown.
		if (m_ActivityObj.activeSelf)
		{
			m_ActivityObj.SetActive(false);
			CEventManager.Instance.FireEvent(EEventType.Event_MainChatBtnOpt, false, EMainChatBtnOpt.Pot_LimitActivity);
		}
		m_Data = broadcastTab;
		m_PreviewObj.SetActive(false);
		m_DoingObj.SetActive(false);
		m_CountDonwTime.SetActive(false);
		m_GoBtn.SetActive(false);
		GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(m_Data.ActivityIcon, m_ActivityTex));
		bool notYetTriggered;
		// For trigger type 6 the trigger moment is the server open date plus TriggerTime minutes.
		// Both moments are packed as year·10^8 + month·10^6 + day·10^4 + hour·100 + minute, so
		// comparing the numbers compares the moments in time.
		if (broadcastTab.TriggerType == 6)
		{
			DateTime dateTime = GameManager.gameManager.ServerCfg.ServerOpenDate.AddMinutes(broadcastTab.TriggerTime);
			long triggerStamp = dateTime.Year * 100000000L + dateTime.Month * 1000000 + dateTime.Day * 10000 + dateTime.Hour * 100 + dateTime.Minute;
			notYetTriggered = DateTime.Now.Year * 100000000L + DateTime.Now.Month * 1000000 + DateTime.Now.Day * 10000 + DateTime.Now.Hour * 100 + DateTime.Now.Minute <= triggerStamp;
		}
		else
		{
			// Other types read TriggerTime as DHHMM, with Monday as 1 and Sunday (DayOfWeek 0) as
			// 7. Wednesday at 20:15 gives 3·10000 + 2015 = 32015, which counts as not yet
			// triggered when TriggerTime is 32015 or later.
			notYetTriggered = ((((int)DateTime.Now.DayOfWeek != 0) ? ((int)DateTime.Now.DayOfWeek) : 7) * 10000 + DateTime.Now.Hour * 100 + DateTime.Now.Minute <= m_Data.TriggerTime);
		}
		// A CountDownTime of -1 marks an announcement with no countdown, so it always takes the
		// running branch below.
		if (m_Data.CountDownTime != -1 && notYetTriggered)
		{
			m_PreviewObj.SetActive(true);
			m_CountDonwTime.SetActive(true);
			// The panel stays hidden here; Update shows it once the server clock reaches
			// m_nTriggerTime.
			m_nTriggerTime = GetTriggerTime();
			m_bIsCountDown = true;
			InitEffect();
		}
		else
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu);
			if (m_Data.ActivityIcon != "Nil")
			{
				if (!m_ActivityObj.activeSelf)
				{
					CEventManager.Instance.FireEvent(EEventType.Event_MainChatBtnOpt, true, EMainChatBtnOpt.Pot_LimitActivity);
				}
				m_ActivityObj.SetActive(true);
				m_DoingObj.SetActive(true);
				m_GoBtn.SetActive(true);
				InitEffect();
			}
		}
	}

	private void InitEffect()
	{
		// Clearing the effect group first and creating a new effect only under an empty root keeps
		// at most one effect under m_EffectRoot1.
		EffectManager.Instance.RemoveByGroupName("limitActivity");
		if (m_EffectRoot1.transform.childCount <= 0)
		{
			EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_zjm_xianshihuodong_01", m_EffectRoot1, 0, "limitActivity");
		}
	}

	/// <summary>
	/// When the panel is shown, the label reads "00:" followed by the seconds padded to two digits,
	/// so 7 gives "00:07" and 45 gives "00:45". At zero the panel switches from preview to running.
	/// </summary>
	private void TriggerActivity()
	{
		if (m_ActivityObj.activeSelf)
		{
			if (m_nCountDownTime < 0)
			{
				return;
			}
			StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append("00:");
			if (m_nCountDownTime < 10)
			{
				stringBuilder.Append("0");
			}
			stringBuilder.Append(m_nCountDownTime);
			string timeText = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			m_TimeLimitl.text = timeText;
			if (m_nCountDownTime == 0)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_UpdatePreActivityMenu, m_Data.ID);
				m_bIsCountDown = false;
				m_PreviewObj.SetActive(false);
				m_DoingObj.SetActive(true);
				m_CountDonwTime.SetActive(false);
				m_GoBtn.SetActive(true);
			}
			m_nCountDownTime--;
		}
		else if (m_nCountDownTime >= 0)
		{
			if (m_nCountDownTime == 0)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_UpdatePreActivityMenu, m_Data.ID);
				if (IDlist.Contains(m_Data.ID))
				{
					m_bIsCountDown = false;
					m_nCountDownTime--;
					return;
				}
				m_bIsCountDown = false;
				if (m_Data.ActivityIcon != "Nil")
				{
					if (!m_ActivityObj.activeSelf)
					{
						CEventManager.Instance.FireEvent(EEventType.Event_MainChatBtnOpt, true, EMainChatBtnOpt.Pot_LimitActivity);
					}
					m_ActivityObj.SetActive(true);
					m_PreviewObj.SetActive(false);
					m_DoingObj.SetActive(true);
					m_CountDonwTime.SetActive(false);
					m_GoBtn.SetActive(true);
				}
			}
			m_nCountDownTime--;
		}
	}

	/// <summary>
	/// Takes the first OpenTimeList entry, keeps its last four digits as HHMM, and sets that time
	/// on the current server date. It then subtracts CountDownTime seconds and returns HHMMSS. An
	/// entry of 1930 with 300 seconds gives 19:25:00, so 192500; 0002 with 300 rolls back to the
	/// previous day and gives 235700. It returns -1 when the row is missing or the entry is -1.
	/// </summary>
	public int GetTriggerTime()
	{
		Tab_ActivityBase activityData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_Data.ActivityID);
		if (activityData != null)
		{
			int openTime = activityData.OpenTimeList[0];
			if (openTime != -1)
			{
				openTime %= 10000;
				DateTime curServerDateTime = TimeCheckHelp.GetCurServerDateTime();
				DateTime triggerDateTime = new DateTime(curServerDateTime.Year, curServerDateTime.Month, curServerDateTime.Day, openTime / 100, openTime % 100, 0).AddSeconds(-m_Data.CountDownTime);
				return triggerDateTime.Hour * 10000 + triggerDateTime.Minute * 100 + triggerDateTime.Second;
			}
		}
		return -1;
	}

	/// <summary>
	/// Removing the ID is what lets the same broadcast be accepted again by InitLimitActivityOpen.
	/// </summary>
	public void LimitActivityTimeOutReset()
	{
		if (m_ActivityObj.activeSelf)
		{
			ResetEffect();
			CEventManager.Instance.FireEvent(EEventType.Event_MainChatBtnOpt, false, EMainChatBtnOpt.Pot_LimitActivity);
		}
		if (m_Data != null)
		{
			IDlist.Remove(m_Data.ID);
		}
	}

	/// <summary>
	/// The incoming id is compared with ActivityID, not with the broadcast row's own ID.
	/// </summary>
	public void LimitActivityClose(int id)
	{
		if (m_Data != null && m_Data.ActivityID == id)
		{
			LimitActivityTimeOutReset();
		}
	}

	/// <summary>
	/// Returns the tween root to the origin at unit scale and rewinds both tweens, so the next
	/// PlayEffect starts from the beginning.
	/// </summary>
	public void ResetEffect()
	{
		m_ActivityObj.SetActive(false);
		m_TweenRoot.transform.localPosition = Vector3.zero;
		m_TweenRoot.transform.localScale = new Vector3(1f, 1f, 1f);
		m_TweenPosition.ResetToBeginning();
		m_TweenScale.ResetToBeginning();
	}

	private void PlayEffect()
	{
		m_TweenPosition.PlayForward();
		m_TweenScale.PlayForward();
	}

	public void GoBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		// While 1 to 59 seconds of the countdown remain, the click only shows a tip; at zero or
		// below, or at 60 or more, it goes on.
		if (m_nCountDownTime < 60 && m_nCountDownTime > 0)
		{
			MessageTipManager.ShowTips(3369);
			return;
		}
		if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
		{
			MessageTipManager.ShowTips(99244);
			return;
		}
		if (Utils.IsInOtherWorld())
		{
			MessageTipManager.ShowTips(99115);
			return;
		}
		if (m_Data == null)
		{
			return;
		}
		if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 600)
		{
			return;
		}
		Tab_ActivityBase vActivityData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_Data.ActivityID);
		if (vActivityData != null)
		{
			// Activities 43 and 1011 are handled before the panel is hidden, so the panel stays
			// visible for them.
			if (m_Data.ActivityID == 43)
			{
				AutoSearchPoint guildTarget = new AutoSearchPoint(vActivityData.TargetNpcSceneID, vActivityData.TargetNpcPosX, vActivityData.TargetNpcPosZ);
				guildTarget.ChangeSenceType = 3;
				guildTarget.ChangeBindId = GameManager.gameManager.PlayerDataPool.GuildSceneInstId;
				Singleton<ObjManager>.Instance.MainPlayer.CancelAllMoveOpt(false, false);
				// Once the path is walked, AutoPathCallBack puts the main player into auto combat.
				GameManager.gameManager.AutoSearch.BuildPath(guildTarget, true, true, 2f, AutoPathCallBack);
				return;
			}
			if (m_Data.ActivityID == 1011)
			{
				UIManager.ShowUI(396, delegate
				{
					CEventManager.Instance.FireEvent(EEventType.Event_XinHunDaJiPanelType, 2);
				});
				return;
			}
		}
		// From here on the panel is hidden and its offset released before any navigation.
		if (m_ActivityObj.activeSelf)
		{
			m_ActivityObj.SetActive(false);
			CEventManager.Instance.FireEvent(EEventType.Event_MainChatBtnOpt, false, EMainChatBtnOpt.Pot_LimitActivity);
		}
		// These activity IDs need a guild: without one, UI 98 opens and nothing else happens. With
		// one, activity 29 also opens UI 100 and the SearchType dispatch below still runs.
		if (new List<int> { 23, 24, 28, 29 }.Contains(m_Data.ActivityID))
		{
			if (GameManager.gameManager.PlayerDataPool.GuildId > 0)
			{
				int activityID = m_Data.ActivityID;
				if (activityID == 29)
				{
					UIManager.ShowUI(100, delegate
					{
						CEventManager.Instance.FireEvent(EEventType.Event_ShowGuildBattleUI);
					});
				}
			}
			else
			{
				UIManager.ShowUI(98);
				return;
			}
		}
		if (vActivityData == null)
		{
			return;
		}
		// The SearchType chooses how to get there: 0 opens a UI, 1 walks to an NPC, 2, 5 and 6 go
		// through round missions, 3 and 9 send requests, 4 needs a guild, and 18 opens UI 439.
		switch (vActivityData.SearchType)
		{
		case 0:
			int uIID = vActivityData.UIID;
			if (uIID == 73)
			{
				UIManager.ShowUI(73, OnShowSettingUI);
				break;
			}
			switch (uIID)
			{
			case 41:
			{
				int perfectGuaJiSceneId = MiniMapData.GetPerfectGuaJiSceneId();
				if (perfectGuaJiSceneId == -1)
				{
					GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = GameManager.gameManager.RunningScene;
				}
				else
				{
					GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = perfectGuaJiSceneId;
				}
				UIManager.ShowUI(41);
				break;
			}
			case 314:
			{
				Dictionary<int, ECopySceneEnterType> dictionary = new Dictionary<int, ECopySceneEnterType>
				{
					{
						37,
						ECopySceneEnterType.Type_Exp
					},
					{
						39,
						ECopySceneEnterType.Type_TaiGuJiTanXu
					},
					{
						44,
						ECopySceneEnterType.Type_LiTianHuanJing
					},
					{
						45,
						ECopySceneEnterType.Type_XueShiBaoKu
					},
					{
						57,
						ECopySceneEnterType.Type_GuDiMiJing
					},
					{
						58,
						ECopySceneEnterType.Type_TongTianMiShi
					},
					{
						48,
						ECopySceneEnterType.Type_JuHun
					}
				};
				// The dictionary is keyed by the broadcast ID, not ActivityID. An ID that is not
				// one of the seven keys makes the indexer throw KeyNotFoundException.
				ECopySceneEnterType param = dictionary[m_Data.ID];
				UIManager.ShowUI(314, delegate
				{
					if (m_Data.ID == 45)
					{
						UIManager.ClearAllCacheUI();
					}
					CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, param, m_Data);
				});
				break;
			}
			case 347:
				UIManager.ShowUI(347);
				UIManager.ClearAllCacheUI();
				break;
			case 231:
				UIManager.ShowUI(231, WorldBossUILogic.OnItemBtnClick, vActivityData.SubUIID);
				break;
			case 385:
				if (vActivityData.SubUIID != -1)
				{
					UIManager.ShowUI(vActivityData.UIID, delegate
					{
						CEventManager.Instance.FireEvent(EEventType.Event_OnOpenWorldServerUI, vActivityData.SubUIID);
					});
				}
				else
				{
					UIManager.ShowUI(vActivityData.UIID);
				}
				break;
			case 367:
				CSJuLingEnterData.CurSelJuLingEnterId = vActivityData.CopySceneID;
				UIManager.ShowUI(367);
				break;
			default:
				UIManager.ShowUI(vActivityData.UIID);
				break;
			}
			break;
		case 1:
		{
			UIManager.CloseUI(142);
			AutoSearchPoint target2 = new AutoSearchPoint(vActivityData.TargetNpcSceneID, vActivityData.TargetNpcPosX, vActivityData.TargetNpcPosZ);
			target2.ChangeSenceType = 2;
			// Scene 100 uses scene-change type 3 instead of 2.
			if (vActivityData.TargetNpcSceneID == 100)
			{
				target2.ChangeSenceType = 3;
			}
			// OnSelectNPC reads the first callback parameter as the role base ID of the character
			// to select.
			GameManager.gameManager.AutoSearch.BuildPath(target2, true, true, 2f, OnSelectNPC, vActivityData.TargetNpcDataID);
			break;
		}
		case 5:
		{
			UIManager.CloseUI(142);
			MissionUnit roundMission = GameManager.gameManager.MissionManager.GetRoundMission(vActivityData.MissionID);
			// If the round mission is not held yet it is accepted; otherwise pathing starts toward
			// the one already held.
			if (roundMission == null)
			{
				GameManager.gameManager.MissionManager.Mission_Accept(-1, null, vActivityData.MissionID);
			}
			else
			{
				GameManager.gameManager.MissionManager.OnMissionPathSearch(roundMission);
			}
			break;
		}
		case 6:
		{
			// Case 6, like case 4, needs a GuildId of at least 1.
			if (GameManager.gameManager.PlayerDataPool.GuildId < 1)
			{
				MessageTipManager.ShowTips(2201);
			}
			else
			{
				UIManager.ClearAllCacheUI();
				UIManager.CloseUI(142);
				MissionUnit roundMission = GameManager.gameManager.MissionManager.GetRoundMission(vActivityData.MissionID);
				if (roundMission == null)
				{
					GameManager.gameManager.MissionManager.Mission_Accept(-1, null, vActivityData.MissionID);
				}
				else
				{
					GameManager.gameManager.MissionManager.OnMissionPathSearch(roundMission);
				}
			}
			break;
		}
		case 2:
			UIManager.CloseUI(142);
			// A MissionID of -1 does nothing. A held mission only shows a tip, and it is never
			// path-searched as in case 5.
			if (vActivityData.MissionID != -1)
			{
				if (GameManager.gameManager.MissionManager.GetRoundMission(vActivityData.MissionID) != null)
				{
					MessageTipManager.ShowTips(8710);
				}
				else
				{
					GameManager.gameManager.MissionManager.Mission_Accept(-1, null, vActivityData.MissionID);
				}
			}
			break;
		case 3:
		{
			// UI 135 is not opened here; only a PVP rank request is sent.
			if (vActivityData.UIID == 135)
			{
				CG_GetPvpRankData message2 = new CG_GetPvpRankData();
				NetworkSystem.Instance.SendMessage(message2);
			}
			else
			{
				UIManager.ShowUI(vActivityData.UIID);
			}
			break;
		}
		case 4:
		{
			if (GameManager.gameManager.PlayerDataPool.GuildId < 1)
			{
				MessageTipManager.ShowTips(2201);
				break;
			}
			// With a guild, only UIs 270 and 100 do anything; any other UIID leaves the click
			// without effect.
			if (vActivityData.UIID == 270)
			{
				CG_GetGuildBossData message = new CG_GetGuildBossData();
				NetworkSystem.Instance.SendMessage(message);
				UIManager.ShowUI(vActivityData.UIID);
			}
			else if (vActivityData.UIID == 100)
			{
				UIManager.ShowUI(100, delegate
				{
					CEventManager.Instance.FireEvent(EEventType.Event_ShowGuildBattleUI);
				});
			}
			break;
		}
		case 9:
		{
			CG_LadderData cG_LadderData = new CG_LadderData();
			// Sends a ladder data request with LadderType 1 and opens no UI here.
			cG_LadderData.LadderType = 1;
			NetworkSystem.Instance.SendMessage(cG_LadderData);
			break;
		}
		case 18:
			if (vActivityData.UIID == 439)
			{
				UIManager.ShowUI(439);
			}
			break;
		}
	}

	private void OnSelectNPC(object[] vParams)
	{
		int nRoleBaseId = (int)vParams[0];
		// A character that is not found leaves the current target unchanged.
		Obj_Character obj_Character = Singleton<ObjManager>.Instance.FindObjCharacterInSceneByRoleBaseId(nRoleBaseId, true);
		if (obj_Character != null)
		{
			Singleton<ObjManager>.Instance.MainPlayer.OnSelectTarget(obj_Character, true);
		}
	}

	private void OnShowSettingUI(bool bSucc, object[] param)
	{
		CEventManager.Instance.FireEvent(EEventType.Event_GotoCombatSetPanel);
	}

	/// <summary>
	/// Flies the panel toward the button found at Path/BtnName inside the UI named by the broadcast
	/// row. Finishing the scale tween calls ResetEffect, which hides the panel. If the activity row
	/// or that UI is missing, no tween plays and only the close event is fired.
	/// </summary>
	public void ClosePanel()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		Tab_ActivityBase activityTab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_Data.ActivityID);
		if (activityTab != null)
		{
			GameObject uiObj = UIManager.GetUIByName(m_Data.UIName);
			if (uiObj != null)
			{
				Transform flyTarget = uiObj.transform.Find(m_Data.Path + "/" + activityTab.BtnName);
				if (flyTarget == null)
				{
					LogModule.ErrorLog("表 Tab_LimitActivityBroadcast ID 為 " + m_Data.ID + "飛行目標 " + m_Data.UIName + "/" + m_Data.Path + " 路徑配置錯誤!");
					// A bad path resets the panel at once, and that reset already fires the close
					// event, which is why the code returns early.
					LimitActivityTimeOutReset();
					return;
				}
				// TweenRoot's local offset is taken through the target's transform into world
				// space and then back into TweenRoot's local space, so it becomes the tween's end
				// point.
				Vector3 position = flyTarget.gameObject.transform.TransformPoint(m_TweenRoot.transform.localPosition);
				Vector3 localPosition = m_TweenRoot.transform.InverseTransformPoint(position);
				m_TweenPosition.to = localPosition;
				PlayEffect();
			}
		}
		CEventManager.Instance.FireEvent(EEventType.Event_MainChatBtnOpt, false, EMainChatBtnOpt.Pot_LimitActivity);
	}

	private void AutoPathCallBack(params object[] param)
	{
		Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
	}
}
