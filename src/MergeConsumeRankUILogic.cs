/*
 * Drives a ranking-reward panel for one activity, chosen by a base ID. Loading goes through
 * OnInitData. It runs from Awake when the shared MergeConsumeRankData already holds a positive
 * CurOpenBaseID, or from the open event. It sends a request for the activity, fills the title from
 * Tab_MergeRankShow and builds one MergeRankAwardItem row for each matching Tab_MergeRankReward
 * rank row. Later rank-update events run UpdateRankData, which refreshes the consume label, each
 * row's buttons, the scroll position and both red points. The activity ID, kind and description ID
 * that OnInitData stores are what the buttons and refresh methods read afterwards.
 */
using System;
using System.Collections.Generic;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using UnityEngine;

public class MergeConsumeRankUILogic : ComponentBase
{
	/// <summary>
	/// Reads through to the shared player data pool on each access, so the open base ID written
	/// here is seen by every other reader of that pool.
	/// </summary>
	private MergeConsumeRankData MergeConsumeRankData
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool.MergeConsumeRankData;
		}
	}

	/// <summary>
	/// Order matters here. InitInspector must fill the widget fields, and OnEnable must register
	/// the events, before OnInitData touches them. A base ID of 0 or -1 (the value OnCloseBtnClick
	/// leaves) skips the first load, so the panel stays empty until the open event arrives.
	/// </summary>
	public override void Awake()
	{
		this.InitInspector();
		this.OnEnable();
		this.CreateUpdateTimer(UpdateTimerType.OneThousand);
		if (this.MergeConsumeRankData.CurOpenBaseID > 0)
		{
			this.OnInitData(this.MergeConsumeRankData.CurOpenBaseID);
		}
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenMergeRankUI, new Action<int>(this.OnInitData));
		CEventManager.Instance.RegisterEvent(EEventType.Event_MergeConsumeRankUpdate, new Action(this.UpdateRankData));
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenMergeRankUI, new Action<int>(this.OnInitData));
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_MergeConsumeRankUpdate, new Action(this.UpdateRankData));
	}

	public override void OnDestroy()
	{
		// The model is hidden first, then OnDisable is called directly so the event registrations
		// made in Awake are dropped when the component goes away.
		bool hasFakeObj = this.m_FakeObj != null;
		if (hasFakeObj)
		{
			this.m_FakeObj.HideFakeObj(true);
		}
		this.OnDisable();
	}

	/// <summary>
	/// Binds widgets by fixed position in the AttributeList, so the prefab's list order is part of
	/// the contract: moving an entry rebinds a field, or throws on an index out of range. Label
	/// index 0 is not used. The fake-model texture shows the render target of the camera on the
	/// scene's FakeObjRoot.
	/// </summary>
	private void InitInspector()
	{
		this.m_FakeObj = new FakeObject();
		AttributeList attrList = this.GetAttrList();
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		this.m_RightScrollView = lstGameObj[0].GetComponent<UIScrollView>();
		this.m_RightGrid = lstGameObj[1].GetComponent<UIGrid>();
		this.m_RightItemInfo = lstGameObj[2];
		this.m_ShowScrollView = lstGameObj[3].GetComponent<UIScrollView>();
		this.m_ShowGrid = lstGameObj[4].GetComponent<UIGrid>();
		this.m_ShowItem = lstGameObj[5];
		this.m_DailyBtnRedPoint = lstGameObj[6];
		this.RightTabBtns = lstGameObj[7];
		this.m_ConsumeTabRedPoint = lstGameObj[8];
		List<UILabel> lstLabel = attrList.m_lstLabel;
		this.m_ConsumeValueLabel = lstLabel[1];
		this.m_TimeLabel = lstLabel[2];
		this.m_TabBtnLabel1 = lstLabel[3];
		this.m_TabBtnLabel2 = lstLabel[4];
		this.m_ShopBtnLabel = lstLabel[5];
		List<UISprite> lstSprite = attrList.m_lstSprite;
		this.m_Title = lstSprite[0];
		List<UITexture> lstTexture = attrList.m_lstTexture;
		this.m_FakeTexture = lstTexture[0];
		this.m_FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
		List<UIButton> lstUIButton = attrList.m_lstUIButton;
		lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnCloseBtnClick)));
		lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnShopBtnClick)));
		lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnRankBtnClick)));
		lstUIButton[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnHelpBtnClick)));
		lstUIButton[4].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnDailyBtnClick)));
		// The shop button's own sprite is kept so InitTitle can swap its icon for each activity
		// kind.
		this.m_ShopBtnSpr = lstUIButton[1].GetComponent<UISprite>();
	}

	private void OnInitData(int baseId)
	{
		// CurOpenBaseID is written before the lookup, even when no activity matches, so
		// UpdateTabRedPoint and any later Awake use this ID.
		this.MergeConsumeRankData.CurOpenBaseID = baseId;
		WELTATROActivityTrigger activityDataByBaseId = this.MergeConsumeRankData.GetActivityDataByBaseId(baseId);
		bool noActivityData = activityDataByBaseId == null;
		if (!noActivityData)
		{
			this.m_CurActivityID = activityDataByBaseId.ActivityId;
			CG_MergeRankActivity_Ask cg_MergeRankActivity_Ask = new CG_MergeRankActivity_Ask();
			// Action 0 is sent on each load. OnGetBtnClick in MergeRankAwardItem sends 1 and
			// OnDailyBtnClick sends 2, all with the same activity ID.
			cg_MergeRankActivity_Ask.Action = 0;
			cg_MergeRankActivity_Ask.ActivityId = this.m_CurActivityID;
			NetworkSystem.Instance.SendMessage<CG_MergeRankActivity_Ask>(cg_MergeRankActivity_Ask);
			this.InitTitle(activityDataByBaseId.Kind);
			int rankRowCount = 0;
			List<Tab_MergeRankReward> listData = DataInstance<Tab_MergeRankReward>.Instance.ListData;
			for (int i = 0; i < listData.Count; i++)
			{
				Tab_MergeRankReward tab_MergeRankReward = listData[i];
				// A row counts only when both tpye and group equal the activity's Kind and Group;
				// rows of other activities are skipped entirely.
				bool otherActivityRow = tab_MergeRankReward.tpye != activityDataByBaseId.Kind || tab_MergeRankReward.group != activityDataByBaseId.Group;
				if (!otherActivityRow)
				{
					// A non-zero acceptType marks a daily row, which gets no grid slot. If several
					// match, the last one's ID is the one kept in m_DailyConfigId.
					bool isDailyRow = tab_MergeRankReward.acceptType != 0;
					if (isDailyRow)
					{
						this.m_DailyConfigId = tab_MergeRankReward.ID;
						this.UpdateDailyRedPoint();
					}
					else
					{
						// rankRowCount counts only rank rows, so grid slots stay contiguous even when daily
						// rows are mixed in.
						GameObject orCreateGo = UITool.GetOrCreateGo(rankRowCount, this.m_RightGrid.transform, this.m_RightItemInfo, true);
						orCreateGo.CheckAndAddComp<MergeRankAwardItem>(true, null).OnInitData(tab_MergeRankReward, this.m_CurActivityID);
						rankRowCount++;
						// Every rank row with a model calls CreateFakeModel. When several rows
						// have one, the last such row in table order decides which model stays
						// shown.
						bool hasModel = tab_MergeRankReward.showModelId > 0;
						if (hasModel)
						{
							this.CreateFakeModel(tab_MergeRankReward.showModelId);
						}
						// The row with index 0 also fills the separate show grid.
						bool isFirstRow = tab_MergeRankReward.index == 0;
						if (isFirstRow)
						{
							this.InitFirstAwardList(tab_MergeRankReward);
						}
					}
				}
			}
			UITool.SetChildActiveFalse(rankRowCount, this.m_RightGrid.transform);
			// Layout runs once, after all rows are placed. The scroll reset comes before
			// CheckScrollViewPosition, which then sets its own offset.
			this.m_RightGrid.Reposition();
			this.m_RightScrollView.ResetPosition();
			// StartTime and EndTime are used as DateTime ticks. The end is shown one minute early,
			// so an end of 00:00 on the 11th becomes 23:59 on the 10th and the label shows the
			// 10th.
			DateTime dateTime = new DateTime(activityDataByBaseId.StartTime);
			this.m_EndTime = new DateTime(activityDataByBaseId.EndTime).AddMinutes(-1.0);
			UIManager.SetLabel(this.m_TimeLabel, StrDictionary.GetClientDictionaryString(30007034, new object[]
			{
				dateTime.Month,
				dateTime.Day,
				this.m_EndTime.Month,
				this.m_EndTime.Day
			}));
			// The consume value label is not set here; only UpdateRankData fills it, when the
			// rank-update event fires.
			this.CheckScrollViewPosition();
			this.UpdateTabRedPoint();
		}
	}

	/// <summary>
	/// m_CurKind is stored before the lookup, so it changes even when Tab_MergeRankShow has no row
	/// for the kind. In that case the title, tab labels, shop button and m_CosumeDesID keep what
	/// the previous activity set.
	/// </summary>
	private void InitTitle(int kind)
	{
		this.m_CurKind = kind;
		Tab_MergeRankShow dataById = DataInstance<Tab_MergeRankShow>.Instance.GetDataById(kind, "");
		bool noShowData = dataById == null;
		if (!noShowData)
		{
			this.m_CosumeDesID = dataById.ConsumeDes;
			this.m_Title.spriteName = dataById.Title;
			UIManager.SetLabel(this.m_TabBtnLabel1, StrDictionary.GetClientDictionaryString(dataById.TabText, Array.Empty<object>()));
			UIManager.SetLabel(this.m_TabBtnLabel2, StrDictionary.GetClientDictionaryString(dataById.TabText, Array.Empty<object>()));
			UIManager.SetLabel(this.m_ShopBtnLabel, StrDictionary.GetClientDictionaryString(dataById.JumpBtnIconName, Array.Empty<object>()));
			UIManager.SetSprite(this.m_ShopBtnSpr, dataById.JumpBtnIcon);
		}
	}

	/// <summary>
	/// Scrolls so that the first visible row in award state 2 sits at the top; state 2 is the one
	/// for which MergeRankAwardItem shows its m_Already object. With no such row, targetIndex stays
	/// 0. Example: the third child in state 2, with cellHeight 100, gives an offset of 200.
	/// </summary>
	private void CheckScrollViewPosition()
	{
		int targetIndex = 0;
		for (int i = 0; i < this.m_RightGrid.transform.childCount; i++)
		{
			Transform child = this.m_RightGrid.transform.GetChild(i);
			bool isVisible = !(child == null) && child.gameObject.activeSelf;
			if (isVisible)
			{
				MergeRankAwardItem mergeRankAwardItem = child.gameObject.CheckAndAddComp<MergeRankAwardItem>(true, null);
				bool flag2 = this.MergeConsumeRankData.GetRankAwardStateById(mergeRankAwardItem.ConfigID, this.m_CurActivityID) == 2;
				if (flag2)
				{
					targetIndex = i;
					break;
				}
			}
		}
		int offsetY = (int)(targetIndex * this.m_RightGrid.cellHeight);
		// The cap keeps the last rows from scrolling past the view, allowing about four visible
		// rows plus 48 px of padding. With 10 children and cellHeight 100, the cap is 648. With
		// fewer than 4 children it is held at 0, so the list stays at the top.
		int maxOffsetY = Mathf.Max(0, (int)this.m_RightGrid.cellHeight * (this.m_RightGrid.transform.childCount - 4) + 48);
		bool beyondMax = offsetY > maxOffsetY;
		if (beyondMax)
		{
			offsetY = maxOffsetY;
		}
		// The panel moves up and its clip offset moves down by the same amount, so the clipping
		// window stays over the content. Changing only one of them would shift the visible area
		// away from the rows.
		this.m_RightScrollView.transform.localPosition = new Vector2(0f, offsetY);
		this.m_RightScrollView.transform.GetComponent<UIPanel>().clipOffset = new Vector2(0f, (float)(-(float)offsetY));
	}

	/// <summary>
	/// Reads the parallel ItemIDList and ItemNumList; ItemNumList must be at least as long as
	/// ItemIDList. Skipped entries leave no gap: IDs [5, -1, 7] with counts [1, 1, 2] fill slot 0
	/// with item 5 x1 and slot 1 with item 7 x2.
	/// </summary>
	private void InitFirstAwardList(Tab_MergeRankReward vConfig)
	{
		bool noConfig = vConfig == null;
		if (!noConfig)
		{
			int slotCount = 0;
			for (int i = 0; i < vConfig.ItemIDList.Count; i++)
			{
				int itemId = vConfig.ItemIDList[i];
				int itemNum = vConfig.ItemNumList[i];
				bool isValid = itemId >= 0 && itemNum > 0;
				if (isValid)
				{
					GameObject orCreateGo = UITool.GetOrCreateGo(slotCount, this.m_ShowGrid.transform, this.m_ShowItem, true);
					UIItemCtrl uiitemCtrl = orCreateGo.CheckAndAddComp<UIItemCtrl>(true, null);
					CItem citem = new CItem();
					citem.ItemId = itemId;
					citem.ItemCount = itemNum;
					uiitemCtrl.ChangeItem(citem);
					uiitemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
					slotCount++;
				}
			}
			UITool.SetChildActiveFalse(slotCount, this.m_ShowGrid.transform);
			this.m_ShowGrid.Reposition();
			this.m_ShowScrollView.ResetPosition();
		}
	}

	private void CreateFakeModel(int fakeobjID)
	{
		// A rebuild happens only when no model exists or its ID differs. The same ID just shows
		// the existing model again, for example after it was hidden.
		bool needRebuild = this.m_FakeObj.FakeObjectById == null || this.m_FakeObj.FakeObjectById.Id != fakeobjID;
		if (needRebuild)
		{
			this.m_FakeObj.initFakeObject(fakeobjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
		}
		else
		{
			this.m_FakeObj.ShowFakeObj();
		}
	}

	/// <summary>
	/// Children of RightTabBtns must be named after the EMergePanelTag values, each with
	/// ActivityBtn and InactiveBtn children. Every tab is set to its inactive look first, then the
	/// one named tabIndex.ToString(), such as Consume, is made active. A missing name makes Find
	/// return null, and the SetActive call then throws.
	/// </summary>
	private void SetActiveContentTab(MergeConsumeRankUILogic.EMergePanelTag tabIndex)
	{
		for (int i = 0; i < this.RightTabBtns.transform.childCount; i++)
		{
			this.RightTabBtns.transform.GetChild(i).Find("ActivityBtn").gameObject.SetActive(false);
			this.RightTabBtns.transform.GetChild(i).Find("InactiveBtn").gameObject.SetActive(true);
		}
		this.RightTabBtns.transform.Find(tabIndex.ToString() + "/ActivityBtn").gameObject.SetActive(true);
		this.RightTabBtns.transform.Find(tabIndex.ToString() + "/InactiveBtn").gameObject.SetActive(false);
		this.RightTabBtns.GetComponent<UIGrid>().Reposition();
	}

	private void UpdateRankData()
	{
		// The player's IntParam1 fills the description string chosen by InitTitle; with no rank
		// entry, the same string gets "0".
		WELTATRORankUnit myRankUnit = this.MergeConsumeRankData.GetMyRankUnit(this.m_CurActivityID);
		bool hasRankUnit = myRankUnit != null;
		if (hasRankUnit)
		{
			UIManager.SetLabel(this.m_ConsumeValueLabel, StrDictionary.GetClientDictionaryString(this.m_CosumeDesID, new object[]
			{
				myRankUnit.IntParam1.ToString()
			}));
		}
		else
		{
			UIManager.SetLabel(this.m_ConsumeValueLabel, StrDictionary.GetClientDictionaryString(this.m_CosumeDesID, new object[] { "0" }));
		}
		this.UpdateAwardListState();
		this.UpdateDailyRedPoint();
		this.UpdateTabRedPoint();
	}

	private void UpdateAwardListState()
	{
		// Refreshes every child, hidden ones included, then recomputes the scroll target, since
		// the first row in state 2 may have changed.
		for (int i = 0; i < this.m_RightGrid.transform.childCount; i++)
		{
			Transform child = this.m_RightGrid.transform.GetChild(i);
			child.gameObject.CheckAndAddComp<MergeRankAwardItem>(true, null).UdpateShowButtons();
		}
		this.CheckScrollViewPosition();
	}

	private void UpdateTabRedPoint()
	{
		// Keyed by CurOpenBaseID, not by the activity ID, so it relies on OnInitData having stored
		// the base ID.
		this.m_ConsumeTabRedPoint.SetActive(this.MergeConsumeRankData.CheckMergeRankRedPoint(this.MergeConsumeRankData.CurOpenBaseID));
	}

	private void UpdateDailyRedPoint()
	{
		// Until a daily row is found, m_DailyConfigId is still 0 and the check runs with that ID.
		this.m_DailyBtnRedPoint.SetActive(this.MergeConsumeRankData.CanGetDailyAward(this.m_DailyConfigId));
	}

	/// <summary>
	/// Kinds 50 to 53 each open a different UI; for two of them, an event follows in the show
	/// callback. Kind 53 opens UI 881 only when it is not already open. Any other kind just plays
	/// the click sound.
	/// </summary>
	private void OnShopBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		bool flag = this.m_CurKind == 50;
		if (flag)
		{
			UIManager.ShowUI(250, delegate(bool bSync, object[] vParam)
			{
				CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 3, null);
			}, Array.Empty<object>());
		}
		else
		{
			bool flag2 = this.m_CurKind == 51;
			if (flag2)
			{
				UIManager.ShowUI(18, null, Array.Empty<object>());
			}
			else
			{
				bool flag3 = this.m_CurKind == 52;
				if (flag3)
				{
					UIManager.ShowUI(142, delegate(bool bSync, object[] vParam)
					{
						CEventManager.Instance.FireEvent<int>(EEventType.Event_ActivityJump, 70, null);
					}, Array.Empty<object>());
				}
				else
				{
					bool flag4 = this.m_CurKind == 53 && UIManager.GetUIByUIInfo(881) == null;
					if (flag4)
					{
						UIManager.ShowUI(881, delegate(bool bSync, object[] vParam)
						{
							UIManager.AddCacheUIInfo(0);
						}, Array.Empty<object>());
					}
				}
			}
		}
	}

	private void OnRankBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// The event that carries the activity ID is fired from the ShowUI callback, so it goes out
		// after UI 830 has been shown, not before.
		UIManager.ShowUI(830, delegate(bool bSync, object[] vParam)
		{
			CEventManager.Instance.FireEvent<int>(EEventType.Event_OpenMergeRankTip, this.m_CurActivityID, null);
		}, Array.Empty<object>());
	}

	private void OnDailyBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		CG_MergeRankActivity_Ask cg_MergeRankActivity_Ask = new CG_MergeRankActivity_Ask();
		// Only the activity ID is sent, not m_DailyConfigId.
		cg_MergeRankActivity_Ask.Action = 2;
		cg_MergeRankActivity_Ask.ActivityId = this.m_CurActivityID;
		NetworkSystem.Instance.SendMessage<CG_MergeRankActivity_Ask>(cg_MergeRankActivity_Ask);
	}

	private void OnHelpBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// Literal backslash-n pairs in the dictionary text become real newlines before display.
		string helpText = StrDictionary.GetClientDictionaryString(40003002, Array.Empty<object>()).Replace("\\n", "\n");
		string helpTitle = StrDictionary.GetClientDictionaryString(40003001, Array.Empty<object>());
		HelpTipsUI.OpenWaitBox(helpText, helpTitle, NGUIText.Alignment.Left, 0);
	}

	private void OnCloseBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
		// Resetting to -1 stops the next Awake from reloading this activity, since Awake loads
		// only for IDs above 0.
		this.MergeConsumeRankData.CurOpenBaseID = -1;
		UIManager.CloseUI(829, true, false, null, Array.Empty<object>());
	}

	private UIScrollView m_RightScrollView;

	private UIGrid m_RightGrid;

	private GameObject m_RightItemInfo;

	private UIScrollView m_ShowScrollView;

	private UIGrid m_ShowGrid;

	private GameObject m_ShowItem;

	private GameObject m_DailyBtnRedPoint;

	private UILabel m_ConsumeValueLabel;

	private UILabel m_TimeLabel;

	private UILabel m_TabBtnLabel1;

	private UILabel m_TabBtnLabel2;

	private FakeObject m_FakeObj;

	private UITexture m_FakeTexture;

	private UISprite m_Title;

	private UISprite m_ShopBtnSpr;

	private UILabel m_ShopBtnLabel;

	private GameObject m_ConsumeTabRedPoint;

	private GameObject RightTabBtns;

	/// <summary>
	/// Set by the last OnInitData that found an activity. Each award row gets it, and every request
	/// this panel sends carries it.
	/// </summary>
	private int m_CurActivityID = 0;

	private int m_DailyConfigId = 0;

	private int m_CosumeDesID = 0;

	/// <summary>
	/// Set by InitTitle; OnShopBtnClick branches on it.
	/// </summary>
	private int m_CurKind = 0;

	private DateTime m_EndTime;

	/// <summary>
	/// SetActiveContentTab uses the value names as child object names, so renaming a value means
	/// renaming the matching object too.
	/// </summary>
	public enum EMergePanelTag
	{
		InvalidTab,
		Consume
	}
}
