/*
 * Shows one recharge-or-consume reward activity, picked by the player's stored activity ID, and
 * keeps its reward list and countdown current. OnEnable, which Awake also calls, runs OnClickTag.
 * That resolves the base row and, through a mission data value, the reward row. SwitchTag stores
 * both rows and starts a timer, unless one already exists, whose callback is UpdateCoolDown.
 * UpdatePanel rebuilds the reward rows from the stored rows using GetStage, and it runs again on
 * each update event. Base IDs 101 to 104 choose the end time, counters and stage rules; any other
 * ID gives stage 0 to every row, so no row is listed.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class RechargeAndConsumePanel : ComponentBase
{
	/// <summary>
	/// Countdown timer handle; -1 means none is running, which SwitchTag checks before creating one
	/// and which OnDisable and expiry restore.
	/// </summary>
	private int timerID = -1;

	private GameObject m_ItemObj;

	private UIGrid m_ItemGrid;

	private UILabel m_DescLabel1;

	private UILabel m_DescLabel2;

	private UILabel m_TimeLabel;

	private GameObject itemRoot01;

	private GameObject m_Info;

	private GameObject m_TextureInfo;

	/// <summary>
	/// Stays null until SwitchTag succeeds, which keeps UpdatePanel from doing anything before
	/// then.
	/// </summary>
	private Tab_SYHRechargeAndConsumeReward vCurRechargeTab;

	private Tab_RechargeAndConsumeBase vCurBaseTab;

	public override void Awake()
	{
		// InitAttr must run first, because the attribute list supplies the template, grid and
		// labels that every later method uses.
		InitAttr();
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(gameObject);
		}
		// Registered here and removed only in OnDestroy, so update events still reach UpdatePanel
		// while the panel is disabled.
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRechargeAndConsumePanel, UpdatePanel);
		OnEnable();
	}

	private void InitAttr()
	{
		AttributeList attrList = GetAttrList();
		List<UILabel> lstLabel = attrList.m_lstLabel;
		m_ItemObj = attrList.m_lstGameObj[0];
		m_ItemGrid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
		m_DescLabel1 = lstLabel[0];
		m_DescLabel2 = lstLabel[1];
		m_TimeLabel = lstLabel[2];
		// Find returns null for a missing child and .gameObject then throws, so the prefab needs
		// children named LabelInfo and TextureInfo.
		m_Info = transform.Find("LabelInfo").gameObject;
		m_TextureInfo = transform.Find("TextureInfo").gameObject;
	}

	public override void OnEnable()
	{
		OnClickTag();
	}

	public override void OnDisable()
	{
		// The next OnEnable goes through SwitchTag, which sees -1 here and creates a fresh timer.
		TimerManager.Inst.RemoveTimer(timerID);
		timerID = -1;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRechargeAndConsumePanel, UpdatePanel);
	}

	public void UpdateCoolDown(object o)
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		if (vCurBaseTab == null)
		{
			return;
		}
		TimeSpan timeSpan = TimeSpan.Zero;
		// IDs 101 to 104 each read their own end time. Any other ID leaves the span at zero, which
		// the expiry check below treats as ended.
		if (vCurBaseTab.ID == 101)
		{
			timeSpan = serverCfg.OneRechargeEndTime - ServerTimeHelper.GetCurDateTime();
		}
		else if (vCurBaseTab.ID == 102)
		{
			timeSpan = serverCfg.OneConsumeEndTime - ServerTimeHelper.GetCurDateTime();
		}
		else if (vCurBaseTab.ID == 103)
		{
			timeSpan = serverCfg.TotalRechargeEndTime - ServerTimeHelper.GetCurDateTime();
		}
		else if (vCurBaseTab.ID == 104)
		{
			timeSpan = serverCfg.TotalConsumeEndTime - ServerTimeHelper.GetCurDateTime();
		}
		// Only the two largest units are shown. For example, 1 day 5 h 30 min left gives 1, Day,
		// 5, Hour, and 45 min left gives just 45 and the minute unit.
		if (timeSpan.Days > 0)
		{
			m_TimeLabel.text = timeSpan.Days + Utils.Day + timeSpan.Hours + Utils.Hour;
		}
		else if (timeSpan.Hours > 0)
		{
			m_TimeLabel.text = timeSpan.Hours + Utils.Hour + timeSpan.Minutes + Utils.Minute;
		}
		else
		{
			m_TimeLabel.text = timeSpan.Minutes + Utils.Minute;
		}
		// This runs after the formatting so the ended text replaces it. The timer is removed and
		// -1 restored so a later SwitchTag can start a new one.
		if (timeSpan.TotalSeconds <= 0.0)
		{
			m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1667049);
			TimerManager.Inst.RemoveTimer(timerID);
			timerID = -1;
			CEventManager.Instance.FireEvent(EEventType.Event_CheckXianYuTag);
		}
	}

	/// <summary>
	/// The reward row's ID is the mission data value named by the base row's RewardMD. If either
	/// lookup fails, the method returns early, keeping the previous rows and starting no timer.
	/// </summary>
	private void SwitchTag(int nObjId)
	{
		Tab_RechargeAndConsumeBase dataById = DataInstance<Tab_RechargeAndConsumeBase>.Instance.GetDataById(nObjId);
		if (dataById == null)
		{
			return;
		}
		Tab_SYHRechargeAndConsumeReward dataById2 = DataInstance<Tab_SYHRechargeAndConsumeReward>.Instance.GetDataById(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.RewardMD));
		if (dataById2 == null)
		{
			return;
		}
		vCurBaseTab = dataById;
		vCurRechargeTab = dataById2;
		// Repeated tab switches reuse the running timer, which reads vCurBaseTab at every tick and
		// so follows the new tab.
		if (timerID < 0)
		{
			timerID = TimerManager.Inst.CreateTimer(0f, 1f, -1, false, UpdateCoolDown);
		}
		// Calling it directly fills the label at once instead of waiting for the first tick.
		UpdateCoolDown(null);
		UpdatePanel();
	}

	public void OnClickTag()
	{
		SwitchTag(GameManager.gameManager.PlayerDataPool.RechargeAndConsume);
	}

	/// <summary>
	/// Three passes make the grid list stage 1 rows first, then stage 3, then stage 2.
	/// </summary>
	public void UpdatePanel()
	{
		// Needs vCurRechargeTab set; if SwitchTag has never succeeded, an update event arriving
		// here leaves the panel as it is.
		if (vCurRechargeTab == null)
		{
			return;
		}
		NGUITools.HideChildren(m_ItemGrid, itemRoot01);
		for (int i = 0; i < vCurRechargeTab.Count; i++)
		{
			// A row is skipped when no Tab_SYHBonusByStage row exists at AwardIndex + i or its
			// gold threshold is negative. RechargeAndConsumeTag.Init reads that bonus row without
			// checking it, so every pass needs this filter.
			if (DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(vCurRechargeTab.AwardIndex + i) == null || vCurRechargeTab.GoldList[i] < 0)
			{
				continue;
			}
			int stage = GetStage(i);
			if (stage == 1)
			{
				GameObject child = NGUITools.GetChild(m_ItemGrid.gameObject, itemRoot01, m_ItemObj);
				RechargeAndConsumeTag rechargeAndConsumeTag = this.CheckAndAddComp<RechargeAndConsumeTag>(child);
				// The index i is passed on, and the tag later sends it back as the reward ID.
				rechargeAndConsumeTag.Init(vCurRechargeTab, vCurBaseTab, stage, i);
			}
		}
		for (int j = 0; j < vCurRechargeTab.Count; j++)
		{
			if (DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(vCurRechargeTab.AwardIndex + j) == null || vCurRechargeTab.GoldList[j] < 0)
			{
				continue;
			}
			int stage2 = GetStage(j);
			if (stage2 == 3)
			{
				GameObject child2 = NGUITools.GetChild(m_ItemGrid.gameObject, itemRoot01, m_ItemObj);
				RechargeAndConsumeTag rechargeAndConsumeTag2 = this.CheckAndAddComp<RechargeAndConsumeTag>(child2);
				rechargeAndConsumeTag2.Init(vCurRechargeTab, vCurBaseTab, stage2, j);
			}
		}
		for (int k = 0; k < vCurRechargeTab.Count; k++)
		{
			if (DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(vCurRechargeTab.AwardIndex + k) == null || vCurRechargeTab.GoldList[k] < 0)
			{
				continue;
			}
			int stage3 = GetStage(k);
			if (stage3 == 2)
			{
				GameObject child3 = NGUITools.GetChild(m_ItemGrid.gameObject, itemRoot01, m_ItemObj);
				RechargeAndConsumeTag rechargeAndConsumeTag3 = this.CheckAndAddComp<RechargeAndConsumeTag>(child3);
				rechargeAndConsumeTag3.Init(vCurRechargeTab, vCurBaseTab, stage3, k);
			}
		}
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		// 101 hides the description block. 102 to 104 show the reward row's description and the
		// matching activity count from mission data.
		switch (vCurBaseTab.ID)
		{
		case 101:
			m_Info.SetActive(value: false);
			break;
		case 102:
		{
			m_Info.SetActive(value: true);
			m_DescLabel1.text = StrDictionary.GetClientDictionaryString(vCurRechargeTab.DescStrId);
			UILabel descLabel = m_DescLabel2;
			MissionManager missions2 = GameManager.gameManager.MissionManager;
			EMissionDataId missionDataId2 = EMissionDataId.EMD_OneConsumeActivityCount;
			descLabel.text = missions2.Missions.GetMissionDataById(missionDataId2).ToString();
			break;
		}
		case 103:
		{
			m_Info.SetActive(value: true);
			m_DescLabel1.text = StrDictionary.GetClientDictionaryString(vCurRechargeTab.DescStrId);
			UILabel descLabel2 = m_DescLabel2;
			MissionManager missions3 = GameManager.gameManager.MissionManager;
			EMissionDataId missionDataId3 = EMissionDataId.EMD_TotalRechargeActivityCount;
			descLabel2.text = missions3.Missions.GetMissionDataById(missionDataId3).ToString();
			break;
		}
		case 104:
		{
			m_Info.SetActive(value: true);
			m_DescLabel1.text = StrDictionary.GetClientDictionaryString(vCurRechargeTab.DescStrId);
			UILabel descLabel3 = m_DescLabel2;
			MissionManager missions = GameManager.gameManager.MissionManager;
			EMissionDataId missionDataId = EMissionDataId.EMD_TotalConsumeActivityCount;
			descLabel3.text = missions.Missions.GetMissionDataById(missionDataId).ToString();
			break;
		}
		}
		m_ItemGrid.Reposition();
		// The grid's parent must carry a UIScrollView, or GetComponent returns null and this line
		// throws.
		m_ItemGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
		UpdateTextureInfo();
	}

	/// <summary>
	/// Shows only the TextureInfo child whose name, parsed as an integer, equals the base ID. Every
	/// child name must be numeric, because int.Parse throws otherwise.
	/// </summary>
	private void UpdateTextureInfo()
	{
		for (int i = 0; i < m_TextureInfo.transform.childCount; i++)
		{
			if (int.Parse(m_TextureInfo.transform.GetChild(i).name) == vCurBaseTab.ID)
			{
				m_TextureInfo.transform.GetChild(i).gameObject.SetActive(value: true);
			}
			else
			{
				m_TextureInfo.transform.GetChild(i).gameObject.SetActive(value: false);
			}
		}
	}

	private int GetStage(int nIndex)
	{
		int result = 0;
		if (vCurBaseTab.ID == 101)
		{
			// For 101, each row has its own value at 330 + nIndex, read as value % 100 and value /
			// 100. Example: 1203 gives 3 > 0, so stage 1; 500 gives 0 and 5 < 99, so stage 3; 9900
			// gives 0 and 99, so stage 2.
			int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(330 + nIndex));
			if (missionDataById % 100 > 0)
			{
				result = 1;
			}
			else if (missionDataById / 100 < 99)
			{
				result = 3;
			}
			else
			{
				result = 2;
			}
		}
		else if (vCurBaseTab.ID == 102)
		{
			// For 102 to 104, one shared count is compared with the row's gold threshold, and one
			// bit field holds a flag per row. Threshold reached with bit nIndex set gives 2,
			// reached with the bit clear gives 1, and not reached gives 3.
			int missionDataById2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OneConsumeActivityStage);
			if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OneConsumeActivityCount) >= vCurRechargeTab.GoldList[nIndex])
			{
				if (BitOperator.GetBitFlag(missionDataById2, nIndex))
				{
					result = 2;
					return result;
				}
				result = 1;
			}
			else
			{
				result = 3;
			}
		}
		else if (vCurBaseTab.ID == 103)
		{
			int missionDataById3 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeActivityStage);
			if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeActivityCount) >= vCurRechargeTab.GoldList[nIndex])
			{
				if (BitOperator.GetBitFlag(missionDataById3, nIndex))
				{
					result = 2;
					return result;
				}
				result = 1;
			}
			else
			{
				result = 3;
			}
		}
		else if (vCurBaseTab.ID == 104)
		{
			int missionDataById4 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalConsumeActivityStage);
			if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalConsumeActivityCount) >= vCurRechargeTab.GoldList[nIndex])
			{
				if (BitOperator.GetBitFlag(missionDataById4, nIndex))
				{
					result = 2;
					return result;
				}
				result = 1;
			}
			else
			{
				result = 3;
			}
		}
		return result;
	}
}
