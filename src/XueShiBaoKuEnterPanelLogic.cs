/*
 * Drives an entry panel whose level tiers come from every Tab_XueShiBaoKu row. It builds one
 * selectable entry per row, preselects the highest tier the player's level reaches, and shows that
 * tier's reward items. LevelLimit is the shared state: InitLevelLimitByCard and the
 * Event_UpdateCardGift handler set it, and each button handler uses it as the id of the tier row
 * and, through that row, the copy scene row. Btn1 opens team matching, Btn2 and Btn3 send enter
 * requests or show team prompts, and Btn4 picks between the mop-up UI and the buy-count UI from
 * stored daily counters. Event handlers are registered in OnEnable and removed in OnDisable, which
 * OnDestroy also calls.
 */
using Garrevex;
using Games.Item;
using UnityEngine;

public class XueShiBaoKuEnterPanelLogic : EnterModelPanelLogic
{
	private GameObject itemRoot03;

	private GameObject itemRoot02;

	private int m_CDTime;

	private bool m_bIsCD;

	private bool m_bIsEnougth;

	private bool m_bCanJoin;

	private bool m_IsCD;

	private UIButton m_Btn4;

	/// <summary>
	/// Kept from InitEnterPanel so that Btn4OnClick can read its MopUpID; while it is null, the
	/// mop-up level gate lets every level through.
	/// </summary>
	private Tab_ActivityBase vActivityBase;

	/// <summary>
	/// Holds the selected tier's level limit, which is also the id of that tier's Tab_XueShiBaoKu
	/// row; at 0 or below, Btn2OnClick does nothing.
	/// </summary>
	public int LevelLimit { get; set; }

