/*
 * Shows the guild dinner panel: whether the activity is open now and how many of three group
 * points were completed today. Init decides openness from the activity's time table, while
 * UpdatePanel takes it from the bool sent with Event_UpdateGuildDinnerStageCount. Both call
 * UpdateStage when open. A button opens guild chat or shows a tip depending on the player's
 * question state.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class GuildDinnerStageUILogic : ComponentBase
{
	private UILabel m_tipLabel;

	private GameObject m_openPanel;

	private GameObject m_closePanel;

	private UILabel m_stageLabel;

	private int nStage;

	/// <summary>
	/// Group point ids 251 through 253 inclusive are the ones counted by UpdateStage.
	/// </summary>
	private const int GP_StartId = 251;

	private const int GP_EndId = 253;

	public override void Awake()
	{
		AttributeList attrList = GetAttrList();
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		m_openPanel = lstGameObj[0];
		m_closePanel = lstGameObj[1];
		List<UILabel> lstLabel = attrList.m_lstLabel;
		m_tipLabel = lstLabel[0];
		m_stageLabel = lstLabel[1];
		// The first UIButton in the attribute list opens the question handling in OnClickGuildQA.
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickGuildQA));
		OnEnable();
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateGuildDinnerStageCount, UpdatePanel);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateGuildDinnerStageCount, UpdatePanel);
	}

	public override void OnDestroy()
	{
		// Unregisters here too, so the handler does not stay registered after destruction.
		OnDisable();
	}

	public void OnShow()
	{
		// Does nothing before initialization, since Init touches the panels cached in Awake.
		if (IsInited)
		{
			nStage = 0;
			Init();
		}
	}

	public void Init()
	{
		if (IsOpenRightTime())
		{
			m_openPanel.SetActive(value: true);
			m_closePanel.SetActive(value: false);
			m_tipLabel.text = StrDictionary.GetClientDictionaryString(10280);
			UpdateStage();
		}
		else
		{
			m_tipLabel.text = StrDictionary.GetClientDictionaryString(10281);
			m_openPanel.SetActive(value: false);
			m_closePanel.SetActive(value: true);
		}
	}

	public void UpdatePanel(bool isOpen = true)
	{
		if (isOpen)
		{
			m_openPanel.SetActive(value: true);
			m_closePanel.SetActive(value: false);
			m_tipLabel.text = StrDictionary.GetClientDictionaryString(10280);
			UpdateStage();
		}
		else
		{
			m_tipLabel.text = StrDictionary.GetClientDictionaryString(10281);
			m_openPanel.SetActive(value: false);
			m_closePanel.SetActive(value: true);
		}
	}

	private static int GetMissionMD(EMissionDataId eMissionDataId)
	{
		return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(eMissionDataId);
	}

	public void UpdateStage()
	{
		nStage = 0;
		for (int i = GP_StartId; i <= GP_EndId; i++)
		{
			Tab_GroupPoint groupPoint = DataInstance<Tab_GroupPoint>.Instance.GetDataById(i);
			// Rows that are missing or have LimitIndex -1 are not counted.
			if (groupPoint == null || groupPoint.LimitIndex == -1)
			{
				continue;
			}
			int dateMod = 1000000;
			int year = ServerTimeHelper.GetCurDateTime().Year;
			int month = ServerTimeHelper.GetCurDateTime().Month;
			int day = ServerTimeHelper.GetCurDateTime().Day;
			// year * 10000 + month * 100 + day packs the date as digits. % 1000000 keeps the last
			// two year digits followed by month and day.
			int todayDate = (year * 10000 + month * 100 + day) % dateMod;
			// Each group point's stored date lives in mission data id 685 + LimitIndex and is
			// reduced with the same modulus before comparing.
			int id = 685 + groupPoint.LimitIndex;
			int missionMD = GetMissionMD((EMissionDataId)id);
			int stageDate = missionMD % dateMod;
			if (todayDate == stageDate)
			{
				nStage++;
			}
		}
		if (nStage > 3)
		{
			nStage = 3;
		}
		m_stageLabel.text = "[34BA45]" + nStage + "/3";
	}

	private bool IsOpenRightTime()
	{
		bool result = false;
		Tab_GuildActiveBase guildActiveTab = DataInstance<Tab_GuildActiveBase>.Instance.GetDataById(2);
		if (guildActiveTab == null)
		{
			LogModule.ErrorLog("Can not Get The GuildActiveBase Tabel");
			return result;
		}
		Tab_ActivityBase activityTab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(guildActiveTab.ActivityID);
		if (activityTab == null)
		{
			LogModule.ErrorLog("Can not Get The ActivityBase Tabel");
			return result;
		}
		// The scan stops at the first -1 in either list, and EndTimeList must be at least as long
		// as the open entries reached. The activity is open if any begin/end pair both trigger.
		for (int i = 0; i < activityTab.OpenTimeList.Count && activityTab.OpenTimeList[i] != -1 && activityTab.EndTimeList[i] != -1; i++)
		{
			if (TimeCheckHelp.Instance.IsTrigger_BeginTime((ETimeType)activityTab.OpenTimeType, activityTab.OpenTimeList[i]) && TimeCheckHelp.Instance.IsTrigger_EndTime((ETimeType)activityTab.OpenTimeType, activityTab.EndTimeList[i]))
			{
				result = true;
				break;
			}
		}
		return result;
	}

	private void OnClickGuildQA()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		// A positive question id opens the guild chat channel. Otherwise the guild creator and
		// other members get different tips.
		if (GameManager.gameManager.PlayerDataPool.GuildDinnerQuestionId > 0)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_OpenChat, EChannalType.GUILD);
		}
		else if (GameManager.gameManager.GuildManager.CurGuild.CreatorGuidId == Singleton<ObjManager>.Instance.MainPlayer.GUID)
		{
			MessageTipManager.ShowTips(10291);
		}
		else
		{
			MessageTipManager.ShowTips(10292);
		}
	}
}
