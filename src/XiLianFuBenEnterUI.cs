/*
 * Sets up an entry panel for one fixed copy scene. It shows how many of that scene's cost item the
 * player holds against the required amount, lists three preview items taken from client config,
 * and wires a help button and an enter button. Awake runs Init before InitPanel, because InitPanel
 * fills the controls that Init fetches. An enter click is checked against the current scene, the
 * cooldown, the item count cached by InitPanel and team status. It ends in a leave-team prompt,
 * whose callbacks are the two public methods, or in a direct enter request.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

public class XiLianFuBenEnterUI : ComponentBase
{
	private UICommonTitle m_Title;

	private UIItemCtrl m_Square;

	private UIScrollView m_ScrollView;

	private UIGrid m_Grid;

	private GameObject m_Item;

	private UIButton m_HelpBtn;

	private UIButton m_EnterBtn;

	private int m_BitNum;

	private GameObject itemRoot01;

	private Tab_CopySceneLimit m_CopySCData;

	private bool bIsEnough;

	public override void Awake()
	{
		// m_BitNum is set before base.Awake, so it is ready when InitPanel passes it to each
		// ChangeItem call.
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(3902);
		base.Awake();
		Init();
		InitPanel();
	}

	private void Init()
	{
		AttributeList attrList = GetAttrList();
		// Controls come by fixed index from the attribute list, so the order of m_lstGameObj and
		// m_lstUIButton in the prefab must match these indexes.
		m_Title = CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[0]);
		m_Square = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1]);
		m_ScrollView = attrList.m_lstGameObj[2].GetComponent<UIScrollView>();
		m_Grid = attrList.m_lstGameObj[3].GetComponent<UIGrid>();
		m_Item = attrList.m_lstGameObj[4];
		m_HelpBtn = attrList.m_lstUIButton[0];
		m_EnterBtn = attrList.m_lstUIButton[1];
		m_Title.Init(584, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
		m_HelpBtn.onClick.Add(new EventDelegate(OnClickHelp));
		m_EnterBtn.onClick.Add(new EventDelegate(OnClickEnter));
	}

	private void InitPanel()
	{
		// itemRoot01 is created once and then reused; both HideChildren and GetChild below need it
		// to exist.
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(base.gameObject);
		}
		m_CopySCData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(1410);
		int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_CopySCData.CostItemID);
		// bIsEnough is only computed here, so OnClickEnter judges the item count as it was when
		// the panel woke. Example: with a cost of 2 and 1 in the backpack, the enter button shows
		// the shortage tip.
		bIsEnough = itemCountByDataId >= m_CopySCData.CostNum;
		CItem cItem = new CItem();
		cItem.ItemId = m_CopySCData.CostItemID;
		cItem.ItemCount = itemCountByDataId;
		m_Square.SetNeedCount(m_CopySCData.CostNum);
		m_Square.ChangeItem(cItem, m_BitNum);
		m_Square.SetBtnOnClickNoneBtn();
		NGUITools.HideChildren(m_Grid, itemRoot01);
		for (int i = 0; i < 3; i++)
		{
			// Rows 13001, 13002 and 13003 are read in turn, and each row's Param is used as the
			// item id for one grid cell.
			Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(13001 + i);
			GameObject child = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);
			UIItemCtrl uIItemCtrl = CheckAndAddComp<UIItemCtrl>(child);
			CItem cItem2 = new CItem();
			cItem2.ItemId = dataById.Param;
			uIItemCtrl.ChangeItem(cItem2, m_BitNum);
			uIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
		}
		// Repositioning the grid and resetting the scroll view come after all cells are filled, so
		// the layout includes them.
		m_Grid.Reposition();
		m_ScrollView.ResetPosition();
	}

	private void OnClickHelp()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(15100122).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(30006022));
	}

	private void OnClickEnter()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		// The checks run in a fixed order: scene permission, the same-scene case, cooldown (a
		// silent return), item count, then team status.
		Tab_SceneClass dataById = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
		if (!dataById.CanEnterCopyScene)
		{
			MessageTipManager.ShowTips(2003188);
		}
		else if (dataById.Type == 2 && dataById.SceneID == 1410)
		{
			MessageTipManager.ShowTips(24021);
		}
		else
		{
			if (GameManager.gameManager.IsCopySceneCD(m_CopySCData.Id, true) || m_CopySCData == null)
			{
				return;
			}
			if (!bIsEnough)
			{
				MessageTipManager.ShowTips(15100106);
			}
			else if (Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
			{
				// The copy scene id is given to the box as its parameter and is handed on to
				// whichever callback the player picks.
				MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24033), string.Empty, LeaveTeamAndGoCopyScene, JumpTeamUI, m_CopySCData.Id, null, NGUIText.Alignment.Center, -1, -1, StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1662073));
			}
			else
			{
				UIManager.CloseUI(584);
				CG_RequestGoToCopyScene cG_RequestGoToCopyScene = new CG_RequestGoToCopyScene();
				cG_RequestGoToCopyScene.CopySceneId = m_CopySCData.Id;
				NetworkSystem.Instance.SendMessage(cG_RequestGoToCopyScene);
			}
		}
	}

	public void LeaveTeamAndGoCopyScene(object param)
	{
		// The param received from the box is passed straight to the quit-team request.
		GameManager.gameManager.TeamManager.RequestQuitTeam(param);
		UIManager.CloseUI(77);
		UIManager.CloseUI(580);
	}

	public void JumpTeamUI(object param)
	{
		// The team info update is fired from the show callback, after UI 125 has opened.
		UIManager.ShowUI(125, delegate
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamInfo);
		});
		UIManager.CloseUI(580);
	}
}