	public override void Awake()
	{
		InitAttr();
		if (itemRoot03 == null)
		{
			itemRoot03 = UIManager.CreateEmptyNode(base.gameObject);
		}
		if (itemRoot02 == null)
		{
			itemRoot02 = UIManager.CreateEmptyNode(base.gameObject);
		}
		AttributeList component = gameObject.GetComponent<AttributeList>();
		// The help button at index 5 is optional and checked first; the button at index 6 is taken
		// without checks, so the prefab must supply it.
		if (component != null && component.m_lstUIButton.Count > 5 && component.m_lstUIButton[5] != null)
		{
			component.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickHelp));
		}
		m_Btn4 = component.m_lstUIButton[6];
		m_Btn4.onClick.Add(new EventDelegate(Btn4OnClick));
		OnEnable();
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateAfterBuyCopySceneCount);
		CEventManager.Instance.RegisterEvent(EEventType.Event_SetCardLimitAllFalse, SetMopUpLimitAllFalse);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateCardGift, UpdateCardGift);
		CEventManager.Instance.RegisterEvent(EEventType.Event_GotoTeamInfo, base.ShowTeamInfo);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateAfterBuyCopySceneCount);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetCardLimitAllFalse, SetMopUpLimitAllFalse);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateCardGift, UpdateCardGift);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_GotoTeamInfo, base.ShowTeamInfo);
	}

	public override void OnDestroy()
	{
		LogModule.DebugLog("child destroy");
		OnDisable();
	}

	public override void InitEnterPanel(Tab_ActivityBase vData, bool bIsCanBuyCount, bool bIsNeedMenPiao)
	{
		// vActivityBase is stored before the base call, and the tier list is built after it,
		// followed by the button captions.
		vActivityBase = vData;
		base.InitEnterPanel(vData, bIsCanBuyCount, bIsNeedMenPiao);
		InitLevelLimitByCard();
		m_Btn1.SetActive(value: true);
		m_Btn2.SetActive(value: true);
		m_Btn3.SetActive(value: true);
		m_Btn1.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1671014);
		m_Btn2.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1671015);
		m_Btn3.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1671016);
		m_Btn4.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2010610);
	}

	private void SetMopUpLimitAllFalse()
	{
		// Clears the selection mark on every tier entry under m_LimitGiftTr.
		for (int i = 0; i < m_LimitGiftTr.childCount; i++)
		{
			ComponentFactory.Inst.GetComponent<MopLinitItem>(m_LimitGiftTr.GetChild(i).gameObject).SetSelectFalse();
		}
	}

	public void InitLevelLimitByCard()
	{
		// The rows are copied in table order, so tier index j matches both the list order and the
		// child order used below.
		System.Collections.Generic.List<Tab_XueShiBaoKu> listData = DataInstance<Tab_XueShiBaoKu>.Instance.ListData;
		System.Collections.Generic.List<Tab_XueShiBaoKu> list = new System.Collections.Generic.List<Tab_XueShiBaoKu>();
		for (int i = 0; i < listData.Count; i++)
		{
			list.Add(listData[i]);
		}
		NGUITools.HideChildren(m_LimitGift, itemRoot03);
		// With no rows, the tier area stays hidden and no tier is selected or shown.
		if (list.Count <= 0)
		{
			return;
		}
		for (int j = 0; j < list.Count; j++)
		{
			GameObject child = NGUITools.GetChild(m_LimitGift.gameObject, itemRoot03, m_MopUpLimitItemObj);
			MopLinitItem limitItem = ComponentFactory.Inst.GetComponent<MopLinitItem>(child);
			if (limitItem == null)
			{
				limitItem = CheckAndAddComp<MopLinitItem>(child);
			}
			limitItem.InitByCard(j, list[j]);
		}
		// Scans from the last tier down and keeps the first one whose LvlLimit the player's level
		// meets; if none qualifies, tier 0 stays selected. Example: with limits 100, 200 and 300
		// and player level 250, tier 1 is selected.
		int selectedTier = 0;
		for (int tier = list.Count - 1; tier >= 0; tier--)
		{
			if (list[tier].LvlLimit <= GameManager.gameManager.PlayerDataPool.AttrData.Level)
			{
				selectedTier = tier;
				m_LevelLimit.text = list[tier].LvlLimit.ToString() ?? "";
				LevelLimit = list[tier].LvlLimit;
				break;
			}
		}
		// From index 4 on, the selected tier is scrolled into view by moving the panel up and the
		// clip offset down by 100 per step. Example: tier 5 gives y = (5 - 3) * 100 + 25 = 225 and
		// a clip offset y of -200.
		if (selectedTier >= 4)
		{
			m_LimitScrollView.transform.localPosition = new Vector3(-283f, (selectedTier - 3) * 100 + 25, 0f);
			m_LimitScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0f, -((selectedTier - 3) * 100));
		}
		// Marks the child at selectedTier, which relies on the children being in list order.
		ComponentFactory.Inst.GetComponent<MopLinitItem>(m_LimitGiftTr.GetChild(selectedTier).gameObject).SetSelectTrue();
		// The reward list for the chosen tier is filled by the same method that the card event
		// calls.
		UpdateCardGift(list[selectedTier].LvlLimit);
	}

	private void UpdateCardGift(int nLevel)
	{
		// Runs from InitLevelLimitByCard and on Event_UpdateCardGift when another tier is picked;
		// the level passed in is used directly as the row id.
		LevelLimit = nLevel;
		Tab_XueShiBaoKu dataById = DataInstance<Tab_XueShiBaoKu>.Instance.GetDataById(nLevel);
		// The label gets one color when the player is below the tier level and another when at or
		// above it.
		if (GameManager.gameManager.PlayerDataPool.AttrData.Level < nLevel)
		{
			m_LevelLimit.color = Utils.GetColorByString("F93F4C", false, 1);
		}
		else
		{
			m_LevelLimit.color = Utils.GetColorByString("FBFFFF", false, 1);
		}
		// Levels above 350 are shown as a prefix string plus the amount over 350. Example: 380
		// shows the prefix, then 30, then the suffix, while 200 shows 200 and the suffix.
		if (nLevel <= 350)
		{
			m_LevelLimit.text = nLevel + StrDictionary.GetClientDictionaryString(1671003);
		}
		else
		{
			m_LevelLimit.text = StrDictionary.GetClientDictionaryString(1671017) + (nLevel - 350) + StrDictionary.GetClientDictionaryString(1671003);
		}
		NGUITools.HideChildren(m_CopySceneGrid, itemRoot02);
		// With no row, the reward cells stay hidden and Btn4 keeps its previous visibility.
		if (dataById == null)
		{
			return;
		}
		System.Collections.Generic.List<int> itemIDList = dataById.ItemIDList;
		for (int i = 0; i < itemIDList.Count; i++)
		{
			// Entries of -1 in ItemIDList are skipped and get no cell.
			if (itemIDList[i] != -1)
			{
				GameObject child = NGUITools.GetChild(m_CopySceneGrid.gameObject, itemRoot02, m_CopySceneGiftItemObj);
				UIItemCtrl uIItemCtrl = CheckAndAddComp<UIItemCtrl>(child);
				CItem cItem = new CItem();
				cItem.ItemId = itemIDList[i];
				uIItemCtrl.ChangeItem(cItem, m_EXPSceneGiftItemBitNum);
				uIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
			}
			// The scroll view position and clip offset are reset, and the grid repositioned, on
			// each pass of the loop.
			m_CopySceneScrollView.transform.localPosition = new Vector3(15f, 0f, 0f);
			m_CopySceneScrollView.GetComponent<UIPanel>().clipOffset = new Vector3(-15f, 0f, 0f);
			m_CopySceneGrid.Reposition();
		}
		// Btn4 is only visible when the selected tier's row allows mop-up.
		m_Btn4.gameObject.SetActive(dataById.IsCanMopUp);
	}

	private void UpdateAfterBuyCopySceneCount()
	{
		UpdateCopyScene();
	}

	private void UpdateCopyScene()
	{
		// Each mission data value packs two parts: value / 100 is compared with the stamp returned
		// by CheckRefreshTime, and value % 100 is a count. A used count is shown only when its
		// stamp matches and is 0 otherwise, and bought counts are added to Rounds only when their
		// stamp matches.
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
		int missionDataById2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
		int num = TimeCheckHelp.CheckRefreshTime(missionDataById / 100, ERefreshType.DailyAtFive);
		if (missionDataById / 100 != num)
		{
			System.Text.StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append("0/");
			if (missionDataById2 / 100 != num)
			{
				stringBuilder.Append(m_Data.Rounds);
			}
			else
			{
				stringBuilder.Append(m_Data.Rounds + missionDataById2 % 100);
			}
			string result = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			m_CountLimit.text = result;
			return;
		}
		// Example: used data 1234502, bought data 1234501, Rounds 3 and a returned stamp of 12345
		// give the text 2/4.
		System.Text.StringBuilder stringBuilder2 = MyStrBuilder.Get();
		stringBuilder2.Append(missionDataById % 100);
		stringBuilder2.Append("/");
		if (missionDataById2 / 100 != num)
		{
			stringBuilder2.Append(m_Data.Rounds);
		}
		else
		{
			stringBuilder2.Append(m_Data.Rounds + missionDataById2 % 100);
		}
		string result2 = stringBuilder2.ToString();
		MyStrBuilder.Recycle(stringBuilder2);
		m_CountLimit.text = result2;
	}

	public override void Btn1OnClick()
	{
		base.Btn1OnClick();
		// Base handling runs first; then the tier row and its copy scene row are looked up from
		// LevelLimit, and m_CopySceneData is replaced with the result.
		Tab_XueShiBaoKu dataById = DataInstance<Tab_XueShiBaoKu>.Instance.GetDataById(LevelLimit);
		if (dataById == null)
		{
			return;
		}
		m_CopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(dataById.CopySceneId);
		if (m_CopySceneData == null)
		{
			return;
		}
		// A solo player opens UI 125 with auto match for the copy scene's team platform, a leader
		// opens its target panel, and a member gets a leave-team prompt; UIs 142 and 314 are
		// closed in all three cases.
		if (!Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
		{
			UIManager.ShowUI(125, TeamRootUILogic.AutoMatch, m_CopySceneData.TeamPlatformId);
		}
		else if (Singleton<ObjManager>.Instance.MainPlayer.IsTeamLeader())
		{
			UIManager.ShowUI(125, MyTeamUILogic.ShowTargetPanel, m_CopySceneData.TeamPlatformId);
		}
		else
		{
			MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24009), null, LeaveTeam, null, NGUIText.Alignment.Left);
		}
		UIManager.CloseUI(142);
		UIManager.CloseUI(314);
	}

	public void OnClickHelp()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(8565).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(8563));
	}

	public override void Btn2OnClick()
	{
		base.Btn2OnClick();
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		// A LevelLimit of zero or less means no tier is set, so the click ends here.
		if (LevelLimit <= 0)
		{
			return;
		}
		int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
		if (LevelLimit > level)
		{
			MessageTipManager.ShowTips(1671018);
		}
		else
		{
			// If JugleGotoCopyScene returns false, the click stops without a message.
			if (!JugleGotoCopyScene())
			{
				return;
			}
			Tab_XueShiBaoKu dataById = DataInstance<Tab_XueShiBaoKu>.Instance.GetDataById(LevelLimit);
			if (dataById == null)
			{
				return;
			}
			Tab_CopySceneLimit dataById2 = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(dataById.CopySceneId);
			if (dataById2 == null)
			{
				return;
			}
			// Only a team leader sends the enter request; a member gets a tip, and a solo player
			// is offered a team built through BuildTeamByCard.
			if (Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
			{
				if (Singleton<ObjManager>.Instance.MainPlayer.IsTeamLeader())
				{
					CG_RequestGoToCopyScene cG_RequestGoToCopyScene = new CG_RequestGoToCopyScene();
					cG_RequestGoToCopyScene.CopySceneId = dataById.CopySceneId;
					NetworkSystem.Instance.SendMessage(cG_RequestGoToCopyScene);
				}
				else
				{
					MessageTipManager.ShowTips(1662069);
				}
			}
			else
			{
				MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24023), null, BuildTeamByCard, null, NGUIText.Alignment.Left);
			}
		}
	}

	public void BuildTeamByCard()
	{
		// LevelLimit is read when the box is confirmed, not when it opened, so a tier change in
		// between decides the team platform.
		Tab_XueShiBaoKu dataById = DataInstance<Tab_XueShiBaoKu>.Instance.GetDataById(LevelLimit);
		if (dataById != null)
		{
			GameManager.gameManager.TeamManager.RequestBuildTeam(dataById.TeamPlatformId);
		}
	}

	public override void Btn3OnClick()
	{
		base.Btn3OnClick();
		if (!JugleGotoCopyScene())
		{
			return;
		}
		Tab_XueShiBaoKu dataById = DataInstance<Tab_XueShiBaoKu>.Instance.GetDataById(LevelLimit);
		if (dataById == null)
		{
			return;
		}
		Tab_CopySceneLimit dataById2 = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(dataById.CopySceneId);
		if (dataById2 == null)
		{
			return;
		}
		// Here the player must meet the copy scene's MinLvl, whereas Btn2OnClick compares the
		// player's level with LevelLimit.
		if (dataById2.MinLvl > GameManager.gameManager.PlayerDataPool.AttrData.Level)
		{
			MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(8548, ""));
		}
		else if (Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
			// The copy scene id is the box parameter handed to the callbacks, and OnExit is passed
			// as a further callback.
			MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24033), string.Empty, LeaveTeamAndGoCopyScene, JumpTeamUI, dataById.CopySceneId, null, NGUIText.Alignment.Center, -1, -1, StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1671020), OnExit);
		}
		else
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
			UIManager.CloseUI(142);
			UIManager.CloseUI(314);
			CG_RequestGoToCopyScene cG_RequestGoToCopyScene = new CG_RequestGoToCopyScene();
			cG_RequestGoToCopyScene.CopySceneId = dataById.CopySceneId;
			NetworkSystem.Instance.SendMessage(cG_RequestGoToCopyScene);
		}
	}

	private void Btn4OnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		Tab_SceneClass dataById = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
		if (dataById == null)
		{
			return;
		}
		// Mop-up is refused in scenes of type 2 and in scene 101.
		if (dataById.Type == 2 || dataById.SceneID == 101)
		{
			MessageTipManager.ShowTips(24018);
			return;
		}
		// The value stays -1 when there is no activity or mop-up row, so no player level falls
		// below it and the check passes.
		int mopUpLimitLevel = -1;
		if (vActivityBase != null)
		{
			Tab_MopUpBase dataById2 = DataInstance<Tab_MopUpBase>.Instance.GetDataById(vActivityBase.MopUpID);
			if (dataById2 != null)
			{
				mopUpLimitLevel = dataById2.LimitLvl;
			}
		}
		if (GameManager.gameManager.PlayerDataPool.AttrData.Level < mopUpLimitLevel)
		{
			// Levels above 350 are passed to the tip as the amount over 350, as in UpdateCardGift.
			if (mopUpLimitLevel > 350)
			{
				MessageTipManager.ShowTips(24054, mopUpLimitLevel - 350);
			}
			else
			{
				MessageTipManager.ShowTips(24042, mopUpLimitLevel);
			}
			return;
		}
		Tab_XueShiBaoKu dataById3 = DataInstance<Tab_XueShiBaoKu>.Instance.GetDataById(LevelLimit);
		if (dataById3 == null)
		{
			return;
		}
		m_CopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(dataById3.CopySceneId);
		if (m_CopySceneData == null)
		{
			return;
		}
		// The copy scene's PassIndex bit must be set in FunctionOpen before mop-up is offered.
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, m_CopySceneData.PassIndex))
		{
			MessageTipManager.ShowTips(24043);
		}
		else
		{
			if (LevelLimit > GameManager.gameManager.PlayerDataPool.AttrData.Level)
			{
				MessageTipManager.ShowTips(2003184);
				return;
			}
			int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
			int missionDataById2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
			// The counters decode as in UpdateCopyScene, with remaining = Rounds + bought (if its
			// stamp is current) - used (if its stamp is current). A stale used stamp or any
			// remaining runs opens mop-up UI 225. With none left, buy UI 228 opens, unless the
			// bought stamp is stale and VIPLimitID is -1, which shows a tip. Example: Rounds 3, a
			// current used count of 3 and a stale bought stamp leave 0, so VIPLimitID decides.
			int num2 = TimeCheckHelp.CheckRefreshTime(missionDataById / 100, ERefreshType.DailyAtFive);
			if (missionDataById / 100 != num2 || (missionDataById2 / 100 == num2 && m_Data.Rounds + missionDataById2 % 100 - missionDataById % 100 != 0))
			{
				UIManager.ShowUI(225, delegate
				{
					CEventManager.Instance.FireEvent(EEventType.Event_InitMopUpNeedUI, m_CopySceneData, m_Data, LevelLimit);
				});
			}
			else if (missionDataById / 100 != missionDataById2 / 100)
			{
				if (m_Data.Rounds - missionDataById % 100 != 0)
				{
					UIManager.ShowUI(225, delegate
					{
						CEventManager.Instance.FireEvent(EEventType.Event_InitMopUpNeedUI, m_CopySceneData, m_Data, LevelLimit);
					});
				}
				else if (m_CopySceneData.VIPLimitID == -1)
				{
					MessageTipManager.ShowTips(24053);
				}
				else
				{
					UIManager.ShowUI(228, delegate
					{
						CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
					});
				}
			}
			else
			{
				UIManager.ShowUI(228, delegate
				{
					CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
				});
			}
		}
	}
}
