/*
 * Drives a lucky-draw wheel panel built on NGUI widgets. Awake binds scene objects by fixed list
 * position, wires the button handlers and then runs OnEnable, which subscribes to event-manager
 * events and refreshes the missions, reward slots, notice list and new-icon badge. A draw click
 * sends a roll request; the roll-item event then calls SelectItem, which spins the wheel with a
 * rotation tween. A single draw ends in SingleTweenOver, while a draw-all chains a second tween
 * through AllTweenOver into RealAllTweenOver. The isPlaying flag and its mask block input until
 * the spin ends, and m_showItemList with m_showStarList carries the rolled rewards from SelectItem
 * to the finish handlers and UpdateShowPanel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

// Token: 0x02001435 RID: 5173
internal class MondayLuckDrawPanel : ComponentBase
{
	// Token: 0x0600A1E5 RID: 41445 RVA: 0x000058E5 File Offset: 0x00003AE5
	public override void Awake()
	{
		// itemRoot01 is the root passed when notice rows are hidden and fetched, and itemRoot02
		// does the same for mission tags. An empty node is created for either one left unassigned,
		// so those calls never receive a null root.
		bool missingRoot01 = this.itemRoot01 == null;
		if (missingRoot01)
		{
			this.itemRoot01 = UIManager.CreateEmptyNode(base.gameObject);
		}
		bool missingRoot02 = this.itemRoot02 == null;
		if (missingRoot02)
		{
			this.itemRoot02 = UIManager.CreateEmptyNode(base.gameObject);
		}
		// Computed once and passed to every ChangeItem call on the reward slots in UpdateItems.
		this.m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);
		// Every binding below reads the attribute lists by fixed position, so reordering the
		// objects on the prefab silently rebinds fields to the wrong objects.
		AttributeList attrList = this.GetAttrList();
		this.m_missionsGrid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
		this.m_missionsScrollView = attrList.m_lstGameObj[1].GetComponent<UIScrollView>();
		this.m_MissionTag = attrList.m_lstGameObj[2];
		this.m_itemRoot = attrList.m_lstGameObj[3].GetComponent<Transform>();
		// The object at position 4 carries several TweenRotation components that are told apart by
		// tweenGroup: group 1 is the main spin and group 2 the draw-all settle. If several share a
		// group, the last one found wins.
		TweenRotation[] components = attrList.m_lstGameObj[4].GetComponents<TweenRotation>();
		for (int i = 0; i < components.Length; i++)
		{
			bool isGroup1 = components[i].tweenGroup == 1;
			if (isGroup1)
			{
				this.m_tweenRotate = components[i];
			}
			bool isGroup2 = components[i].tweenGroup == 2;
			if (isGroup2)
			{
				this.m_tweenRotate2 = components[i];
			}
		}
		// The settle tween always ends in RealAllTweenOver. This needs a group-2 tween to exist.
		// The main tween's finish callback is instead set anew on each draw in SelectItem.
		this.m_tweenRotate2.SetOnFinished(new EventDelegate.Callback(this.RealAllTweenOver));
		this.m_checkBox = attrList.m_lstGameObj[5];
		this.m_checkBoxSprite = attrList.m_lstGameObj[6];
		this.m_NoticeScrollView = attrList.m_lstGameObj[7].GetComponent<UIScrollView>();
		this.m_NoticeGrid = attrList.m_lstGameObj[8].GetComponent<UIGrid>();
		this.m_NocticItemObj = attrList.m_lstGameObj[9];
		this.m_GlobalTabBtn = attrList.m_lstGameObj[10];
		this.m_PersonalTabBtn = attrList.m_lstGameObj[11];
		this.playingMask = attrList.m_lstGameObj[12];
		this.m_EffectList = attrList.m_lstGameObj[13];
		this.m_EffectListTr = this.m_EffectList.transform;
		this.m_DrawAllStartEffect = attrList.m_lstGameObj[14];
		this.m_DrawAllEndEffect = attrList.m_lstGameObj[15];
		this.m_DrawBtnEffect = attrList.m_lstGameObj[16];
		this.m_NoRecord = attrList.m_lstGameObj[17];
		this.m_SingleDrawEffect = attrList.m_lstGameObj[18];
		this.m_newIcon = attrList.m_lstGameObj[19];
		this.m_leftTicketLabel = attrList.m_lstLabel[0];
		this.m_baseCountLabel = attrList.m_lstLabel[1];
		List<UIButton> lstUIButton = attrList.m_lstUIButton;
		// Button order is close, reward selection, draw, global tab, personal tab. Entry 5 is the
		// playing mask, which goes through the button's own onClick delegate list rather than
		// UIEventListener.
		UIEventListener.Get(lstUIButton[0].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnClickClose);
		UIEventListener.Get(lstUIButton[1].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnClickSelectReward);
		UIEventListener.Get(lstUIButton[2].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnClickDraw);
		UIEventListener.Get(lstUIButton[3].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnGlobalTabClick);
		UIEventListener.Get(lstUIButton[4].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnPersonalTabClick);
		lstUIButton[5].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickMask)));
		UIEventListener.Get(this.m_checkBox).onClick = new UIEventListener.VoidDelegate(this.OnClickCheckBox);
		// Calling OnEnable here runs the event registration and the first full refresh once all
		// the fields above are bound.
		this.OnEnable();
	}

	// Token: 0x0600A1E6 RID: 41446 RVA: 0x00005922 File Offset: 0x00003B22
	public override void OnEnable()
	{
		// These six registrations pair with the six removals in OnDisable, so a handler added here
		// needs a matching removal there.
		CEventManager.Instance.RegisterEvent(EEventType.Event_MondayLuckDrawRollNewIcon, new System.Action(this.OnUpdateNewIcon));
		CEventManager.Instance.RegisterEvent(EEventType.Event_MondayLuckDrawRollFail, new System.Action(this.ResetMask));
		CEventManager.Instance.RegisterEvent<List<MondayLuckDrawNotice>>(EEventType.Event_UpdateMLDNoticeList, new System.Action<List<MondayLuckDrawNotice>>(this.UpdateNoticeList));
		CEventManager.Instance.RegisterEvent(EEventType.Event_MondayLuckDrawMissionUpdate, new System.Action(this.UpdateMissionState));
		CEventManager.Instance.RegisterEvent(EEventType.Event_MondayLuckDrawItemsUpdate, new System.Action(this.UpdateItems));
		CEventManager.Instance.RegisterEvent<int, List<Games.Item.CItem>, List<int>>(EEventType.Event_MondayLuckDrawRollItem, new System.Action<int, List<Games.Item.CItem>, List<int>>(this.SelectItem));
		// isDrawAll is not reset on enable, so the checkbox keeps its last state across
		// reopenings.
		this.SetSelectActive(this.isDrawAll);
		this.UpdateMissionState();
		this.UpdateItems();
		// Each enable resets to the global tab, and SetPanel also sends the notice request for it.
		this.m_curNoticeType = MondayLuckDrawPanel.NoticeType.GlobalNotice;
		this.SetPanel(MondayLuckDrawPanel.NoticeType.GlobalNotice);
		// Clears any lock left by a spin that was interrupted when the panel closed.
		this.isPlaying = false;
		this.playingMask.SetActive(this.isPlaying);
		this.ResetEffect();
		// Saves the main tween's authored curve only the first time. SelectItem swaps in a linear
		// curve for draw-all, and single draws restore this saved curve.
		this.m_ac = this.m_ac ?? this.m_tweenRotate.animationCurve;
		this.OnUpdateNewIcon();
	}

	// Token: 0x0600A1E7 RID: 41447 RVA: 0x0000595E File Offset: 0x00003B5E
	public override void OnDisable()
	{
		// Removes the same handlers registered in OnEnable, so events stop reaching a hidden
		// panel.
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_MondayLuckDrawRollNewIcon, new System.Action(this.OnUpdateNewIcon));
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_MondayLuckDrawRollFail, new System.Action(this.ResetMask));
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_MondayLuckDrawMissionUpdate, new System.Action(this.UpdateMissionState));
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_MondayLuckDrawItemsUpdate, new System.Action(this.UpdateItems));
		CEventManager.Instance.UnRegisterEvent<int, List<Games.Item.CItem>, List<int>>(EEventType.Event_MondayLuckDrawRollItem, new System.Action<int, List<Games.Item.CItem>, List<int>>(this.SelectItem));
		CEventManager.Instance.UnRegisterEvent<List<MondayLuckDrawNotice>>(EEventType.Event_UpdateMLDNoticeList, new System.Action<List<MondayLuckDrawNotice>>(this.UpdateNoticeList));
	}

	// Token: 0x0600A1E8 RID: 41448 RVA: 0x00005993 File Offset: 0x00003B93
	public override void OnDestroy()
	{
		// Destruction reuses the unregistration so no handler outlives the panel.
		this.OnDisable();
	}

	// Token: 0x0600A1E9 RID: 41449 RVA: 0x0042A7B0 File Offset: 0x004289B0
	private void OnUpdateNewIcon()
	{
		// The badge shows if any item row has a ShowNewMDId inside the fixed range, has an
		// UnlockLevel the player has reached, and still reads 0 in that mission data slot. The
		// loop does not stop at the first match; the result is an OR over all rows.
		bool showNewIcon = false;
		List<Tab_MondayLuckDrawItem> listData = DataInstance<Tab_MondayLuckDrawItem>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			bool inNewIdRange = listData[i].ShowNewMDId >= 1965 && listData[i].ShowNewMDId <= 1982;
			if (inNewIdRange)
			{
				bool levelReached = GameManager.gameManager.PlayerDataPool.AttrData.Level >= listData[i].UnlockLevel;
				if (levelReached)
				{
					bool notSeenYet = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)listData[i].ShowNewMDId) == 0;
					if (notSeenYet)
					{
						showNewIcon = true;
					}
				}
			}
		}
		this.m_newIcon.SetActive(showNewIcon);
	}

	// Token: 0x0600A1EA RID: 41450 RVA: 0x0042A880 File Offset: 0x00428A80
	private void ResetEffect()
	{
		// Hides every per-seat effect child. SingleTweenOver later finds one of them by seat name
		// and replays it.
		for (int i = 0; i < this.m_EffectListTr.childCount; i++)
		{
			this.m_EffectListTr.GetChild(i).gameObject.SetActive(false);
		}
		this.m_SingleDrawEffect.SetActive(false);
		this.m_DrawAllEndEffect.SetActive(false);
		this.m_DrawAllStartEffect.SetActive(false);
	}

	// Token: 0x0600A1EB RID: 41451 RVA: 0x0042A8E0 File Offset: 0x00428AE0
	private void SendMessage()
	{
		// Chooses the global or the personal notice request from the current tab.
		// UpdateNoticeList, which is registered for the notice-list event, is what fills the grid.
		bool isGlobal = this.m_curNoticeType == MondayLuckDrawPanel.NoticeType.GlobalNotice;
		if (isGlobal)
		{
			CG_MondayLuckDrawNotice_Ask message = new CG_MondayLuckDrawNotice_Ask();
			NetworkSystem.Instance.SendMessage(message);
		}
		else
		{
			CG_PersonMondayLuckDrawNotice_Ask message = new CG_PersonMondayLuckDrawNotice_Ask();
			NetworkSystem.Instance.SendMessage(message);
		}
	}

	// Token: 0x0600A1EC RID: 41452 RVA: 0x0042A924 File Offset: 0x00428B24
	private void UpdateNoticeList(List<MondayLuckDrawNotice> vList)
	{
		// Hides the existing rows first, so reused children never show entries from a previous
		// list.
		NGUITools.HideChildren(this.m_NoticeGrid, this.itemRoot01, 0);
		int scrollOffset = 0;
		// Both a null list and an empty list show the no-record placeholder and leave the grid
		// hidden.
		bool noRecord = vList == null || (vList != null && vList.Count == 0);
		if (noRecord)
		{
			this.m_NoRecord.SetActive(true);
		}
		else
		{
			this.m_NoRecord.SetActive(false);
			// The personal tab keeps only the entries whose UserGuid matches the main player. Each
			// shown row adds 55 to the scroll offset.
			bool isPersonalTab = this.m_curNoticeType == MondayLuckDrawPanel.NoticeType.PersonalNotice;
			if (isPersonalTab)
			{
				for (int i = 0; i < vList.Count; i++)
				{
					bool isOwnRecord = Singleton<ObjManager>.Instance.MainPlayer.GUID == vList[i].UserGuid;
					if (isOwnRecord)
					{
						GameObject vSource = NGUITools.GetChild(this.m_NoticeGrid.gameObject, this.itemRoot01, this.m_NocticItemObj);
						this.CheckAndAddComp<MondayLuckDrawNoticeItem>(vSource, true, null).InitNotice(vList[i]);
						scrollOffset += 55;
					}
				}
			}
			// The global tab keeps only the entries with RewardType at most 1.
			bool isGlobalTab = this.m_curNoticeType == MondayLuckDrawPanel.NoticeType.GlobalNotice;
			if (isGlobalTab)
			{
				for (int j = 0; j < vList.Count; j++)
				{
					bool isGlobalRecord = vList[j].RewardType <= 1;
					if (isGlobalRecord)
					{
						GameObject vSource = NGUITools.GetChild(this.m_NoticeGrid.gameObject, this.itemRoot01, this.m_NocticItemObj);
						this.CheckAndAddComp<MondayLuckDrawNoticeItem>(vSource, true, null).InitNotice(vList[j]);
						scrollOffset += 55;
					}
				}
			}
			// With nine children or fewer, the grid is laid out and scrolled back to its start.
			bool fitsInView = this.m_NoticeGrid.transform.childCount <= 9;
			if (fitsInView)
			{
				this.m_NoticeGrid.Reposition();
				this.m_NoticeScrollView.ResetPosition();
			}
			else
			{
				// With more rows, the scroll panel moves up by the offset and its clip offset
				// moves down by the same amount, so the visible window stays put while the content
				// shifts. For example, 12 rows give 660, a local y of 660 and a clip y of -660.
				bool hasOffset = scrollOffset >= 0;
				if (hasOffset)
				{
					this.m_NoticeScrollView.transform.localPosition = new Vector3(0f, (float)scrollOffset, 0f);
					this.m_NoticeScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0f, (float)(-(float)scrollOffset));
					this.m_NoticeGrid.Reposition();
				}
			}
		}
	}

	// Token: 0x0600A1ED RID: 41453 RVA: 0x0042AB38 File Offset: 0x00428D38
	private void UpdateItems()
	{
		// Base row 1 supplies the default item ids for each wheel slot. If that row is missing, no
		// slot is refreshed.
		Tab_MondayLuckDrawBase baseTab = DataInstance<Tab_MondayLuckDrawBase>.Instance.GetDataById(1);
		bool noBaseTab = baseTab == null;
		if (!noBaseTab)
		{
			Games.Item.CItem slot1Item = new Games.Item.CItem();
			// Position data 0 means no pick has been stored for slot 1, so the base default
			// ItemList[0] is shown. Any other value is used directly as the item id.
			bool pos1Empty = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MondayLuckDrawPosition1) == 0;
			if (pos1Empty)
			{
				slot1Item.ItemId = baseTab.ItemList[0];
			}
			else
			{
				slot1Item.ItemId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MondayLuckDrawPosition1);
			}
			Tab_MondayLuckDrawItem itemTab = DataInstance<Tab_MondayLuckDrawItem>.Instance.GetDataById(slot1Item.ItemId);
			bool noItemTab1 = itemTab == null;
			// The slots are nested, so a missing item row for slot 1 also skips slots 2 and 3, the
			// remaining slots and the draw-button effect.
			if (!noItemTab1)
			{
				slot1Item.ItemCount = itemTab.ItemCount;
				GameObject slot1Obj = this.m_itemRoot.GetChild(0).gameObject;
				bool hasSlot1 = slot1Obj != null;
				if (hasSlot1)
				{
					this.CheckAndAddComp<UIItemCtrl>(slot1Obj, true, null).ChangeItem(slot1Item, this.m_BitNum);
					this.CheckAndAddComp<UIItemCtrl>(slot1Obj, true, null).SetBtnOnClickNoneBtnAndNoneGetPath();
				}
				Games.Item.CItem slot2Item = new Games.Item.CItem();
				// Slot 2 follows the same rule: a stored pick wins, otherwise ItemList[1]. For
				// example, position data 0 shows ItemList[1].
				bool pos2Empty = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MondayLuckDrawPosition2) == 0;
				if (pos2Empty)
				{
					slot2Item.ItemId = baseTab.ItemList[1];
				}
				else
				{
					slot2Item.ItemId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MondayLuckDrawPosition2);
				}
				itemTab = DataInstance<Tab_MondayLuckDrawItem>.Instance.GetDataById(slot2Item.ItemId);
				bool noItemTab2 = itemTab == null;
				if (!noItemTab2)
				{
					slot2Item.ItemCount = itemTab.ItemCount;
					GameObject slot2Obj = this.m_itemRoot.GetChild(1).gameObject;
					bool hasSlot2 = slot2Obj != null;
					if (hasSlot2)
					{
						this.CheckAndAddComp<UIItemCtrl>(slot2Obj, true, null).ChangeItem(slot2Item, this.m_BitNum);
						this.CheckAndAddComp<UIItemCtrl>(slot2Obj, true, null).SetBtnOnClickNoneBtnAndNoneGetPath();
					}
					Games.Item.CItem slot3Item = new Games.Item.CItem();
					// Slot 3 follows the same rule, falling back to ItemList[2].
					bool pos3Empty = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MondayLuckDrawPosition3) == 0;
					if (pos3Empty)
					{
						slot3Item.ItemId = baseTab.ItemList[2];
					}
					else
					{
						slot3Item.ItemId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MondayLuckDrawPosition3);
					}
					itemTab = DataInstance<Tab_MondayLuckDrawItem>.Instance.GetDataById(slot3Item.ItemId);
					bool noItemTab3 = itemTab == null;
					if (!noItemTab3)
					{
						slot3Item.ItemCount = itemTab.ItemCount;
						GameObject slot3Obj = this.m_itemRoot.GetChild(2).gameObject;
						bool hasSlot3 = slot3Obj != null;
						if (hasSlot3)
						{
							this.CheckAndAddComp<UIItemCtrl>(slot3Obj, true, null).ChangeItem(slot3Item, this.m_BitNum);
							this.CheckAndAddComp<UIItemCtrl>(slot3Obj, true, null).SetBtnOnClickNoneBtnAndNoneGetPath();
						}
						// Slots from index 3 up always take their ids from ItemList at the same
						// index. ItemList therefore needs at least as many entries as m_itemRoot
						// has children.
						for (int i = 3; i < this.m_itemRoot.childCount; i++)
						{
							Games.Item.CItem slotItem = new Games.Item.CItem();
							slotItem.ItemId = baseTab.ItemList[i];
							itemTab = DataInstance<Tab_MondayLuckDrawItem>.Instance.GetDataById(slotItem.ItemId);
							bool noItemTab = itemTab == null;
							if (noItemTab)
							{
								// A missing item row ends the refresh here, leaving the later
								// slots stale and the draw-button effect untouched.
								return;
							}
							slotItem.ItemCount = itemTab.ItemCount;
							GameObject vSource = this.m_itemRoot.GetChild(i).gameObject;
							this.CheckAndAddComp<UIItemCtrl>(vSource, true, null).ChangeItem(slotItem, this.m_BitNum);
							this.CheckAndAddComp<UIItemCtrl>(vSource, true, null).SetBtnOnClickNoneBtnAndNoneGetPath();
						}
						// The draw button glows only when at least one ticket remains and the draw
						// window is open.
						bool active = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MondayLuckDrawTicketCount) > 0 && this.IsOpenTime();
						this.m_DrawBtnEffect.SetActive(active);
					}
				}
			}
		}
	}

	// Token: 0x0600A1EE RID: 41454 RVA: 0x0042AEEC File Offset: 0x004290EC
	private void UpdateMissionState()
	{
		// Labels are refreshed first because mission updates can change the ticket counts they
		// show.
		this.UpdateLabel();
		// Hides the existing mission tags before they are refilled in sorted order.
		NGUITools.HideChildren(this.m_missionsGrid, this.itemRoot02, 0);
		List<Tab_MondayLuckDrawMissions> listData = DataInstance<Tab_MondayLuckDrawMissions>.Instance.ListData;
		// Three passes over the first three mission rows order the tags as claimable (stage 1),
		// then unreached (stage 2), then claimed (stage 0). For example, rows with stages 0, 1 and
		// 2 appear as row 1, row 2, row 0. A row whose stage is -1 gets no tag, and the table must
		// have at least three rows.
		for (int i = 0; i < 3; i++)
		{
			Tab_MondayLuckDrawMissions curTab = listData[i];
			bool hasTab = curTab != null;
			if (hasTab)
			{
				bool isClaimable = this.GetStage(curTab) == 1;
				if (isClaimable)
				{
					GameObject vSource = NGUITools.GetChild(this.m_missionsGrid.gameObject, this.itemRoot02, this.m_MissionTag);
					this.CheckAndAddComp<MondayLuckDrawMissionTag>(vSource, true, null).Init(curTab, 1);
				}
			}
		}
		for (int j = 0; j < 3; j++)
		{
			Tab_MondayLuckDrawMissions curTab = listData[j];
			bool hasTab = curTab != null;
			if (hasTab)
			{
				bool isUnreached = this.GetStage(curTab) == 2;
				if (isUnreached)
				{
					GameObject vSource = NGUITools.GetChild(this.m_missionsGrid.gameObject, this.itemRoot02, this.m_MissionTag);
					this.CheckAndAddComp<MondayLuckDrawMissionTag>(vSource, true, null).Init(curTab, 2);
				}
			}
		}
		for (int k = 0; k < 3; k++)
		{
			Tab_MondayLuckDrawMissions curTab = listData[k];
			bool hasTab = curTab != null;
			if (hasTab)
			{
				bool isClaimed = this.GetStage(curTab) == 0;
				if (isClaimed)
				{
					GameObject vSource = NGUITools.GetChild(this.m_missionsGrid.gameObject, this.itemRoot02, this.m_MissionTag);
					this.CheckAndAddComp<MondayLuckDrawMissionTag>(vSource, true, null).Init(curTab, 0);
				}
			}
		}
		// Lays out the refilled tags and returns the list to its start.
		this.m_missionsGrid.Reposition();
		this.m_missionsScrollView.ResetPosition();
		bool active = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MondayLuckDrawTicketCount) > 0 && this.IsOpenTime();
		this.m_DrawBtnEffect.SetActive(active);
	}

	// Token: 0x0600A1EF RID: 41455 RVA: 0x0042B0A0 File Offset: 0x004292A0
	public int GetStage(Tab_MondayLuckDrawMissions vCurTab)
	{
		// Stays at -1 for any row ID other than 0, 1 or 2.
		int result = -1;
		// Each mission row's claimed flag lives in a mission data slot offset by the row ID.
		int num = 1791 + vCurTab.ID;
		switch (vCurTab.ID)
		{
			case 0:
			{
				int activityVitatly = this.GetActivityVitatly();
				// A nonzero claimed flag marks the row as claimed (0) before its progress is
				// checked.
				bool flag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)num) > 0;
				if (flag)
				{
					result = 0;
				}
				else
				{
					// Row 0 becomes claimable once today's activity value reaches TypeParam, with
					// equality counting.
					bool flag2 = activityVitatly >= vCurTab.TypeParam;
					if (flag2)
					{
						result = 1;
					}
					else
					{
						result = 2;
					}
				}
				break;
			}
			case 1:
			{
				int dailyRechargeMoney = this.GetDailyRechargeMoney();
				bool flag3 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)num) > 0;
				if (flag3)
				{
					result = 0;
				}
				else
				{
					// Row 1 needs today's recharge to exceed TypeParam strictly. With TypeParam
					// 100, a recharge of 100 gives 2 and a recharge of 101 gives 1.
					bool flag4 = dailyRechargeMoney > vCurTab.TypeParam;
					if (flag4)
					{
						result = 1;
					}
					else
					{
						result = 2;
					}
				}
				break;
			}
			case 2:
			{
				// Row 2 has no progress condition and is claimable until it is claimed.
				bool flag5 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)num) > 0;
				if (flag5)
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
				break;
			}
		}
		return result;
	}

	// Token: 0x0600A1F0 RID: 41456 RVA: 0x0042B190 File Offset: 0x00429390
	private int GetActivityVitatly()
	{
		// The stored value packs a refresh stamp in the thousands and the activity amount in the
		// remainder. For example, 123045 splits into stamp 123 and amount 45.
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyVitatly);
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		int i = missionDataById / 1000;
		// A nonzero stamp that CheckRefreshTime no longer returns unchanged is treated as past the
		// daily refresh, so the amount reads as 0. A stamp of 0 always uses the remainder.
		bool flag = TimeCheckHelp.CheckRefreshTime(i, ERefreshType.DailyAtFive) != i && i != 0;
		int result;
		if (flag)
		{
			result = 0;
		}
		else
		{
			result = missionDataById % 1000;
		}
		return result;
	}

	// Token: 0x0600A1F1 RID: 41457 RVA: 0x0042B1E0 File Offset: 0x004293E0
	private int GetDailyRechargeMoney()
	{
		// The recharge amount counts only when the stored last recharge date equals the current
		// daily stamp. Any other date yields 0.
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LastRechargeDate);
		int num = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.Daily);
		bool flag = missionDataById != num;
		int result;
		if (flag)
		{
			result = 0;
		}
		else
		{
			result = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyRechargeMoney);
		}
		return result;
	}

	// Token: 0x0600A1F2 RID: 41458 RVA: 0x0042B230 File Offset: 0x00429430
	private void UpdateLabel()
	{
		// Shows the remaining ticket count from mission data.
		int ticketCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MondayLuckDrawTicketCount);
		this.m_leftTicketLabel.text = StrDictionary.GetClientDictionaryString(2011907, new object[]
		{
			ticketCount
		});
		int baseCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MondayLuckDrawBaseCount);
		// A base count of exactly 9 uses its own string. Any other value shows 10 minus the count,
		// so 3 shows 7.
		bool flag = baseCount == 9;
		if (flag)
		{
			this.m_baseCountLabel.text = StrDictionary.GetClientDictionaryString(2011908, new object[0]);
		}
		else
		{
			this.m_baseCountLabel.text = StrDictionary.GetClientDictionaryString(2011909, new object[]
			{
				10 - baseCount
			});
		}
	}

	// Token: 0x0600A1F3 RID: 41459 RVA: 0x0042B2FC File Offset: 0x004294FC
	public void SelectItem(int nSeat, List<Games.Item.CItem> itemList = null, List<int> starList = null)
	{
		// Runs on the roll-item event. It turns off the draw-button glow and rewinds the main
		// tween to a 2 second spin from 0 degrees.
		this.m_DrawBtnEffect.SetActive(false);
		this.m_tweenRotate.enabled = true;
		this.m_tweenRotate.from.z = 0f;
		this.m_tweenRotate.to.z = 0f;
		this.m_tweenRotate.duration = 2f;
		this.m_tweenRotate.ResetToBeginning();
		// Copies the rolled items and stars into parallel lists that the finish handlers read.
		// starList must be at least as long as itemList.
		this.m_showStarList.Clear();
		this.m_showItemList.Clear();
		bool hasItems = itemList != null;
		if (hasItems)
		{
			for (int i = 0; i < itemList.Count; i++)
			{
				this.m_showItemList.Add(itemList[i]);
				this.m_showStarList.Add(starList[i]);
			}
		}
		// Seat values below 100 mean a single draw. Draw-all results arrive as seat plus 100.
		bool isSingleDraw = nSeat < 100;
		if (isSingleDraw)
		{
			this.nEndSeat = nSeat;
			this.m_SingleDrawEffect.SetActive(true);
			this.m_tweenRotate.animationCurve = this.m_ac;
			// The wheel has eight 45 degree seats. Seat 0 is treated as 8 so it lands on a full
			// turn: the tween goes to -720 - 45 × seat, so seat 3 ends at -855 and seat 0 at
			// -1080.
			int seat = nSeat == 0 ? 8 : nSeat;
			this.m_tweenRotate.to.z = (float)(-720 - 45 * seat);
			this.m_tweenRotate.SetOnFinished(new EventDelegate.Callback(this.SingleTweenOver));
		}
		else
		{
			// A draw-all spins four full turns on a linear curve, then AllTweenOver settles on the
			// stored seat. A result of 105 gives end seat 5.
			this.nEndSeat = nSeat - 100;
			this.m_tweenRotate.to.z = -1440f;
			this.m_DrawAllStartEffect.SetActive(true);
			this.m_tweenRotate.animationCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			this.m_tweenRotate.SetOnFinished(new EventDelegate.Callback(this.AllTweenOver));
			// Adds the ticking sound that runs alongside the linear spin.
			this.AddAndProcessCoroutine(this.PlaySoundEffect());
		}
		// Both modes start the spin here, after their target angle and finish callback are set.
		this.m_tweenRotate.PlayForward();
	}

	// Token: 0x0600A1F4 RID: 41460 RVA: 0x000597D0 File Offset: 0x000579D0
	private IEnumerator PlaySoundEffect()
	{
		int num;
		// Plays the tick 31 times, 0.0625 s apart, plus one final play: 32 ticks over about 1.94
		// s, close to the 2 s spin.
		for (int i = 0; i < 31; i = num + 1)
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22012, 1f);
			yield return new WaitForSeconds(0.0625f);
			num = i;
		}
		GameManager.gameManager.SoundManager.PlaySoundEffect(22012, 1f);
		yield break;
	}

	// Token: 0x0600A1F5 RID: 41461 RVA: 0x0042B550 File Offset: 0x00429750
	private void SingleTweenOver()
	{
		// Ends a single draw by unlocking input, then refreshes the labels and the notice list for
		// the new result.
		this.isPlaying = false;
		this.playingMask.SetActive(this.isPlaying);
		this.m_SingleDrawEffect.SetActive(false);
		GameManager.gameManager.SoundManager.PlaySoundEffect(22013, 1f);
		this.UpdateLabel();
		this.SendMessage();
		string name = this.nEndSeat.ToString();
		// Needs a child of the effect list named after the seat number. Turning it off and then on
		// restarts the effect even if it is already active.
		GameObject seatEffect = this.m_EffectListTr.Find(name).gameObject;
		bool hasEffect = null != seatEffect;
		if (hasEffect)
		{
			seatEffect.SetActive(false);
			seatEffect.SetActive(true);
		}
		bool active = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MondayLuckDrawTicketCount) > 0 && this.IsOpenTime();
		this.m_DrawBtnEffect.SetActive(active);
		// Fires a fly effect for each rolled item, carrying only its id.
		for (int i = 0; i < this.m_showItemList.Count; i++)
		{
			Games.Item.CItem citem = new Games.Item.CItem();
			citem.ItemId = this.m_showItemList[i].ItemId;
			CEventManager.Instance.FireEvent<Games.Item.CItem>(EEventType.Event_CreateItemFlyEffect, citem, null);
		}
		// Refreshes the slots last, since a draw can change the chosen positions.
		this.UpdateItems();
	}

	// Token: 0x0600A1F6 RID: 41462 RVA: 0x0042B660 File Offset: 0x00429860
	private void AllTweenOver()
	{
		this.m_tweenRotate2.enabled = true;
		// The settle tween turns to -45 × seat, with seat 0 treated as 8. Seat 5 ends at -225 and
		// seat 0 at -360.
		this.m_tweenRotate2.to.z = (float)(-45 * ((this.nEndSeat == 0) ? 8 : this.nEndSeat));
		this.m_tweenRotate2.PlayForward();
	}

	// Token: 0x0600A1F7 RID: 41463 RVA: 0x0042B6B8 File Offset: 0x004298B8
	private void RealAllTweenOver()
	{
		// Swaps the start effect for the end effect. Input stays locked until
		// ShowMondayLuckDrawShowUI finishes its 0.7 s delay.
		this.m_DrawAllStartEffect.SetActive(false);
		this.m_DrawAllEndEffect.SetActive(true);
		this.AddAndProcessCoroutine(this.ShowMondayLuckDrawShowUI());
		GameManager.gameManager.SoundManager.PlaySoundEffect(22013, 1f);
		this.UpdateLabel();
		this.SendMessage();
		bool active = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MondayLuckDrawTicketCount) > 0 && this.IsOpenTime();
		this.m_DrawBtnEffect.SetActive(active);
		for (int i = 0; i < this.m_showItemList.Count; i++)
		{
			Games.Item.CItem citem = new Games.Item.CItem();
			citem.ItemId = this.m_showItemList[i].ItemId;
			CEventManager.Instance.FireEvent<Games.Item.CItem>(EEventType.Event_CreateItemFlyEffect, citem, null);
		}
		this.UpdateItems();
	}

	// Token: 0x0600A1F8 RID: 41464 RVA: 0x0042B7B4 File Offset: 0x004299B4
	public void OnClickMask()
	{
		// Clicks only count while a spin is playing.
		bool playing = this.isPlaying;
		if (playing)
		{
			// Exactly one stored item is taken as a single draw. The main tween is stopped, the
			// wheel is snapped to the seat angle, and the normal single finish runs.
			bool isSingleReward = this.m_showItemList.Count == 1;
			if (isSingleReward)
			{
				this.m_tweenRotate.enabled = false;
				this.m_tweenRotate.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, (float)(-45 * this.nEndSeat)));
				this.SingleTweenOver();
			}
			else
			{
				// Otherwise both tweens are stopped and the draw-all finish runs at once, skipping
				// the settle tween.
				this.m_tweenRotate.enabled = false;
				this.m_tweenRotate2.enabled = false;
				this.m_tweenRotate2.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, (float)(-45 * this.nEndSeat)));
				this.RealAllTweenOver();
			}
		}
	}

	// Token: 0x0600A1F9 RID: 41465 RVA: 0x00005A06 File Offset: 0x00003C06
	private IEnumerator ShowMondayLuckDrawShowUI()
	{
		// Waits 0.7 s so the end effect plays before the result window opens. Input is unlocked
		// only after that window is requested.
		yield return new WaitForSeconds(0.7f);
		this.m_DrawAllEndEffect.SetActive(false);
		UILoadTask.OnOpenUIDelegate onOpen = new UILoadTask.OnOpenUIDelegate(this.UpdateShowPanel);
		UIManager.ShowUI(503, onOpen, new object[0]);
		this.isPlaying = false;
		this.playingMask.SetActive(this.isPlaying);
		yield break;
	}

	// Token: 0x0600A1FA RID: 41466 RVA: 0x0042B8D8 File Offset: 0x00429AD8
	private void UpdateShowPanel(bool bSuccess, object[] param)
	{
		this.UpdateLabel();
		// Merges entries that share an item id into the earliest one, summing their counts.
		// Removing the same index from both lists keeps the stars aligned with the items. For
		// example, ids [A, B, A] with counts [1, 2, 3] become [A:4, B:2]. The counts are added
		// into the CItem objects received from the roll event.
		for (int i = 0; i < this.m_showItemList.Count - 1; i++)
		{
			for (int j = this.m_showItemList.Count - 1; j > i; j--)
			{
				bool sameItem = this.m_showItemList[i].ItemId == this.m_showItemList[j].ItemId;
				if (sameItem)
				{
					this.m_showItemList[i].ItemCount += this.m_showItemList[j].ItemCount;
					this.m_showItemList.RemoveAt(j);
					this.m_showStarList.RemoveAt(j);
				}
			}
		}
		// Passes the merged lists to the result window opened in ShowMondayLuckDrawShowUI.
		CEventManager.Instance.FireEvent<List<Games.Item.CItem>, List<int>>(EEventType.Event_InitMondayLuckDrawShowPanel, this.m_showItemList, this.m_showStarList, null);
	}

	// Token: 0x0600A1FB RID: 41467 RVA: 0x00005A1F File Offset: 0x00003C1F
	private void ResetMask()
	{
		// Runs on the roll-fail event so a rejected draw does not leave the input mask up.
		this.isPlaying = false;
		this.playingMask.SetActive(this.isPlaying);
	}

	// Token: 0x0600A1FC RID: 41468 RVA: 0x0042B9A4 File Offset: 0x00429BA4
	private bool IsOpenTime()
	{
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		DateTime d = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
		DateTime t = d.AddDays(1.0);
		// Maps the day of the week to 1 for Monday through 7 for Sunday.
		int num = (curDateTime.DayOfWeek == DayOfWeek.Sunday) ? 7 : ((int)curDateTime.DayOfWeek);
		int hour = curDateTime.Hour;
		// Configs 5802 and 5803 are the first and last day of the window. 5800 is the earliest
		// hour on the first day, and 5801 is the hour before which the last day still counts.
		int param = DataInstance<Tab_ClientConfig>.Instance.GetDataById(5800).Param;
		int param2 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(5801).Param;
		int param3 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(5802).Param;
		int param4 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(5803).Param;
		// When the window wraps past Sunday, the last day and every day before the first day are
		// pushed up by 7 so one range check works. For example, with first day 5 and last day 1,
		// the last day becomes 8, Sunday stays 7 and falls inside, Monday becomes 8 and is open
		// before the end hour, and Tuesday becomes 9 and is closed.
		bool flag = param4 < param3;
		if (flag)
		{
			num = ((num >= param3) ? num : (num + 7));
			param4 += 7;
		}
		bool result;
		// Before midnight after the server opening date, the draw is open from 05:00 regardless of
		// weekday.
		if (curDateTime < t && hour >= 5 && hour < 24)
		{
			result = true;
		}
		else
		{
			bool flag2 = (num == param3 && hour >= param) || (num == param4 && hour < param2) || (num > param3 && num < param4);
			if (flag2)
			{
				result = true;
			}
			else
			{
				result = false;
			}
		}
		return result;
	}

	// Token: 0x0600A1FD RID: 41469 RVA: 0x00005A3F File Offset: 0x00003C3F
	private void OnClickClose(GameObject Go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
		UIManager.CloseUI(501, true, false, null, new object[0]);
	}

	// Token: 0x0600A1FE RID: 41470 RVA: 0x00005A77 File Offset: 0x00003C77
	private void OnClickSelectReward(GameObject Go)
	{
		UIManager.ShowUI(502, null, new object[0]);
	}

	// Token: 0x0600A1FF RID: 41471 RVA: 0x0042BAB0 File Offset: 0x00429CB0
	private void OnClickDraw(GameObject Go)
	{
		// Outside the window, only a tip is shown and nothing is sent.
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		bool isOpenTime = this.IsOpenTime();
		if (isOpenTime)
		{
			// Only single draws check tickets and a free bag slot on the client. A draw-all is
			// sent without either check.
			bool flag = !this.isDrawAll;
			if (flag)
			{
				int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MondayLuckDrawTicketCount);
				bool flag2 = missionDataById == 0 || missionDataById < 1;
				if (flag2)
				{
					MessageTipManager.ShowTips(2011902, new object[0]);
					return;
				}
				bool flag3 = GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < 1;
				if (flag3)
				{
					MessageTipManager.ShowTips(2011903, new object[0]);
					return;
				}
			}
			// Locks input before sending. The lock is released by a finish handler or by the
			// roll-fail event.
			this.isPlaying = true;
			this.playingMask.SetActive(this.isPlaying);
			CG_MondayLuckDrawRoll_Ask cg_MondayLuckDrawRoll_Ask = new CG_MondayLuckDrawRoll_Ask();
			bool flag4 = this.isDrawAll;
			if (flag4)
			{
				// Type 1 requests draw-all and type 0 a single draw.
				cg_MondayLuckDrawRoll_Ask.Type = 1;
			}
			else
			{
				cg_MondayLuckDrawRoll_Ask.Type = 0;
			}
			NetworkSystem.Instance.SendMessage(cg_MondayLuckDrawRoll_Ask);
		}
		else
		{
			MessageTipManager.ShowTips(2011901, new object[0]);
		}
	}

	// Token: 0x0600A200 RID: 41472 RVA: 0x00005A90 File Offset: 0x00003C90
	private void OnClickCheckBox(GameObject vObj)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// Toggles from the sprite's visible state, so the flag always matches what the checkbox
		// shows.
		this.isDrawAll = !this.m_checkBoxSprite.activeSelf;
		this.SetSelectActive(this.isDrawAll);
	}

	// Token: 0x0600A201 RID: 41473 RVA: 0x00005ACF File Offset: 0x00003CCF
	private void SetSelectActive(bool bActive)
	{
		// A missing sprite leaves the checkbox without visible feedback.
		bool hasSprite = this.m_checkBoxSprite != null;
		if (hasSprite)
		{
			this.m_checkBoxSprite.SetActive(bActive);
		}
	}

	// Token: 0x0600A202 RID: 41474 RVA: 0x00005AF7 File Offset: 0x00003CF7
	public void OnGlobalTabClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		// Setting the tab type before SetPanel matters, because SendMessage and UpdateNoticeList
		// read it.
		this.m_curNoticeType = MondayLuckDrawPanel.NoticeType.GlobalNotice;
		this.SetPanel(MondayLuckDrawPanel.NoticeType.GlobalNotice);
	}

	// Token: 0x0600A203 RID: 41475 RVA: 0x00005B20 File Offset: 0x00003D20
	public void OnPersonalTabClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		// Same as the global tab, but switches to personal notices.
		this.m_curNoticeType = MondayLuckDrawPanel.NoticeType.PersonalNotice;
		this.SetPanel(MondayLuckDrawPanel.NoticeType.PersonalNotice);
	}

	// Token: 0x0600A204 RID: 41476 RVA: 0x0042BBBC File Offset: 0x00429DBC
	private void SetPanel(MondayLuckDrawPanel.NoticeType type)
	{
		// Clears both highlights first so exactly one tab ends up highlighted.
		this.SetTabActive(this.m_GlobalTabBtn.transform, false);
		this.SetTabActive(this.m_PersonalTabBtn.transform, false);
		switch (type)
		{
			case MondayLuckDrawPanel.NoticeType.GlobalNotice:
				this.SetTabActive(this.m_GlobalTabBtn.transform, true);
				break;
			case MondayLuckDrawPanel.NoticeType.PersonalNotice:
				this.SetTabActive(this.m_PersonalTabBtn.transform, true);
				break;
		}
		// Each tab switch requests fresh notice data for the chosen tab.
		this.SendMessage();
	}

	// Token: 0x0600A205 RID: 41477 RVA: 0x0042BC2C File Offset: 0x00429E2C
	private void SetTabActive(Transform t, bool bActive)
	{
		// The highlight is the child named ActivityBtn. A tab without that child is left
		// unchanged.
		Transform activityBtn = t.Find("ActivityBtn");
		bool noBtn = activityBtn == null;
		if (!noBtn)
		{
			activityBtn.gameObject.SetActive(bActive);
		}
	}

	// Token: 0x04008679 RID: 34425
	private MondayLuckDrawPanel.NoticeType m_curNoticeType;

	// Token: 0x0400867A RID: 34426
	private UIGrid m_missionsGrid;

	// Token: 0x0400867B RID: 34427
	private UIScrollView m_missionsScrollView;

	// Token: 0x0400867C RID: 34428
	private GameObject m_MissionTag;

	// Token: 0x0400867D RID: 34429
	private Transform m_itemRoot;

	// Token: 0x0400867E RID: 34430
	private UILabel m_leftTicketLabel;

	// Token: 0x0400867F RID: 34431
	private UILabel m_baseCountLabel;

	// Token: 0x04008680 RID: 34432
	private TweenRotation m_tweenRotate;

	// Token: 0x04008681 RID: 34433
	private TweenRotation m_tweenRotate2;

	// Token: 0x04008682 RID: 34434
	private GameObject m_checkBox;

	// Token: 0x04008683 RID: 34435
	private GameObject m_checkBoxSprite;

	// Token: 0x04008684 RID: 34436
	private GameObject m_EffectList;

	// Token: 0x04008685 RID: 34437
	private Transform m_EffectListTr;

	// Token: 0x04008686 RID: 34438
	private GameObject m_SingleDrawEffect;

	// Token: 0x04008687 RID: 34439
	private GameObject m_DrawAllStartEffect;

	// Token: 0x04008688 RID: 34440
	private GameObject m_DrawAllEndEffect;

	// Token: 0x04008689 RID: 34441
	private GameObject m_NoRecord;

	// Token: 0x0400868A RID: 34442
	private GameObject m_GlobalTabBtn;

	// Token: 0x0400868B RID: 34443
	private GameObject m_PersonalTabBtn;

	// Token: 0x0400868C RID: 34444
	private readonly List<Games.Item.CItem> m_showItemList = new List<Games.Item.CItem>();

	// Token: 0x0400868D RID: 34445
	private readonly List<int> m_showStarList = new List<int>();

	// Token: 0x0400868E RID: 34446
	private GameObject m_DrawBtnEffect;

	// Token: 0x0400868F RID: 34447
	private bool isDrawAll;

	// Token: 0x04008690 RID: 34448
	private UIScrollView m_NoticeScrollView;

	// Token: 0x04008691 RID: 34449
	private UIGrid m_NoticeGrid;

	// Token: 0x04008692 RID: 34450
	private GameObject m_NocticItemObj;

	// Token: 0x04008693 RID: 34451
	private GameObject itemRoot01;

	// Token: 0x04008694 RID: 34452
	private GameObject itemRoot02;

	// Token: 0x04008695 RID: 34453
	private bool isPlaying;

	// Token: 0x04008696 RID: 34454
	private GameObject playingMask;

	// Token: 0x04008697 RID: 34455
	private int m_BitNum;

	// Token: 0x04008698 RID: 34456
	private int nNowSeat;

	// Token: 0x04008699 RID: 34457
	private int nEndSeat;

	// Token: 0x0400869A RID: 34458
	private AnimationCurve m_ac;

	// Token: 0x0400869B RID: 34459
	private GameObject m_newIcon;

	// Token: 0x02001436 RID: 5174
	private enum NoticeType
	{
		// Token: 0x0400869D RID: 34461
		GlobalNotice,
		// Token: 0x0400869E RID: 34462
		PersonalNotice
	}

	// Token: 0x02001437 RID: 5175
	private enum EStageType
	{
		// Token: 0x040086A0 RID: 34464
		Type_Opened,
		// Token: 0x040086A1 RID: 34465
		Type_CanOpen,
		// Token: 0x040086A2 RID: 34466
		Type_NoOpen
	}
}
