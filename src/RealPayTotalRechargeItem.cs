/*
 * Shows one reward-tier row in the recharge panel: the required amount, the first reward item and
 * a state marker, and lets the player claim the tier. The panel calls Init with the tier, the
 * activity id and a state code. The claim click checks the activity's end time first and then
 * sends a request with Action 1 and the tier id.
 */
using System;
using Games.Item;
using Garrevex;
using UnityEngine;

public class RealPayTotalRechargeItem : ComponentBase
{
	private GameObject m_ItemObj;

	private GameObject m_CanOpenBtn;

	private GameObject m_OpenedObj;

	private UILabel m_MoneyLabel;

	private int ActivityId = -1;

	private int baseTabID = -1;

	private Tab_RealPayTotalRecharge m_RealPayTotalRechargeTab;

	/// <summary>
	/// Item display flags read once in Awake and passed to every item shown.
	/// </summary>
	private int m_BitNum;

	public override void Awake()
	{
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(22011);
		AttributeList attrList = GetAttrList();
		m_ItemObj = attrList.m_lstGameObj[0];
		m_CanOpenBtn = attrList.m_lstGameObj[1];
		m_OpenedObj = attrList.m_lstGameObj[2];
		m_MoneyLabel = attrList.m_lstLabel[0];
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickOpen));
	}

	public void Init(Tab_RealPayTotalRecharge vTab, int activityId, int rewardState)
	{
		if (vTab != null)
		{
			m_RealPayTotalRechargeTab = vTab;
			ActivityId = activityId;
			baseTabID = GetBaseIdByActivityId();
			// Integer division drops the remainder; for example, 64850 shows as 648.
			m_MoneyLabel.text = string.Format(StrDictionary.GetClientDictionaryString(60007003), vTab.RechargeNum / 100);
			UIItemCtrl uIItemCtrl = CheckAndAddComp<UIItemCtrl>(m_ItemObj);
			CItem cItem = new CItem();
			// Only the first reward item and its count are shown.
			cItem.ItemId = vTab.RewardItemIdList[0];
			cItem.ItemCount = vTab.RewardItemNumList[0];
			uIItemCtrl.ChangeItem(cItem, m_BitNum);
			uIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
			UpdateBtnState(rewardState);
		}
	}

	private void UpdateBtnState(int rewardState)
	{
		// State 2 shows the claim button and state 1 shows the opened marker; state 3 shows
		// neither.
		m_CanOpenBtn.gameObject.SetActive(rewardState == 2);
		m_OpenedObj.SetActive(rewardState == 1);
	}

	private int GetBaseIdByActivityId()
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		if (serverCfg.NewRechargeActivities == null)
		{
			return -1;
		}
		for (int i = 0; i < serverCfg.NewRechargeActivities.Count; i++)
		{
			if (serverCfg.NewRechargeActivities[i].ActivityId == ActivityId)
			{
				return serverCfg.NewRechargeActivities[i].BaseId;
			}
		}
		return -1;
	}

	/// <summary>
	/// Matches on BaseId; when nothing matches, 1970-01-01 is returned, so the claim click shows
	/// the expired tip.
	/// </summary>
	private DateTime GetEndTime(int baseId)
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		if (serverCfg.NewRechargeActivities == null)
		{
			return new DateTime(1970, 1, 1);
		}
		for (int i = 0; i < serverCfg.NewRechargeActivities.Count; i++)
		{
			if (serverCfg.NewRechargeActivities[i].BaseId == baseId)
			{
				return new DateTime(serverCfg.NewRechargeActivities[i].EndTime);
			}
		}
		return new DateTime(1970, 1, 1);
	}

	public void OnClickRecharge()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		UIManager.ShowUI(309);
	}

	public void OnClickOpen()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		_ = GameManager.gameManager.ServerCfg;
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		DateTime endTime = GetEndTime(baseTabID);
		// Past the end time only a tip is shown and no request is sent.
		if (curDateTime > endTime)
		{
			MessageTipManager.ShowTips(151008);
			return;
		}
		CG_RechargeActivity_Ask cG_RechargeActivity_Ask = new CG_RechargeActivity_Ask();
		cG_RechargeActivity_Ask.ActivityId = ActivityId;
		cG_RechargeActivity_Ask.Action = 1;
		// Param carries the tier's table id, which identifies the tier being claimed.
		cG_RechargeActivity_Ask.Param = m_RealPayTotalRechargeTab.Id;
		NetworkSystem.Instance.SendMessage(cG_RechargeActivity_Ask);
	}
}
