/*
 * Fills a copy-scene info panel for scene 957. Awake picks activity 80 when
 * ActivityUtils.SeverOpenedThreeDay returns true and 47 otherwise, then binds widgets and fills
 * the reward icons, level, texts and remaining bonus count from config tables and mission data.
 * The two buttons branch on the player's team state: one requests entry as leader or offers to
 * build a team, and the other opens team UI 125 for matching or offers to leave. While the panel
 * is enabled, two team navigation events open UI 125 and close UI 301.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

public class MoDuoDSLogic : ComponentBase
{
	/// <summary>
	/// The literal 957 used throughout this class equals this constant.
	/// </summary>
	public const int MoDuoCopySceneId = 957;

	private UIGrid m_GiftGrid;

	private UIScrollView m_GiftScrollView;

	private GameObject m_GiftTypeObj;

	private UILabel m_CountLabel;

	private UILabel m_TypeLabel;

	private UILabel m_TimeLabel;

	private UILabel m_LevelLabel;

	private UILabel m_InfoLabel;

	/// <summary>
	/// Selects the Tab_ActivityBase row whose texts are shown. Awake sets it before
	/// InitCopySceneInfo reads it.
	/// </summary>
	public int ActivityId = 47;

	private GameObject itemRoot01;

	/// <summary>
	/// Display bit count passed to every UIItemCtrl.ChangeItem call for the reward icons.
	/// </summary>
	private int m_BitNum;

	public override void Awake()
	{
		if (ActivityUtils.SeverOpenedThreeDay(out var _, out var _))
		{
			ActivityId = 80;
		}
		else
		{
			ActivityId = 47;
		}
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(3902);
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(base.gameObject);
		}
		InitAttr();
		InitCopySceneInfo();
		// OnEnable is called here so the team event handlers are registered as soon as the panel
		// is built.
		OnEnable();
	}

	private void InitAttr()
	{
		AttributeList attrList = GetAttrList();
		m_GiftGrid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
		m_GiftScrollView = attrList.m_lstGameObj[1].GetComponent<UIScrollView>();
		m_GiftTypeObj = attrList.m_lstGameObj[2];
		m_CountLabel = attrList.m_lstLabel[0];
		m_TypeLabel = attrList.m_lstLabel[1];
		m_TimeLabel = attrList.m_lstLabel[2];
		m_LevelLabel = attrList.m_lstLabel[3];
		m_InfoLabel = attrList.m_lstLabel[4];
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(AutoBtnOnClick));
		attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(TeamBtnOnClick));
		// The title bar is set up with id 301 and three currency types. This is the same UI id
		// that the team handlers close.
		CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[3], true, null).Init(301, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_GotoTeamInfo, ShowTeamInfo);
		CEventManager.Instance.RegisterEvent(EEventType.Event_GotoTeamPlatform, ShowTeamPlatform);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_GotoTeamInfo, ShowTeamInfo);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_GotoTeamPlatform, ShowTeamPlatform);
	}

	public void SignTypeBtnOnClick(GameObject nObj)
	{
	}

	public void ShowTeamPlatform()
	{
		UIManager.ShowUI(125, TeamRootUILogic.ShowPlatformUI);
		UIManager.CloseUI(301, false);
	}

	public void ShowTeamInfo()
	{
		UIManager.ShowUI(125);
		UIManager.CloseUI(301, false);
	}

	/// <summary>
	/// Does nothing unless the copy-scene limit row and the activity row both exist. A missing
	/// reward row only skips the icons.
	/// </summary>
	private void InitCopySceneInfo()
	{
		NGUITools.HideChildren(m_GiftGrid, itemRoot01);
		m_GiftScrollView.ResetPosition();
		Tab_ActivityBase dataById = DataInstance<Tab_ActivityBase>.Instance.GetDataById(ActivityId);
		Tab_CSEvalueReward dataById2 = DataInstance<Tab_CSEvalueReward>.Instance.GetDataById(957);
		Tab_CopySceneLimit dataById3 = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(957);
		if (dataById3 != null)
		{
			if (dataById != null)
			{
				if (dataById2 != null)
				{
					// Each item id in the reward row gets one icon with a count-less CItem. The
					// icons have no button and no get-path links.
					for (int i = 0; i < dataById2.ItemIDList.Count; i++)
					{
						GameObject child = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_GiftTypeObj);
						UIItemCtrl uIItemCtrl = CheckAndAddComp<UIItemCtrl>(child, true, null);
						CItem cItem = new CItem();
						cItem.ItemId = dataById2.ItemIDList[i];
						uIItemCtrl.ChangeItem(cItem, m_BitNum);
						uIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
						m_GiftGrid.Reposition();
					}
				}
				m_TimeLabel.text = dataById.TxtTips;
				m_LevelLabel.text = dataById3.MinLvl.ToString();
				m_TypeLabel.text = dataById.ActivityTxtType;
				m_InfoLabel.text = StrDictionary.GetClientDictionaryString(dataById3.IntroduceId);
				// EMD_MoDuoBonus packs a refresh stamp times 1000 plus the number of bonus runs
				// used. For example, 123004 gives stamp 123 and 4 used runs.
				int num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MoDuoBonus) / 1000;
				int num2 = 0;
				// The used count is trusted only when CheckRefreshTime returns the stored stamp
				// unchanged. Otherwise the stored count is treated as 0.
				if (TimeCheckHelp.CheckRefreshTime(num, ERefreshType.DailyAtFive) == num)
				{
					num2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MoDuoBonus) % 1000;
				}
				int num3 = dataById3.CSBonusTimes - num2;
				// With CSBonusTimes 2 and 4 used, the remainder is clamped at 0 and the label
				// shows "0/2".
				if (num3 < 0)
				{
					num3 = 0;
				}
				m_CountLabel.text = num3 + "/" + dataById3.CSBonusTimes;
				m_GiftGrid.Reposition();
				m_GiftScrollView.ResetPosition();
			}
		}
	}

	public void TeamBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		Tab_CopySceneLimit dataById = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(957);
		if (dataById != null)
		{
			int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
			// The level check comes first, so players under MinLvl see the tip whatever their team
			// state.
			if (dataById.MinLvl > level)
			{
				MessageTipManager.ShowTips(1671018);
			}
			else if (Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
			{
				// Only the team leader sends the entry request, and the panel is closed before the
				// message goes out. A team member only gets a tip and the panel closes.
				if (Singleton<ObjManager>.Instance.MainPlayer.IsTeamLeader())
				{
					CG_RequestGoToCopyScene cG_RequestGoToCopyScene = new CG_RequestGoToCopyScene();
					cG_RequestGoToCopyScene.CopySceneId = 957;
					UIManager.CloseUI(301);
					NetworkSystem.Instance.SendMessage(cG_RequestGoToCopyScene);
				}
				else
				{
					MessageTipManager.ShowTips(1662069);
					UIManager.CloseUI(301);
				}
			}
			else
			{
				// A player without a team is asked to build one, and BuildTeam is passed to the
				// box as its callback.
				MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24023), null, BuildTeam);
			}
		}
	}

	public void AutoBtnOnClick()
	{
		Tab_CopySceneLimit dataById = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(957);
		if (dataById != null)
		{
			if (!Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
			{
				// TeamPlatformId is passed as the extra argument to ShowUI. The callback reads its
				// first parameter as the matching target id, then closes this panel.
				UIManager.ShowUI(125, delegate(bool bSyncc, object[] vParams)
				{
					int targetId = (int)vParams[0];
					TeamRootUILogic.AutoMatch(bSyncc, targetId);
					UIManager.CloseUI(301);
				}, dataById.TeamPlatformId);
			}
			else if (Singleton<ObjManager>.Instance.MainPlayer.IsTeamLeader())
			{
				// The team leader goes to the target panel of the team UI. A member is instead
				// asked whether to leave the team, with LeaveTeam as the callback.
				UIManager.ShowUI(125, MyTeamUILogic.ShowTargetPanel, dataById.TeamPlatformId);
				UIManager.CloseUI(301, false);
			}
			else
			{
				MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24009), null, LeaveTeam);
			}
		}
	}

	public void LeaveTeam()
	{
		GameManager.gameManager.TeamManager.RequestQuitTeam(Singleton<ObjManager>.Instance.MainPlayer.GUID);
	}

	public void BuildTeam()
	{
		// Builds a team using the copy scene's TeamPlatformId. Nothing is sent if the limit row is
		// missing.
		Tab_CopySceneLimit dataById = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(957);
		if (dataById != null)
		{
			GameManager.gameManager.TeamManager.RequestBuildTeam(dataById.TeamPlatformId);
		}
	}
}
