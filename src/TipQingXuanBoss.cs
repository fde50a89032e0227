/*
 * Fills a preview grid with the reward items from Tab_WorldBoss row 13000. It also hosts two
 * nested pop-ups: one for rank rewards from every Tab_BattlefieldRankRew row, and one for the
 * player's camp reward from Tab_BattlefieldCampRew. Each of the three classes wires its UI
 * references from GetAttrList in Awake before it calls OnEnable, so Init finds its fields set.
 * Each class rebuilds its grid from the tables in Init, which runs on every enable. Both pop-ups
 * hide themselves at the end of InitInspector, are shown by this panel's two buttons, and hide
 * themselves again from their own close buttons.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.Item;
using Games.LogicObj;
using Games.LogicManager;

internal class TipQingXuanBoss : ComponentBase
{
	private AwCampPreview m_AwCampUI;
	private AwRankPreview m_AwRankUI;
	private GameObject m_SquareItem;
	private UIGrid m_Grid;
	private GameObject itemRoot01;
	/// <summary>
	/// Display setting passed to every ChangeItem call in this panel. InitVar sets it from
	/// Utils.GetBitNumOfItemShowTypeList(13100), and OnDestroy resets it to -1.
	/// </summary>
	private int m_BitNum;

	public override void Awake()
	{
		InitInspector();
		InitVar();
		OnEnable();
	}
	public override void OnEnable()
	{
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
		InitGrid();
	}

	private void InitInspector()
	{
		AttributeList tList = GetAttrList();
		List<GameObject> tTempList = tList.m_lstGameObj;
		// The prefab's AttributeList must hold at least five GameObjects and two buttons. Slot 1
		// is the grid, slot 2 the item template, slot 3 the camp pop-up and slot 4 the rank
		// pop-up. Button 0 opens ranks and button 1 opens the camp.
		m_AwCampUI = CheckAndAddComp<AwCampPreview>(tTempList[3]);
		m_AwRankUI = CheckAndAddComp<AwRankPreview>(tTempList[4]);
		m_SquareItem = tTempList[2];
		m_Grid = tTempList[1].GetComponent<UIGrid>();
		tList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnQXRank));
		tList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnBtnQXCamp));
		// The empty node is created once under this object and is handed to HideChildren and
		// GetChild together with the grid on each refill.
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
		m_AwCampUI = null;
		m_AwRankUI = null;
		m_SquareItem = null;
		m_Grid = null;
		itemRoot01 = null;
	}

	private void ResetVar()
	{
		m_BitNum = -1;
	}

	void OnBtnQXRank()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		m_AwRankUI.SetRootObjActive(true);
	}

	void OnBtnQXCamp()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		m_AwCampUI.SetRootObjActive(true);
	}

	private void InitGrid()
	{
		NGUITools.HideChildren(m_Grid, itemRoot01);

		Garrevex.Tab_WorldBoss tTab = Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(13000);
		if (tTab == null)
		{
			return;
		}

		// Non-positive IDs are skipped. No item count is set here, unlike in the reward pop-ups,
		// so only the ID and the bind flag reach ChangeItem.
		for (int i = 0; i < tTab.ShowItemIDList.Count; ++i)
		{
			if (tTab.ShowItemIDList[i] <= 0)
			{
				continue;
			}

			GameObject tTempObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_SquareItem);
			UIItemCtrl aItemCtrl = CheckAndAddComp<UIItemCtrl>(tTempObj);
			CItem tItem = new CItem();
			tItem.ItemId = tTab.ShowItemIDList[i];
			tItem.BindFlag = true;
			aItemCtrl.ChangeItem(tItem, m_BitNum);
			aItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
			if (!aItemCtrl.gameObject.activeSelf) { aItemCtrl.gameObject.SetActive(true); }
		}
		m_Grid.Reposition();
	}

	/// <summary>
	/// Rank reward pop-up with one row object per Tab_BattlefieldRankRew entry; each row has its
	/// own item grid and a caption.
	/// </summary>
	class AwRankPreview : ComponentBase
	{
		UIGrid mGrid; GameObject mGo;
		private GameObject itemRoot01;
		private GameObject itemRoot02;
		private int m_BitNum;
		public override void Awake()
		{
			InitInspector();
			OnEnable();
		}

		public override void OnEnable()
		{
			Init();
		}

		void InitInspector()
		{
			AttributeList tList = GetAttrList();
			mGrid = tList.m_lstGameObj[0].GetComponent<UIGrid>();
			mGo = tList.m_lstGameObj[1];
			tList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnClose));

			if (itemRoot01 == null)
			{
				itemRoot01 = UIManager.CreateEmptyNode(gameObject);
			}

			if (itemRoot02 == null)
			{
				// Unlike itemRoot01, this node sits under attribute slot 2 and is shared by every
				// row's item grid in InitAw.
				itemRoot02 = UIManager.CreateEmptyNode(tList.m_lstGameObj[2]);
			}

			m_BitNum = Utils.GetBitNumOfItemShowTypeList(13100);
			// Starts hidden until the outer panel's rank button shows it.
			SetUIState(false);
		}

		void Init()
		{
			NGUITools.HideChildren(mGrid, itemRoot01);
			AttributeList tAUiItem;
			List<Garrevex.Tab_BattlefieldRankRew> tTempList = Garrevex.DataInstance<Garrevex.Tab_BattlefieldRankRew>.Instance.ListData;
			// Null rows are skipped but i still advances, so each caption key follows the row's
			// table position. For example, the row at index 2 gets string 1170018 (1170016 + 2)
			// even if row 1 was null.
			for (int i = 0; i < tTempList.Count; ++i)
			{
				if (tTempList[i] == null)
				{
					continue;
				}

				GameObject tTempObj = NGUITools.GetChild(mGrid.gameObject, itemRoot01, mGo);
				tAUiItem = tTempObj.GetComponent<AttributeList>();
				// A row object without an AttributeList is skipped after GetChild, so it gets
				// neither items nor a caption.
				if (tAUiItem == null)
				{
					continue;
				}
				InitAw(tAUiItem.m_lstGameObj[0].GetComponent<UIGrid>(), tAUiItem.m_lstGameObj[1], tTempList[i]);
				tAUiItem.m_lstLabel[0].text = StrDictionary.GetClientDictionaryString(1170016 + i);
			}
			mGrid.Reposition();
		}
		void InitAw(UIGrid m_AwGrid, GameObject m_AwGo, Garrevex.Tab_BattlefieldRankRew mTabRank)
		{
			if (mTabRank == null)
			{
				return;
			}
			NGUITools.HideChildren(m_AwGrid, itemRoot02);
			for (int i = 0; i < mTabRank.ItemIdList.Count; ++i)
			{
				if (mTabRank.ItemIdList[i] <= 0)
				{
					continue;
				}

				GameObject tTempObj = NGUITools.GetChild(m_AwGrid.gameObject, itemRoot02, m_AwGo);
				UIItemCtrl aItemCtrl = CheckAndAddComp<UIItemCtrl>(tTempObj);
				CItem tItem = new CItem();
				tItem.ItemId = mTabRank.ItemIdList[i];
				// ItemNumList is read at the same index as ItemIdList, so it needs at least as
				// many entries.
				tItem.ItemCount = mTabRank.ItemNumList[i];
				tItem.BindFlag = true;
				aItemCtrl.ChangeItem(tItem, m_BitNum);
				aItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
				if (!aItemCtrl.gameObject.activeSelf) { aItemCtrl.gameObject.SetActive(true); }
			}
			m_AwGrid.Reposition();
		}

		void OnBtnClose()
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
			SetUIState(false);
		}

		private void SetUIState(bool state)
		{
			SetRootObjActive(state);
		}
	}

	/// <summary>
	/// Camp reward pop-up showing the rewards for the player's current battle camp.
	/// </summary>
	private class AwCampPreview : ComponentBase
	{
		UIGrid mGrid; GameObject mGo;
		private GameObject itemRoot01;
		private int m_BitNum;
		public override void Awake()
		{
			InitInspector();
			OnEnable();
		}

		public override void OnEnable()
		{
			Init();
		}

		void InitInspector()
		{
			AttributeList tList = GetAttrList();
			mGrid = tList.m_lstGameObj[0].GetComponent<UIGrid>();
			mGo = tList.m_lstGameObj[1];
			tList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnClose));
			if (itemRoot01 == null)
			{
				itemRoot01 = UIManager.CreateEmptyNode(gameObject);
			}

			m_BitNum = Utils.GetBitNumOfItemShowTypeList(13100);
			SetUIState(false);
		}

		void Init()
		{
			int tCamp = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BattleCamp;
			// A camp of zero or below is treated as camp 1; for example, BattleCamp 0 looks up row
			// 1.
			if (tCamp <= 0)
			{
				tCamp = 1;
			}
			Garrevex.Tab_BattlefieldCampRew tTab = Garrevex.DataInstance<Garrevex.Tab_BattlefieldCampRew>.Instance.GetDataById(tCamp);
			// When the camp has no row, the method returns before HideChildren, leaving the grid
			// as it was last filled.
			if (tTab == null)
			{
				return;
			}
			NGUITools.HideChildren(mGrid, itemRoot01);

			for (int i = 0; i < tTab.ItemIdList.Count; ++i)
			{
				if (tTab.ItemIdList[i] <= 0)
				{
					continue;
				}

				GameObject tTempObj = NGUITools.GetChild(mGrid.gameObject, itemRoot01, mGo);
				UIItemCtrl aItemCtrl = CheckAndAddComp<UIItemCtrl>(tTempObj);
				CItem tItem = new CItem();
				tItem.ItemId = tTab.ItemIdList[i];
				tItem.ItemCount = tTab.ItemNumList[i];
				tItem.BindFlag = true;
				aItemCtrl.ChangeItem(tItem, m_BitNum);
				aItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
				if (!aItemCtrl.gameObject.activeSelf) { aItemCtrl.gameObject.SetActive(true); }
			}

			mGrid.Reposition();
		}

		void OnBtnClose()
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
			SetUIState(false);
		}

		private void SetUIState(bool state)
		{
			SetRootObjActive(state);
		}
	}
}
