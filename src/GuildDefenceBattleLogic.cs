/*
 * Displays guild defence battle status from GuildManager: state text, kill count, added
 * experience, HuaShen experience and a countdown warning. Init redraws all of these from the
 * current data and runs on enable and on Event_UpdateGuildDefence. The update timer created in
 * Awake drives Update, which re-renders only the countdown label from the stored EndTime.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class GuildDefenceBattleLogic : ComponentBase
{
	private UILabel State;

	private UILabel KillCount;

	private UILabel AddExp;

	private UILabel WaitLabel;

	private UILabel TargetLabel;

	private UILabel Warnning;

	private GameObject WaitPanel;

	private GameObject TargetPanel;

	private GameObject WarnPanel;

	/// <summary>
	/// Countdown target for the warning label. A negative value means no countdown, and
	/// UpdateSpecial then writes nothing.
	/// </summary>
	private long EndTime = -1L;

	private UILabel m_HuaShenExp;

	/// <summary>
	/// Read from GameManager on every access, so each redraw sees the current data.
	/// </summary>
	private GuildDefenceData GuildDefence => GameManager.gameManager.GuildManager.GuildDefenceBattle;

	public override void Awake()
	{
		WaitPanel = transform.Find("Wait").gameObject;
		TargetPanel = transform.Find("Target").gameObject;
		WarnPanel = transform.Find("Warn").gameObject;
		// Labels are taken by position; the attribute list needs at least 7 labels in this order.
		List<UILabel> lstLabel = GetAttrList().m_lstLabel;
		State = lstLabel[0];
		KillCount = lstLabel[1];
		AddExp = lstLabel[2];
		WaitLabel = lstLabel[3];
		TargetLabel = lstLabel[4];
		Warnning = lstLabel[5];
		m_HuaShenExp = lstLabel[6];
		m_HuaShenExp.gameObject.SetActive(false);
		OnEnable();
		CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	public override void OnEnable()
	{
		Init();
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGuildDefence, Init);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeExpBar, SetHuaShenExpShow);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGuildDefence, Init);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeExpBar, SetHuaShenExpShow);
	}

	public override void Update()
	{
		UpdateSpecial();
	}

	public void Init()
	{
		ResetGuildDefenceState(GuildDefence.State);
		ResetKillCount(GuildDefence.KillCount);
		ResetAddExp(GuildDefence.AddExp);
		SetHuaShenExpShow();
		ResetWarnPanel(GuildDefence.SpecialNextTime);
	}

	private void ResetGuildDefenceState(int nState)
	{
		// Resets to the default color first, because only the IsCheckBegin case overrides it.
		UIManager.SetLabelColor(State, "[5FFFB9ff]");
		// State 0 shows one of two waiting texts. Any other state uses a text formatted with the
		// state number.
		if (nState == 0)
		{
			if (GuildDefence.IsCheckBegin)
			{
				UIManager.SetLabel(State, StrDictionary.GetClientDictionaryString(10437));
				UIManager.SetLabelColor(State, "[FF5D6Bff]");
			}
			else
			{
				UIManager.SetLabel(State, StrDictionary.GetClientDictionaryString(10416));
			}
		}
		else
		{
			UIManager.SetLabel(State, StrDictionary.GetClientDictionaryString(10415, nState));
		}
		ResetDescPanel(nState);
	}

	private void ResetKillCount(int nCount)
	{
		UIManager.SetLabel(KillCount, nCount.ToString());
	}

	private void ResetAddExp(long lExp)
	{
		UIManager.SetLabel(AddExp, Utils.GetBigValueString(lExp));
	}

	private void ResetDescPanel(int nState)
	{
		// Exactly one of the wait and target panels is active, chosen by whether the state is 0.
		WaitPanel.SetActive(nState == 0);
		TargetPanel.SetActive(nState != 0);
		if (nState == 0)
		{
			UIManager.SetLabel(WaitLabel, StrDictionary.GetClientDictionaryString(10434));
		}
		else
		{
			UIManager.SetLabel(TargetLabel, StrDictionary.GetClientDictionaryString(10417));
		}
	}

	private void ResetWarnPanel(long lEndTime)
	{
		EndTime = lEndTime;
		if (lEndTime < 0)
		{
			WarnPanel.SetActive(value: false);
		}
		else
		{
			WarnPanel.SetActive(value: true);
		}
		// Called once right away so the warning text is correct before the next timer tick.
		UpdateSpecial();
	}

	private void UpdateSpecial()
	{
		if (EndTime >= 0)
		{
			UIManager.SetLabel(Warnning, StrDictionary.GetClientDictionaryString(10404, UITool.GetLeftTime(EndTime)));
		}
	}

	private void SetHuaShenExpShow()
	{
		if (GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp(-1))
		{
			if (!m_HuaShenExp.gameObject.activeSelf)
			{
				m_HuaShenExp.gameObject.SetActive(true);
			}
			// Shows AddHuaShenExp read fresh from the guild defence data, not a cached copy.
			UIManager.SetLabel(m_HuaShenExp, Utils.GetExpString(GuildDefence.AddHuaShenExp));
		}
		else if (m_HuaShenExp.gameObject.activeSelf)
		{
			m_HuaShenExp.gameObject.SetActive(false);
		}
	}
}
