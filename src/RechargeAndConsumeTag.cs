/*
 * Draws one reward row of the recharge-and-consume panel. The panel calls Init with the current
 * reward and base rows, the row's stage and its index, and Init shows the matching state object,
 * gold threshold, counters and reward items. Awake wires the two buttons. OnClickOpen checks the
 * activity's end time and then sends a request carrying the base ID and the row index;
 * OnClickRecharge opens another UI chosen by base ID.
 */
using System;
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

public class RechargeAndConsumeTag : ComponentBase
{
	private GameObject m_Stage1;

	private GameObject m_CanOpen1;

	private GameObject m_NoOpen1;

	private GameObject m_Opened1;

	public UILabel m_CanOpenLabel;

	public UILabel m_OpenTimeLabel;

	private GameObject m_LabelInfo;

	public UILabel m_GoldLabel;

	public UIGrid m_ItemList;

	private GameObject m_ItemObj;

	private GameObject effectObj;

	private Tab_SYHRechargeAndConsumeReward vCurRewardTab;

	private Tab_RechargeAndConsumeBase vCurBaseTab;

	/// <summary>
	/// Row index into the reward row's lists, sent as RewardId by OnClickOpen.
	/// </summary>
	private int Index;

	private string effectName = "WSUIeffect/WS_UI_anniutishi_01_small";

	private int m_BitNum;

