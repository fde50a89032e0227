/*
 * Runs a lucky-roll wheel panel with eight prize slots on a rotating panel, ticket counters for
 * one, ten and "more" draws, a countdown to the activity end and a sorted list of mission rows.
 * Each draw button checks the ticket count in the backpack, offers an OK/Cancel box when short,
 * and sends a CG_TimeLimitActivity_Ask for activity 26 with SelectIndex 1, 2 or 3. Results come
 * back as Event_StartOneRoll or Event_StartTenRoll. A single result spins m_RollSlow to the won
 * slot, and its finish handler ClearSlowRoll highlights that slot. A ten result plays m_RollTen,
 * and OnFinishTenRoll then opens UI 509 and fills it with the items. InitInspector must run before
 * anything that touches the bound widgets, which is why Awake calls it first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class LuckyRollPanelLogicNew : ComponentBase
{
	/// <summary>
	/// Read through the global player data pool on every access, so no copy is held by the panel.
	/// </summary>
	private LuckyRollNewData LuckyRollNewData
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool.LuckyRollNewData;
		}
	}


	public override void Awake()
	{
		// m_BitNum is passed to every slot's ChangeItem call in SetRollItemInfo.
		this.m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);
		this.InitInspector();
		// Only the low pool is loaded here. This call also sets m_TenTimes and m_DrawMoreTimes,
		// which InitNum reads for its "count/needed" labels.
		this.SetRollItemInfo(ELuckyRollType.Type_Low);
		// OnEnable is called here by hand after InitInspector has bound the labels and effect
		// anchors and SetRollItemInfo has set the draw counts, so the ticket counts and effects exist
		// on first open. Unity also calls OnEnable itself, so the handlers in OnEnable can be registered twice.
		this.OnEnable();
		this.InitRightPanel();
		this.CheckFreeRedPoint();
		this.CreateUpdateTimer(UpdateTimerType.OneThousand);
	}


	public override void OnEnable()
	{
		// Clearing the group first stops re-enables from stacking copies of these effects. The
		// slot highlights made in ClearSlowRoll share this group name, so they are removed too.
		EffectManager.Instance.RemoveByGroupName("BG_UI_qiyuan_01");
		EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_XYXP_03", this.m_RollEff, 0, "BG_UI_qiyuan_01", -1, null, false);
		EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_XYXP_DC_01", this.m_SingleRollEff, 0, "BG_UI_qiyuan_01", -1, null, false);
		this.InitNum();
		// Single results go to InitStart, ten results go to InitTenRoll, and activity updates
		// refresh counters through UpdateShopInfo.
		CEventManager.Instance.RegisterEvent<List<LuckyRollItem>>(EEventType.Event_StartOneRoll, new Action<List<LuckyRollItem>>(this.InitStart));
		CEventManager.Instance.RegisterEvent<List<LuckyRollItem>>(EEventType.Event_StartTenRoll, new Action<List<LuckyRollItem>>(this.InitTenRoll));
		CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityAllPeopleUpdate, new Action(this.UpdateShopInfo));
	}


	public override void OnDisable()
	{
		// New delegate instances match the registered ones because C# delegates compare equal on
		// target and method.
		CEventManager.Instance.UnRegisterEvent<List<LuckyRollItem>>(EEventType.Event_StartOneRoll, new Action<List<LuckyRollItem>>(this.InitStart));
		CEventManager.Instance.UnRegisterEvent<List<LuckyRollItem>>(EEventType.Event_StartTenRoll, new Action<List<LuckyRollItem>>(this.InitTenRoll));
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityAllPeopleUpdate, new Action(this.UpdateShopInfo));
	}


	public override void OnDestroy()
	{
		// Stops the tweens and destroys the slot highlights before the event handlers are removed.
		this.StopRollAndClear();
		this.OnDisable();
	}


	public override void Update()
	{
		this.CountDown();
	}


	/// <summary>
	/// Binds widgets by fixed indices into the prefab's attribute lists, so these indices must
	/// match the prefab order. Slot i's item control is lstGameObj[i], and its highlight anchor is
	/// lstGameObj[24 + i].
	/// </summary>
	private void InitInspector()
	{
		this.bShow = false;
		this.m_TenRoll = new List<LuckyRollItem>();
		this.m_OneRoll = new LuckyRollItem();
		AttributeList attrList = base.GetAttrList();
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		this.m_RollItemList = new UIItemCtrl[8];
		this.m_RollItemEffectList = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			this.m_RollItemList[i] = base.CheckAndAddComp<UIItemCtrl>(lstGameObj[i], true, null);
		}
		this.m_RollPanel = lstGameObj[13];
		this.m_LowBtn = lstGameObj[16];
		this.m_LowHuiBtn = lstGameObj[17];
		this.m_FreeRed = lstGameObj[20];
		this.m_RollEff = lstGameObj[23];
		this.m_SingleRollEff = lstGameObj[33];
		this.m_RollItemEffectList[0] = lstGameObj[24];
		this.m_RollItemEffectList[1] = lstGameObj[25];
		this.m_RollItemEffectList[2] = lstGameObj[26];
		this.m_RollItemEffectList[3] = lstGameObj[27];
		this.m_RollItemEffectList[4] = lstGameObj[28];
		this.m_RollItemEffectList[5] = lstGameObj[29];
		this.m_RollItemEffectList[6] = lstGameObj[30];
		this.m_RollItemEffectList[7] = lstGameObj[31];
		this.m_SingleRollEff = lstGameObj[33];
		this.m_changzhuEffect = lstGameObj[36];
		this.m_RightScrollView = lstGameObj[37].GetComponent<UIScrollView>();
		this.m_RightGrid = lstGameObj[38].GetComponent<UIGrid>();
		// Mission rows are ordered by OnSortCompareto whenever the grid repositions.
		this.m_RightGrid.onCustomSort = new Comparison<Transform>(this.OnSortCompareto);
		this.m_RightInfo = lstGameObj[39];
		// The three tweens are told apart only by tweenGroup: 1 is quick, 2 is slow and 3 is ten.
		// The panel must carry all three, because the SetOnFinished calls below dereference each
		// one.
		TweenRotation[] componets = this.m_RollPanel.GetComponents<TweenRotation>();
		for (int j = 0; j < componets.Length; j++)
		{
			if (componets[j].tweenGroup == 1)
			{
				this.m_RollQuick = componets[j];
			}
			else if (componets[j].tweenGroup == 2)
			{
				this.m_RollSlow = componets[j];
			}
			else if (componets[j].tweenGroup == 3)
			{
				this.m_RollTen = componets[j];
			}
		}
		// The quick spin's end starts the slow spin, the slow spin's end lands on a slot, and the
		// ten spin's end shows the results.
		this.m_RollQuick.SetOnFinished(new EventDelegate.Callback(this.InitOnFinish));
		this.m_RollSlow.SetOnFinished(new EventDelegate.Callback(this.ClearSlowRoll));
		this.m_RollTen.SetOnFinished(new EventDelegate.Callback(this.OnFinishTenRoll));
		List<UILabel> lstLabel = attrList.m_lstLabel;
		this.m_TimeLable = lstLabel[0];
		this.m_LowOneNum = lstLabel[4];
		this.m_LowTenNum = lstLabel[5];
		this.m_RightCountLab = lstLabel[8];
		this.m_LowFiftyNum = lstLabel[9];
		this.m_BtnLabel10 = lstLabel[10];
		this.m_BtnLabel50 = lstLabel[11];
		List<UIButton> lstUIButton = attrList.m_lstUIButton;
		lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickCloseBtn)));
		lstUIButton[4].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickLowOne)));
		lstUIButton[5].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickLowTen)));
		lstUIButton[6].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnOpenFreePanel)));
		lstUIButton[9].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickHelp)));
		lstUIButton[11].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickMask)));
		lstUIButton[12].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickLowMore)));
	}


	/// <summary>
	/// Besides the timer text, this restarts the slow spin whenever nCount is positive and
	/// m_RollSlow has stopped. ClearSlowRoll disables the tween at each landing for this check.
	/// </summary>
	public void CountDown()
	{
		if (this.nCount > 0 && !this.m_RollSlow.enabled)
		{
			this.InitOnFinish();
		}
		DateTime luckyRollEndTime = GameManager.gameManager.ServerCfg.LuckyRollEndTime;
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		if (curDateTime < luckyRollEndTime)
		{
			TimeSpan timeSpan = luckyRollEndTime - curDateTime;
			// nTime1 starts at -1, so the first call always writes the label. After that, the text
			// is rebuilt only when the seconds component changes.
			if (this.nTime1 != timeSpan.Seconds)
			{
				this.nTime1 = timeSpan.Seconds;
				// The two largest nonzero units are shown. For example, 1 day 3 h 20 min gives
				// "1"+Day+"3"+Hour, and 0 h 0 min 45 s gives "0"+Minute.
				if (timeSpan.Days != 0)
				{
					this.m_TimeLable.text = timeSpan.Days.ToString() + Utils.Day + timeSpan.Hours.ToString() + Utils.Hour;
				}
				else if (timeSpan.Hours != 0)
				{
					this.m_TimeLable.text = timeSpan.Hours.ToString() + Utils.Hour + timeSpan.Minutes.ToString() + Utils.Minute;
				}
				else
				{
					this.m_TimeLable.text = timeSpan.Minutes.ToString() + Utils.Minute;
				}
			}
		}
		else
		{
			this.m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001, new object[0]);
		}
	}


	private void SetRollItemInfo(ELuckyRollType vType)
	{
		List<LuckyRollItem> rollItems = new List<LuckyRollItem>();
		// Any type other than High or Low leaves the list empty, so no slot changes.
		if (vType == ELuckyRollType.Type_High)
		{
			rollItems = GameManager.gameManager.PlayerDataPool.HighLuckyRollInfo;
		}
		else if (vType == ELuckyRollType.Type_Low)
		{
			rollItems = GameManager.gameManager.PlayerDataPool.LowLuckyRollInfo;
		}
		for (int i = 0; i < rollItems.Count; i++)
		{
			// Only RollId 0 to 7 map onto the eight slots. Items outside that range are skipped.
			if (rollItems[i].RollId >= 0 && rollItems[i].RollId < 8)
			{
				this.m_RollItemList[rollItems[i].RollId].ChangeItem(new CItem
				{
					ItemId = rollItems[i].ItemId
				}, this.m_BitNum);
				this.m_RollItemList[rollItems[i].RollId].SetBtnOnClickNoneBtnAndNoneGetPath();
			}
		}
		this.m_DrawMoreTimes = UITool.GetMoreDrawTimes();
		// m_TenTimes is static, so every instance shares the last value read.
		LuckyRollPanelLogicNew.m_TenTimes = UITool.GetTenDrawTimes();
		UIManager.SetLabel(this.m_BtnLabel10, StrDictionary.GetClientDictionaryString(139015, new object[]
		{
			LuckyRollPanelLogicNew.m_TenTimes
		}));
		UIManager.SetLabel(this.m_BtnLabel50, StrDictionary.GetClientDictionaryString(139015, new object[]
		{
			this.m_DrawMoreTimes
		}));
	}


	private void InitNum()
	{
		// InitNum runs first from OnEnable, inside Awake, after InitInspector assigns the labels and
		// SetRollItemInfo sets the draw counts; this guard covers a call that comes before the labels exist.
		if (this.m_LowOneNum == null)
		{
			return;
		}
		Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
		if (dataById == null)
		{
			return;
		}
		int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.Param);
		this.m_LowTenNum.color = Utils.GetColorByString("1C2832", false);
		this.m_LowOneNum.color = Utils.GetColorByString("1C2832", false);
		// The ten-draw label is tinted red below m_TenTimes tickets, so the colour matches the
		// "count/m_TenTimes" text.
		if (itemCountByDataId < LuckyRollPanelLogicNew.m_TenTimes)
		{
			this.m_LowTenNum.color = Utils.GetColorByString("FF3E3E", false);
		}
		if (itemCountByDataId < 1)
		{
			this.m_LowOneNum.color = Utils.GetColorByString("FF3E3E", false);
		}
		this.m_LowTenNum.text = itemCountByDataId.ToString() + "/" + LuckyRollPanelLogicNew.m_TenTimes.ToString();
		this.m_LowOneNum.text = itemCountByDataId.ToString() + "/1";
		// A draw count of 0 or less falls back to 100. For example, 37 tickets with
		// m_DrawMoreTimes 50 shows "37/50" in red.
		int moreDrawNeed = (this.m_DrawMoreTimes > 0) ? this.m_DrawMoreTimes : 100;
		this.m_LowFiftyNum.color = Utils.GetColorByString("1C2832", false);
		if (itemCountByDataId < moreDrawNeed)
		{
			this.m_LowFiftyNum.color = Utils.GetColorByString("FF3E3E", false);
		}
		this.m_LowFiftyNum.text = itemCountByDataId.ToString() + "/" + moreDrawNeed.ToString();
		this.CheckItemRedPoint();
	}


	private void StopRollAndClear()
	{
		// Removes the landing highlight from every slot anchor.
		for (int i = 0; i < 8; i++)
		{
			ComponentTools.DestroyChildrenComponents(this.m_RollItemEffectList[i].transform, this);
		}
		this.m_RollSlow.enabled = false;
		this.m_RollQuick.enabled = false;
		this.m_RollTen.enabled = false;
		// Zeroing nCount makes OnRollFinish restore the draw button and stops CountDown from
		// restarting the spin.
		this.nCount = 0;
		// Identity rotation, matching the zero "from" angle that InitOnFinish spins from.
		this.m_RollPanel.transform.localRotation = new Quaternion(0f, 0f, 0f, 1f);
		this.NowIndex = 0;
		this.OnRollFinish();
	}


	/// <summary>
	/// Shared end of every roll path. m_LowBtn and m_LowHuiBtn are shown alternately, with
	/// m_LowHuiBtn up while a roll runs. The buttons come back only once no ten-roll spins remain
	/// (nCount &lt;= 0).
	/// </summary>
	private void OnRollFinish()
	{
		this.CheckItemRedPoint();
		if (this.nCount <= 0)
		{
			this.m_LowBtn.SetActive(true);
			this.m_LowHuiBtn.SetActive(false);
		}
		this.m_SingleRollEff.SetActive(false);
	}


	/// <summary>
	/// Forward slot steps from NowIndex to the target, always between 1 and 8. From 6 to 2 gives
	/// 8-6+2 = 4, from 1 to 5 gives 4, and equal slots give 8, a full extra lap.
	/// </summary>
	private int GetCurIndex(int NextInde)
	{
		if (this.NowIndex > NextInde)
		{
			return 8 - this.NowIndex + NextInde;
		}
		if (this.NowIndex == NextInde)
		{
			return 8;
		}
		return NextInde - this.NowIndex;
	}


	private void InitStart(List<LuckyRollItem> nRoll)
	{
		// Only the first item is used, so nRoll must hold at least one entry.
		this.m_OneRoll = nRoll[0];
		this.m_LowBtn.SetActive(false);
		this.m_LowHuiBtn.SetActive(true);
		this.InitOnFinish();
		this.m_SingleRollEff.SetActive(true);
	}


	private void InitOnFinish()
	{
		this.m_LowBtn.SetActive(false);
		this.m_LowHuiBtn.SetActive(true);
		int curIndex = this.GetCurIndex(this.m_OneRoll.RollId);
		// Style Once makes the tween stop and fire ClearSlowRoll, and ResetToBeginning makes each
		// spin start from 0 degrees.
		this.m_RollSlow.style = UITweener.Style.Once;
		this.m_RollSlow.from = new Vector3(0f, 0f, 0f);
		// Two full turns plus 45 degrees per slot, since 8 slots make 360. With NowIndex 0 and
		// RollId 3 the target is -720-135 = -855, and with RollId 0 the step count is 8, giving
		// -1080.
		this.m_RollSlow.to = new Vector3(0f, 0f, -720 - curIndex * 45);
		this.m_RollSlow.enabled = true;
		this.m_RollSlow.ResetToBeginning();
		this.m_RollSlow.PlayForward();
	}


	private void InitTenRoll(List<LuckyRollItem> nRoll)
	{
		this.m_LowBtn.SetActive(false);
		this.m_LowHuiBtn.SetActive(true);
		// Copies the items, so the results stay in m_TenRoll for UpdateShowPanel after this call.
		this.m_TenRoll.Clear();
		this.m_TenRoll.AddRange(nRoll);
		// bShow marks ten results waiting to be shown. The mask, help and free-panel clicks check
		// it and show the results first.
		this.bShow = true;
		this.m_RollEff.SetActive(true);
		this.m_RollTen.enabled = true;
		this.m_RollTen.ResetToBeginning();
		this.m_RollTen.PlayForward();
	}


	private void OnFinishTenRoll()
	{
		// The guard opens the result UI once per ten roll, even when this runs from a tween end
		// and a click. bShow is cleared before ShowUI.
		if (this.bShow)
		{
			this.m_RollEff.SetActive(false);
			this.bShow = false;
			this.NowIndex = 0;
			UIManager.ShowUI(509, new UILoadTask.OnOpenUIDelegate(this.UpdateShowPanel), new object[0]);
		}
		this.OnRollFinish();
	}


	/// <summary>
	/// Finish handler for the slow spin. It picks the landed slot from the ten-roll list when
	/// nCount is positive, otherwise from the single roll. It fires the fly effect, then moves the
	/// highlight effect to that slot. rollId stays -1 when nothing applies, and no highlight is drawn.
	/// </summary>
	private void ClearSlowRoll()
	{
		int rollId = -1;
		if (this.nCount > 0)
		{
			if (this.m_TenRoll != null && this.nCount < this.m_TenRoll.Count)
			{
				CItem flyItem = new CItem
				{
					ItemId = this.m_TenRoll[this.nCount].ItemId
				};
				rollId = this.m_TenRoll[this.nCount].RollId;
				CEventManager.Instance.FireEvent<CItem>(EEventType.Event_CreateItemFlyEffect, flyItem, null);
			}
		}
		else if (this.m_OneRoll != null)
		{
			CItem flyItem = new CItem
			{
				ItemId = this.m_OneRoll.ItemId
			};
			rollId = this.m_OneRoll.RollId;
			CEventManager.Instance.FireEvent<CItem>(EEventType.Event_CreateItemFlyEffect, flyItem, null);
		}
		for (int i = 0; i < 8; i++)
		{
			ComponentTools.DestroyChildrenComponents(this.m_RollItemEffectList[i].transform, this);
		}
		if (rollId >= 0 && rollId < 8)
		{
			// Odd slots get the _02 highlight, and even slots get the _01 highlight.
			switch (rollId)
			{
			case 1:
			case 3:
			case 5:
			case 7:
				EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_XYXP_02", this.m_RollItemEffectList[rollId], 0, "BG_UI_qiyuan_01", -1, null, false);
				break;
			default:
				EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_XYXP_01", this.m_RollItemEffectList[rollId], 0, "BG_UI_qiyuan_01", -1, null, false);
				break;
			}
		}
		// Stopping the tween here lets CountDown start the next spin while nCount is positive.
		this.m_RollSlow.enabled = false;
		this.OnRollFinish();
	}


	/// <summary>
	/// Shows m_changzhuEffect half a second after a draw click has hidden it.
	/// </summary>
	private IEnumerator DelayPlayChangzhuEffect()
	{
		yield return new WaitForSeconds(0.5f);

		this.m_changzhuEffect.SetActive(true);
		yield break;
	}


	private void UpdateShowPanel(bool bSuccess, object[] param)
	{
		Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
		Tab_ClientConfig dataById2 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3401);
		// Both configs must exist, though only 3400's Param is read below.
		if (dataById == null || dataById2 == null)
		{
			return;
		}
		this.m_LowBtn.SetActive(true);
		this.m_LowHuiBtn.SetActive(false);
		// One CItem per ten-roll result, with a list of zeros of the same length passed alongside.
		List<CItem> showItems = new List<CItem>();
		showItems.Clear();
		List<int> list2 = new List<int>();
		for (int i = 0; i < this.m_TenRoll.Count; i++)
		{
			showItems.Add(new CItem
			{
				ItemId = this.m_TenRoll[i].ItemId
			});
			list2.Add(0);
		}
		int param2 = dataById.Param;
		Tab_CommonItem dataById3 = DataInstance<Tab_CommonItem>.Instance.GetDataById(param2);
		if (dataById3 != null)
		{
			// Nothing is sent when config 3400's Param names no common item.
			CEventManager.Instance.FireEvent<List<CItem>, List<int>, int, int, bool>(EEventType.Event_InitLuckyRollShowPanel, showItems, list2, dataById3.UseParam * 10, 0, false, null);
		}
	}


	/// <summary>
	/// Null transforms sort first. x is tested first, so two nulls give -1. Other rows sort in
	/// ascending order of Sort.
	/// </summary>
	private int OnSortCompareto(Transform x, Transform y)
	{
		if (x == null)
		{
			return -1;
		}
		if (y == null)
		{
			return 1;
		}
		LuckyRollMissionItemNew luckyRollMissionItemNew = this.CheckAndAddComp<LuckyRollMissionItemNew>(x.gameObject, true, null);
		LuckyRollMissionItemNew luckyRollMissionItemNew2 = this.CheckAndAddComp<LuckyRollMissionItemNew>(y.gameObject, true, null);
		return luckyRollMissionItemNew.Sort - luckyRollMissionItemNew2.Sort;
	}


	private void InitRightPanel()
	{
		int rowCount = 0;
		List<Tab_LuckyRollMission> listData = DataInstance<Tab_LuckyRollMission>.Instance.ListData;
		Transform gridTrans = this.m_RightGrid.transform;
		for (int i = 0; i < listData.Count; i++)
		{
			Tab_LuckyRollMission nData = listData[i];
			// rowCount counts only rows actually created, so the reused child index stays dense even
			// when creation fails for a row. Rows beyond rowCount are hidden afterwards.
			GameObject orCreateGo = UITool.GetOrCreateGo(rowCount, gridTrans, this.m_RightInfo);
			if (!(orCreateGo == null))
			{
				this.CheckAndAddComp<LuckyRollMissionItemNew>(orCreateGo, true, null).InitReward(nData);
				rowCount++;
			}
		}
		UITool.SetChildActiveFalse(rowCount, gridTrans);
		this.m_RightGrid.Reposition();
		this.m_RightScrollView.ResetPosition();
		this.UpdateRightCount();
	}


	private void UpdateRightCount()
	{
		int rightMissionRecordCount = this.LuckyRollNewData.GetRightMissionRecordCount();
		this.m_RightCountLab.text = rightMissionRecordCount.ToString();
	}


	/// <summary>
	/// Only active rows are refreshed, which are the ones InitRightPanel kept. Repositioning
	/// afterwards reapplies the Sort order.
	/// </summary>
	private void UpdateRightMissionState()
	{
		for (int i = 0; i < this.m_RightGrid.transform.childCount; i++)
		{
			Transform child = this.m_RightGrid.transform.GetChild(i);
			if (!(child == null) && child.gameObject.activeSelf)
			{
				this.CheckAndAddComp<LuckyRollMissionItemNew>(child.gameObject, true, null).SetLingQu();
			}
		}
		this.m_RightGrid.Reposition();
	}


	/// <summary>
	/// Handles Event_ActivityAllPeopleUpdate by refreshing ticket counts, the mission counter, the
	/// mission rows and the free-panel red dot.
	/// </summary>
	private void UpdateShopInfo()
	{
		this.InitNum();
		this.UpdateRightCount();
		this.UpdateRightMissionState();
		this.CheckFreeRedPoint();
	}


	private void CheckItemRedPoint()
	{
		this.LuckyRollNewData.CheckItemRedPoint();
	}


	private void CheckFreeRedPoint()
	{
		bool active = this.LuckyRollNewData.CheckDailyMissionRedPoint();
		this.m_FreeRed.SetActive(active);
	}


	/// <summary>
	/// Needs configs 3417 and 3400. With no tickets, the box formats string 139011 with 3417's
	/// Param and a count of 1, and its OK button still sends the request.
	/// </summary>
	private void OnClickLowOne()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		this.m_changzhuEffect.SetActive(false);
		base.AddAndProcessCoroutine(this.DelayPlayChangzhuEffect());
		Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3417);
		Tab_ClientConfig dataById2 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
		if (dataById2 == null || dataById == null)
		{
			return;
		}
		if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById2.Param) < 1)
		{
			MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(139011, new object[]
			{
				dataById.Param,
				1
			}), null, new MessageBoxLogic.OnOKClickParam(this.SendMessageLowOne), null, null, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001, new object[0]), StrDictionary.GetClientDictionaryString(1990002, new object[0]), null, null, null, -1);
			return;
		}
		this.SendMessageLowOne(null);
	}


	/// <summary>
	/// SelectIndex 1 is the single draw. SelectIndex 2 and 3 are used by the ten and "more"
	/// requests.
	/// </summary>
	private void SendMessageLowOne(object param = null)
	{
		CG_TimeLimitActivity_Ask cg_TimeLimitActivity_Ask = new CG_TimeLimitActivity_Ask();
		cg_TimeLimitActivity_Ask.TimeLimitActivityId = 26;
		cg_TimeLimitActivity_Ask.ReqType = 2;
		cg_TimeLimitActivity_Ask.SelectIndex = 1;
		NetworkSystem.Instance.SendMessage(cg_TimeLimitActivity_Ask);
	}


	private void OnClickLowTen()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		this.m_changzhuEffect.SetActive(false);
		base.AddAndProcessCoroutine(this.DelayPlayChangzhuEffect());
		Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3417);
		Tab_ClientConfig dataById2 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
		if (dataById2 == null || dataById == null)
		{
			return;
		}
		int num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById2.Param);
		// The box reports the shortfall. With m_TenTimes 10 and 7 tickets, the arguments are
		// Param*3 and 3.
		if (num < LuckyRollPanelLogicNew.m_TenTimes)
		{
			MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(139011, new object[]
			{
				dataById.Param * (LuckyRollPanelLogicNew.m_TenTimes - num),
				LuckyRollPanelLogicNew.m_TenTimes - num
			}), null, new MessageBoxLogic.OnOKClickParam(this.SendMessageLowTen), null, null, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001, new object[0]), StrDictionary.GetClientDictionaryString(1990002, new object[0]), null, null, null, -1);
			return;
		}
		this.SendMessageLowTen(null);
	}


	private void SendMessageLowTen(object param = null)
	{
		CG_TimeLimitActivity_Ask cg_TimeLimitActivity_Ask = new CG_TimeLimitActivity_Ask();
		cg_TimeLimitActivity_Ask.TimeLimitActivityId = 26;
		cg_TimeLimitActivity_Ask.ReqType = 2;
		cg_TimeLimitActivity_Ask.SelectIndex = 2;
		NetworkSystem.Instance.SendMessage(cg_TimeLimitActivity_Ask);
	}


	private void OnClickLowMore()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		this.m_changzhuEffect.SetActive(false);
		// When UITool.CanDrawFifty returns false, tip 3112 is shown and no request or effect
		// follows.
		if (!UITool.CanDrawFifty())
		{
			MessageTipManager.ShowTips(3112, new object[0]);
			return;
		}
		Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3417);
		Tab_ClientConfig dataById2 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3400);
		if (dataById2 == null || dataById == null)
		{
			return;
		}
		int num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById2.Param);
		// This compares against m_DrawMoreTimes directly, without InitNum's fallback of 100.
		if (num < this.m_DrawMoreTimes)
		{
			int num2 = this.m_DrawMoreTimes - num;
			MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(139011, new object[]
			{
				dataById.Param * num2,
				num2
			}), null, new MessageBoxLogic.OnOKClickParam(this.SendMessageLowMore), null, null, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001, new object[0]), StrDictionary.GetClientDictionaryString(1990002, new object[0]), null, null, null, -1);
		}
		else
		{
			this.SendMessageLowMore(null);
		}
		// Unlike the one and ten clicks, the effect coroutine starts only after the request or the
		// box.
		base.AddAndProcessCoroutine(this.DelayPlayChangzhuEffect());
	}


	private void SendMessageLowMore(object param = null)
	{
		CG_TimeLimitActivity_Ask cg_TimeLimitActivity_Ask = new CG_TimeLimitActivity_Ask();
		cg_TimeLimitActivity_Ask.TimeLimitActivityId = 26;
		cg_TimeLimitActivity_Ask.ReqType = 2;
		cg_TimeLimitActivity_Ask.SelectIndex = 3;
		NetworkSystem.Instance.SendMessage(cg_TimeLimitActivity_Ask);
	}


	private void OnClickMask()
	{
		// With ten results pending, a mask click shows them and then resets the wheel.
		if (this.bShow)
		{
			this.OnFinishTenRoll();
			this.StopRollAndClear();
			return;
		}
		if (!this.m_RollSlow.enabled)
		{
			return;
		}
		// Skips to the end of the slow spin. -curIndex*45 equals the tween's end angle modulo 360:
		// for 3 steps, -135 = -855 + 720.
		this.m_RollSlow.enabled = false;
		int curIndex = this.GetCurIndex(this.m_OneRoll.RollId);
		this.m_RollSlow.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, -curIndex * 45));
		this.ClearSlowRoll();
	}


	private void OnClickHelp()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// A pending ten result is shown instead, and help is not opened on this click.
		if (this.bShow)
		{
			this.OnFinishTenRoll();
			return;
		}
		this.StopRollAndClear();
		int wordID = 139010;
		// Refresh type 6 selects help text 139014 in place of 139010.
		if (GameManager.gameManager.ServerCfg.LuckyRollRefreshType == 6)
		{
			wordID = 139014;
		}
		// Literal "\n" sequences in the dictionary text become real line breaks.
		HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(wordID, new object[0]).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(139009, new object[0]), NGUIText.Alignment.Left, 0);
	}


	private void OnOpenFreePanel()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// A pending ten result is shown instead, and the free panel is not opened on this click.
		if (this.bShow)
		{
			this.OnFinishTenRoll();
			return;
		}
		this.StopRollAndClear();
		UIManager.ShowUI(651, null, new object[0]);
	}


	private void OnClickCloseBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		UIManager.CloseUI(650, true, false, null, new object[0]);
	}


	/// <summary>
	/// Eight prize slots indexed by RollId.
	/// </summary>
	private UIItemCtrl[] m_RollItemList;


	/// <summary>
	/// Highlight anchors paired by index with m_RollItemList.
	/// </summary>
	private GameObject[] m_RollItemEffectList;


	private GameObject m_RollPanel;


	private GameObject m_RollEff;


	private GameObject m_LowBtn;


	private GameObject m_LowHuiBtn;


	private GameObject m_FreeRed;


	private GameObject m_SingleRollEff;


	private GameObject m_changzhuEffect;


	private UILabel m_TimeLable;


	private UILabel m_LowOneNum;


	private UILabel m_LowTenNum;


	private UILabel m_LowFiftyNum;


	private UILabel m_BtnLabel10;


	private UILabel m_BtnLabel50;


	private TweenRotation m_RollQuick;


	private TweenRotation m_RollSlow;


	private TweenRotation m_RollTen;


	private UIScrollView m_RightScrollView;


	private UIGrid m_RightGrid;


	private GameObject m_RightInfo;


	private UILabel m_RightCountLab;


	/// <summary>
	/// Results of the last ten roll, read by ClearSlowRoll at index nCount and by UpdateShowPanel.
	/// </summary>
	private List<LuckyRollItem> m_TenRoll;


	private LuckyRollItem m_OneRoll;


	/// <summary>
	/// Position in m_TenRoll for ClearSlowRoll. A positive value makes CountDown restart the slow
	/// spin, and StopRollAndClear resets it to 0.
	/// </summary>
	private int nCount;


	/// <summary>
	/// Slot the wheel counts from in GetCurIndex. It is reset to 0 after a stop or a ten roll.
	/// </summary>
	private int NowIndex;


	private int m_BitNum;


	/// <summary>
	/// True from a ten result until OnFinishTenRoll shows it.
	/// </summary>
	private bool bShow;


	private int m_DrawMoreTimes;


	/// <summary>
	/// Tickets for a ten draw, shared by all instances and read by InitNum and OnClickLowTen.
	/// </summary>
	private static int m_TenTimes;


	/// <summary>
	/// Seconds component last written by CountDown. Starting at -1 forces the first write.
	/// </summary>
	private int nTime1 = -1;
}
