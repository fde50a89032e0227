/*
 * Shows the player's daily and limited collection counts against their caps, picks a camp-specific
 * icon, and fills a grid with the rewards from the first Tab_BattlefieldCollectionRew row. Awake
 * wires the references before the first Init, and every later enable calls Init again, so the
 * counts are re-read from CSQingXuanData.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.Item;

internal class TipQingXuanBuild : ComponentBase
{
	private GameObject m_SquareItem;
	private UIGrid m_Grid;
	private UILabel m_LabNumDaily;
	private UILabel m_LabNumLimit;
	private UISprite m_SprDaily;
	private UISprite m_SprLimit;
	private GameObject itemRoot01;
	private int m_BitNum;

	public override void Awake()
	{
		InitInspector();
		InitVar();
		OnEnable();
	}
	public override void OnEnable()
	{
		base.OnEnable();
		Init();
	}

	public override void OnDisable()
	{
		base.OnDisable();
	}

	public override void OnDestroy()
	{
		ResetVar();
		ResetInspector();
	}

	public void Init()
	{
		int tNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.CollectNum;
		int tMaxNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.MaxNumColllect;
		// Uses color index 0 while the count is below the cap and 1 once it reaches or passes it.
		// For example, 3 of 5 uses color 0 and 5 of 5 uses color 1.
		string tColor = tNum < tMaxNum ? Utils.GetFellowNameColor(0)
			: Utils.GetFellowNameColor(1);
		m_LabNumDaily.text = ChatTool.SetTextColor(tColor, StrDictionary.GetClientDictionaryString(30008010, tNum, tMaxNum));

		// The limited counter follows the same rule and uses the same 30008010 format string.
		tNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.SeniorCollectNum;
		tMaxNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.MaxNumSeniorCollect;
		tColor = tNum < tMaxNum ? Utils.GetFellowNameColor(0)
			: Utils.GetFellowNameColor(1);
		m_LabNumLimit.text = ChatTool.SetTextColor(tColor, StrDictionary.GetClientDictionaryString(30008010, tNum, tMaxNum));

		int tCamp = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BattleCamp;
		if (tCamp <= 0)
		{
			tCamp = 1;
		}
		// A camp of 0 or below falls back to 1, giving the sprite name collect_icon1. m_SprDaily
		// is not changed in this method.
		m_SprLimit.spriteName = "collect_icon" + tCamp.ToString();

		InitGrid();
	}

	private void InitInspector()
	{
		AttributeList tList = GetAttrList();
		List<GameObject> tTempList = tList.m_lstGameObj;
		m_SquareItem = tTempList[2];
		// Attribute slot 0 is the grid and slot 2 the item template; labels 0 and 1 and sprites 0
		// and 1 must exist.
		m_Grid = tTempList[0].GetComponent<UIGrid>();
		m_LabNumDaily = tList.m_lstLabel[0];
		m_LabNumLimit = tList.m_lstLabel[1];
		m_SprDaily = tList.m_lstSprite[0];
		m_SprLimit = tList.m_lstSprite[1];
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(gameObject);
		}
	}

	private void InitVar()
	{
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(13100);
	}

	private void ResetInspector()
	{
		m_SquareItem = null;
		m_Grid = null;
		m_LabNumDaily = null;
		m_LabNumLimit = null;
		m_SprDaily = null;
		m_SprLimit = null;
		itemRoot01 = null;
	}

	private void ResetVar()
	{
		m_BitNum = -1;
	}

	private void InitGrid()
	{
		// Only the first table row is used. If it is null, the method returns before HideChildren
		// and leaves the grid untouched.
		Garrevex.Tab_BattlefieldCollectionRew tItemTab = Garrevex.DataInstance<Garrevex.Tab_BattlefieldCollectionRew>.Instance.ListData[0];
		if (tItemTab == null)
		{
			return;
		}
		NGUITools.HideChildren(m_Grid, itemRoot01);
		for (int i = 0; i < tItemTab.ItemIdList.Count; ++i)
		{
			if (tItemTab.ItemIdList[i] <= 0)
			{
				continue;
			}

			GameObject tTempObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_SquareItem);
			UIItemCtrl aItemCtrl = CheckAndAddComp<UIItemCtrl>(tTempObj);
			CItem tItem = new CItem();
			tItem.ItemId = tItemTab.ItemIdList[i];
			// Counts come from ItemNumList at the same index, so that list must be at least as
			// long as ItemIdList. Non-positive IDs are skipped.
			tItem.ItemCount = tItemTab.ItemNumList[i];
			tItem.BindFlag = true;
			aItemCtrl.ChangeItem(tItem, m_BitNum);
			aItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
			if (!aItemCtrl.gameObject.activeSelf) { aItemCtrl.gameObject.SetActive(true); }
		}
		m_Grid.Reposition();
	}
}