	public override void Awake()
	{
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(6001);
		AttributeList attrList = GetAttrList();
		m_CanOpenLabel = attrList.m_lstLabel[0];
		m_OpenTimeLabel = attrList.m_lstLabel[1];
		m_GoldLabel = attrList.m_lstLabel[2];
		m_ItemList = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
		effectObj = attrList.m_lstGameObj[1];
		m_ItemObj = attrList.m_lstGameObj[2];
		m_Stage1 = attrList.m_lstGameObj[3];
		m_CanOpen1 = attrList.m_lstGameObj[4];
		m_NoOpen1 = attrList.m_lstGameObj[5];
		m_Opened1 = attrList.m_lstGameObj[6];
		m_LabelInfo = attrList.m_lstGameObj[7];
		// Button 1 sends the open request and button 0 opens the recharge or consume UI.
		attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickOpen));
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickRecharge));
		OnEnable();
		// The effect is created once under effectObj; Init hides effectObj, and Delay shows it
		// again.
		EffectManager.Instance.CreateEffect(effectName, effectObj, 0, effectName, -1, null);
	}

	/// <summary>
	/// Must run after Awake, since it uses the objects Awake looked up. All three state objects are
	/// hidden first, so only the one matching nStage 1, 2 or 3 ends up visible; any other stage
	/// leaves all three hidden.
	/// </summary>
	public void Init(Tab_SYHRechargeAndConsumeReward vRewardTab, Tab_RechargeAndConsumeBase vBaseId, int nStage, int nIndex)
	{
		vCurBaseTab = vBaseId;
		vCurRewardTab = vRewardTab;
		Index = nIndex;
		m_CanOpen1.SetActive(value: false);
		m_NoOpen1.SetActive(value: false);
		m_Opened1.SetActive(value: false);
		m_GoldLabel.text = StrDictionary.GetClientDictionaryString(vRewardTab.GoldStrId, vRewardTab.GoldList[nIndex]);
		// Only base ID 101 shows the per-row counter labels; every other ID hides them.
		if (vBaseId.ID == 101)
		{
			m_CanOpenLabel.gameObject.SetActive(value: true);
			m_LabelInfo.gameObject.SetActive(value: true);
			m_OpenTimeLabel.gameObject.SetActive(value: true);
			if (nStage == 1)
			{
				m_CanOpen1.SetActive(value: true);
			}
			else if (nStage == 2)
			{
				m_Opened1.SetActive(value: true);
			}
			else if (nStage == 3)
			{
				m_NoOpen1.SetActive(value: true);
				// Base IDs 101 and 103 get one not-reached text, and 102 and 104 get another.
				if (vCurBaseTab.ID == 101 || vCurBaseTab.ID == 103)
				{
					m_NoOpen1.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2003259);
				}
				else
				{
					m_NoOpen1.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662025);
				}
			}
			// This is the same two-part value the panel's GetStage reads. For 1203, the counter
			// shows 3 and the time label shows (12/99).
			int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(330 + nIndex));
			m_CanOpenLabel.text = (missionDataById % 100).ToString();
			StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append("(");
			stringBuilder.Append(missionDataById / 100);
			stringBuilder.Append("/99)");
			string text = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			m_OpenTimeLabel.text = text;
			if (missionDataById % 100 == 1)
			{
				m_CanOpen1.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1990003);
			}
			else
			{
				m_CanOpen1.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1990003);
			}
		}
		else
		{
			m_LabelInfo.gameObject.SetActive(value: false);
			m_CanOpenLabel.gameObject.SetActive(value: false);
			m_OpenTimeLabel.gameObject.SetActive(value: false);
			if (nStage == 1)
			{
				m_CanOpen1.SetActive(value: true);
			}
			else if (nStage == 2)
			{
				m_Opened1.SetActive(value: true);
			}
			else if (nStage == 3)
			{
				m_NoOpen1.SetActive(value: true);
				if (vCurBaseTab.ID == 101 || vCurBaseTab.ID == 103)
				{
					m_NoOpen1.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2003259);
				}
				else
				{
					m_NoOpen1.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662025);
				}
			}
		}
		// The panel creates only rows whose bonus row exists, so this lookup is not null-checked.
		Tab_SYHBonusByStage dataById = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(vRewardTab.AwardIndex + nIndex);
		int num = 0;
		// num counts only the items shown, so a negative ID takes no child slot. Example: IDs [5,
		// -1, 7] with three existing children fill children 0 and 1, and the loop below hides
		// child 2.
		for (int i = 0; i < dataById.ItemIDList.Count; i++)
		{
			if (dataById.ItemIDList[i] < 0)
			{
				continue;
			}
			num++;
			CItem cItem = new CItem();
			cItem.ItemId = dataById.ItemIDList[i];
			GameObject gameObject = null;
			// Items reuse the child at the same index as their position among the shown items.
			if (num - 1 < m_ItemList.transform.childCount)
			{
				gameObject = m_ItemList.transform.GetChild(num - 1).gameObject;
			}
			else
			{
				gameObject = NGUITools.AddChild(m_ItemList.gameObject, m_ItemObj, false);
			}
			cItem.ItemCount = dataById.ItemNumList[i];
			UIItemCtrl uIItemCtrl = this.CheckAndAddComp<UIItemCtrl>(gameObject);
			uIItemCtrl.ChangeItem(cItem, m_BitNum);
			uIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
			gameObject.SetActive(value: true);
		}
		for (int j = num; j < m_ItemList.transform.childCount; j++)
		{
			m_ItemList.transform.GetChild(j).gameObject.SetActive(value: false);
		}
		m_ItemList.Reposition();
		// Turned off here and back on by Delay after its first yield, so each Init switches the
		// effect off and on.
		effectObj.SetActive(value: false);
		AddAndProcessCoroutine(Delay());
	}

	private System.Collections.IEnumerator Delay()
	{
		yield return 0;
		effectObj.SetActive(value: true);
	}

	public void OnClickRecharge()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// 101 and 103 open one UI, and every other ID opens another.
		if (vCurBaseTab.ID == 101 || vCurBaseTab.ID == 103)
		{
			UIManager.ShowUI(881);
		}
		else
		{
			UIManager.ShowUI(18);
		}
	}

	/// <summary>
	/// Once the server time is past the activity's end time, a tip is shown and nothing is sent.
	/// </summary>
	public void OnClickOpen()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		// Starting from the current time means that for an unlisted base ID the check below fails
		// and the request is still sent. 10106 reads the merge recharge end time.
		DateTime dateTime = curDateTime;
		if (vCurBaseTab.ID == 101)
		{
			dateTime = serverCfg.OneRechargeEndTime;
		}
		else if (vCurBaseTab.ID == 102)
		{
			dateTime = serverCfg.OneConsumeEndTime;
		}
		else if (vCurBaseTab.ID == 103)
		{
			dateTime = serverCfg.TotalRechargeEndTime;
		}
		else if (vCurBaseTab.ID == 104)
		{
			dateTime = serverCfg.TotalConsumeEndTime;
		}
		else if (vCurBaseTab.ID == 10106)
		{
			dateTime = serverCfg.MergeTotalRechargeEndTime;
		}
		if (curDateTime > dateTime)
		{
			MessageTipManager.ShowTips(151008);
			return;
		}
		CG_RechargeAndConsumeActivity_Ask cG_RechargeAndConsumeActivity_Ask = new CG_RechargeAndConsumeActivity_Ask();
		cG_RechargeAndConsumeActivity_Ask.BaseId = vCurBaseTab.ID;
		// RewardId is the row index from Init, not a table ID.
		cG_RechargeAndConsumeActivity_Ask.RewardId = Index;
		NetworkSystem.Instance.SendMessage(cG_RechargeAndConsumeActivity_Ask);
	}
}
