/*
 * Builds the entry panel for one gold-coin copy scene, whose limit row is id 1400. Awake reads the
 * item display bit number, binds widgets from the attribute list, then fills the cost item and the
 * award grid. The cached limit row and the bIsEnough flag computed while filling are read later by
 * the enter button handler. That handler checks the running scene, the cooldown, the cost item and
 * team membership in that order, then either sends the go-to request or opens a confirm box whose
 * callbacks leave the team or open a team UI.
 */
using System;
using Games.Item;
using Garrevex;
using UnityEngine;

public class CoinSceneEnterUI : ComponentBase
{
	public override void Awake()
	{
        // m_BitNum is read first because InitPanel, called below, passes it to every item control
        // it fills.
        this.m_BitNum = Utils.GetBitNumOfItemShowTypeList(3902);
        base.Awake();
		this.InitAttr();
		this.InitPanel();
	}

	private void InitAttr()
	{
		AttributeList attrList = this.GetAttrList();
		// Slots of the attribute list are fixed by position: game objects, labels and buttons are
		// each looked up by index, so a change in the list's order changes which widget each field
		// gets.
		this.m_AttBtn = attrList.m_lstGameObj[0];
		this.m_SquareItem = base.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1], true, null);
		this.m_CopySceneScrollView = attrList.m_lstGameObj[3].GetComponent<UIScrollView>();
		this.m_CoinSceneGrid = attrList.m_lstGameObj[4].GetComponent<UIGrid>();
		this.m_CoinSceneGiftItem = attrList.m_lstGameObj[5];
		this.m_EnterBtn = attrList.m_lstGameObj[6];
		this.m_Title = base.CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[7], true, null);
		this.m_Title.Init(580, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
		this.m_TiteLimit = attrList.m_lstLabel[0];
		this.m_CountLimit = attrList.m_lstLabel[1];
		this.m_TypeLimit = attrList.m_lstLabel[2];
		this.m_LevelLimit = attrList.m_lstLabel[3];
		this.m_CoinSceneDesc = attrList.m_lstLabel[4];
		// Button slot 0 opens help and slot 2 tries to enter; slot 1 gets no handler here.
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickHelp)));
		attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickEnter)));
	}

	private void InitPanel()
	{
        // The empty node is created only when missing and is then reused as itemRoot01 by the
        // child helpers below.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
        this.m_CopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(1400);
		// bIsEnough is true when the backpack holds at least CostNum of the cost item; for example
		// CostNum 2 with 1 held gives false, and 2 or more gives true.
		int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(this.m_CopySceneData.CostItemID);
		if (itemCountByDataId < this.m_CopySceneData.CostNum)
		{
			this.bIsEnough = false;
		}
		else
		{
			this.bIsEnough = true;
		}
		// The square item shows the count held, and SetNeedCount supplies the required count it is
		// shown against.
		var item = new CItem();
		item.ItemId = this.m_CopySceneData.CostItemID;
		item.ItemCount = itemCountByDataId;
		this.m_SquareItem.SetNeedCount(this.m_CopySceneData.CostNum, true, false);
		this.m_SquareItem.ChangeItem(item,this.m_BitNum);
		this.m_SquareItem.SetBtnOnClickNoneBtn();
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
        // Existing grid children are hidden before children are fetched again from the template,
        // one per row of the award table.
        NGUITools.HideChildren(this.m_CoinSceneGrid, itemRoot01, 0);
		int count = DataInstance<Tab_GoldCopyAward>.Instance.ListData.Count;
		for (int i = 0; i < count; i++)
		{
            GameObject child = NGUITools.GetChild(this.m_CoinSceneGrid.gameObject, itemRoot01, this.m_CoinSceneGiftItem);
			UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(child, true, null);
            var item2 = new CItem();
			item2.ItemId = DataInstance<Tab_GoldCopyAward>.Instance.ListData[i].ID;
			uiitemCtrl.ChangeItem(item2, this.m_BitNum);
			uiitemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
		}
        // The grid is repositioned only after all children exist, and then the scroll view is
        // reset so it starts at the first award.
        this.m_CoinSceneGrid.Reposition();
		this.m_CopySceneScrollView.ResetPosition();
	}

	private void OnClickHelp()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		// The help body string holds literal backslash-n pairs, which are turned into real line
		// breaks before display.
		HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(30006023, new object[0]).Replace("\\n","\n"), StrDictionary.GetClientDictionaryString(30006022, new object[0]), NGUIText.Alignment.Left, 0);
	}

	private void OnClickEnter()
	{
        // Checks run in order and each failure stops the request: no row for the running scene
        // returns silently, a scene that forbids copy scenes or is of type 2 or is scene 1400
        // itself shows a tip, and a cooldown returns when IsCopySceneCD reports true.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        var runSceneData = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (runSceneData == null) return;
        if (!runSceneData.CanEnterCopyScene)
        {
            MessageTipManager.ShowTips(2003188);
            return;
        }
        if (runSceneData.Type == 2 || 1400 == runSceneData.SceneID )
        {
            MessageTipManager.ShowTips(24021);
            return;
        }

		if (GameManager.gameManager.IsCopySceneCD(this.m_CopySceneData.Id, true))
		{
			return;
		}
		if (this.m_CopySceneData != null)
		{
			if (!this.bIsEnough)
			{
				// The shortage tip is shown only when the cost item has a common item row;
				// otherwise the click does nothing.
				if (DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_CopySceneData.CostItemID) != null)
				{
					MessageTipManager.ShowTips(30006025);
				}
			}
			else
			{
				if (Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
				{
					// A player in a team gets a confirm box with LeaveTeamAndGoCopyScene and
					// JumpTeamUI as its callbacks and the copy scene id as their parameter, so no
					// request is sent from this branch.
					MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24033), string.Empty, this.LeaveTeamAndGoCopyScene, this.JumpTeamUI, this.m_CopySceneData.Id, null, NGUIText.Alignment.Center, -1, -1, StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1662073), null, null, null, -1);
				}
				else
				{
					// Outside a team, the UI with id 580 (the id also given to the title) is
					// closed before the go-to request for the copy scene id is sent.
					UIManager.CloseUI(580, true, false, null, new object[0]);
					CG_RequestGoToCopyScene cg_RequestGoToCopyScene = new CG_RequestGoToCopyScene();
					cg_RequestGoToCopyScene.CopySceneId = this.m_CopySceneData.Id;
					NetworkSystem.Instance.SendMessage(cg_RequestGoToCopyScene);
				}
			}
		}
	}

    public void LeaveTeamAndGoCopyScene(object param)
    {
        // The parameter from the confirm box goes straight to the quit-team request; this method
        // closes UIs 77 and 580 but sends no go-to request itself.
        GameManager.gameManager.TeamManager.RequestQuitTeam(param);
        UIManager.CloseUI(77, true, false, null, new object[0]);
        UIManager.CloseUI(580, true, false, null, new object[0]);
    }

    public void JumpTeamUI(object param)
    {
        // The team info update event fires from the show callback after UI 125 is shown, while UI
        // 580 is closed right after ShowUI is called.
        UIManager.ShowUI(125, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamInfo);
        }, new object[0]);
        UIManager.CloseUI(580, true, false, null, new object[0]);
    }

    private UICommonTitle m_Title;

	private UILabel m_Titles;

	private int m_BitNum;

	private GameObject m_AttBtn;

	private UIItemCtrl m_SquareItem;

	private UIScrollView m_CopySceneScrollView;

	private UIGrid m_CoinSceneGrid;

	private GameObject m_CoinSceneGiftItem;

	private GameObject m_EnterBtn;

	private UILabel m_TiteLimit;

	private UILabel m_CountLimit;

	private UILabel m_TypeLimit;

	private UILabel m_LevelLimit;

	private UILabel m_CoinSceneDesc;

	private bool bCanEnter;

	/// <summary>
	/// Set once by InitPanel from the backpack count at that time and read by OnClickEnter.
	/// </summary>
	private bool bIsEnough;

	/// <summary>
	/// Limit row 1400 cached by InitPanel; its Id is the copy scene id given to the cooldown check
	/// and sent in the request.
	/// </summary>
	private Tab_CopySceneLimit m_CopySceneData;

	private Tab_GoldCopyAward m_GoldCopyAward;

    private GameObject itemRoot01;
}
