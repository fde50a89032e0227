/*
 * Lets the player choose how many painting levels to buy, previews the rewards those levels grant,
 * and sends the purchase request. Awake binds the inspector objects, registers two event handlers
 * and draws the panel once. Every later redraw goes through UpdateInfo, which is called by the
 * plus, minus and max buttons, by the number board handler and by the update event. CurLevelUpNum
 * is the shared selection; the button and number board handlers clamp it toward the range 1 to
 * MaxLevelUpNum.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

internal class BuyPaintLevelPanel : ComponentBase
{
	/// <summary>
	/// Re-read from the global player data on each access; the panel caches nothing of it.
	/// </summary>
	private Garrevex.WELTATROZhanJiaPainting ZhanJiaPaintingData
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool.ZhanJiaData.ZhanJiaPaintingData;
		}
	}

	private void InitInspector()
	{
		// Widgets are bound by position in the prefab's attribute lists, so the order of
		// m_lstGameObj and m_lstUIButton on the prefab must match these indexes or the wrong
		// objects get wired.
		AttributeList attrList = base.GetAttrList();
		List<UnityEngine.GameObject> lstGameObj = attrList.m_lstGameObj;
		List<UIButton> lstUIButton = attrList.m_lstUIButton;
		this.m_ScrollView = lstGameObj[0].GetComponent<UIScrollView>();
		this.m_Grid = lstGameObj[1].GetComponent<UIGrid>();
		this.m_itemPref = lstGameObj[2];
		this.m_texture = lstGameObj[3].GetComponent<UITexture>();
		this.m_CountLabel = lstGameObj[4].GetComponent<UILabel>();
		this.m_NumBoard = base.CheckAndAddComp<NumBoardUI>(lstGameObj[5], true, null);
		// The number board stays hidden until the count button opens it.
		this.m_NumBoard.gameObject.SetActive(false);
		this.m_curLevel = lstGameObj[6].GetComponent<UILabel>();
		this.m_targetLevel = lstGameObj[7].GetComponent<UILabel>();
		this.m_moneyCostLabel = lstGameObj[8].GetComponent<UILabel>();
		this.m_icon = lstGameObj[9].GetComponent<UISprite>();
		lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnItemCountBtnClick)));
		lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnSubBtnClick)));
		lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnAddBtnClick)));
		lstUIButton[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnMaxBtnClick)));
		lstUIButton[4].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnBuyBtnClick)));
		lstUIButton[5].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnCloseBtnClick)));
	}

	public override void Awake()
	{
		// Order matters: InitInspector must fill the widget fields before Init touches m_icon and
		// the labels, and the handlers are registered before the first draw.
		bool flag = this.itemRoot01 == null;
		if (flag)
		{
			// Empty node passed with the grid to HideChildren and GetChild whenever the reward
			// list is rebuilt.
			this.itemRoot01 = UIManager.CreateEmptyNode(base.gameObject);
		}
		this.m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601U);
		this.InitInspector();
		this.OnEnable();
		this.Init();
		this.m_texture.type = UIBasicSprite.Type.Sliced;
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ChoseNumBoard, new Action<int>(this.UpdateNumBoardWrite));
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBuyLevelPanel, new Action(this.UpdateInfo));
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ChoseNumBoard, new Action<int>(this.UpdateNumBoardWrite));
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBuyLevelPanel, new Action(this.UpdateInfo));
	}

	public override void OnDestroy()
	{
		this.OnDisable();
	}

	private void Init()
	{
		// Starts at one level. The icon depends on whether a paid tier is recorded (PaintingPayId
		// above zero), and the same test in UpdateInfo decides whether pay-item rewards are
		// listed.
		this.CurLevelUpNum = 1;
		bool flag = this.ZhanJiaPaintingData.PaintingPayId > 0;
		if (flag)
		{
			this.m_icon.spriteName = "paint_19";
		}
		else
		{
			this.m_icon.spriteName = "paint_18";
		}
		this.UpdateInfo();
	}

	private void UpdateInfo()
	{
		// Levels stop at 120, so the most that can be bought is the gap. At level 115
		// MaxLevelUpNum is 5, and an earlier selection of 8 is cut to 5 by the next step, which
		// matters when the update event redraws after the level has risen.
		this.MaxLevelUpNum = 120 - this.ZhanJiaPaintingData.PaintingLevel;
		bool flag = this.CurLevelUpNum > this.MaxLevelUpNum;
		if (flag)
		{
			this.CurLevelUpNum = this.MaxLevelUpNum;
		}
		this.m_CountLabel.text = this.CurLevelUpNum.ToString();
		this.m_curLevel.text = this.ZhanJiaPaintingData.PaintingLevel.ToString();
		this.m_targetLevel.text = (this.ZhanJiaPaintingData.PaintingLevel + this.CurLevelUpNum).ToString();
		long bw = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1);
		// Cost is 20 per level in money type 1, so 3 levels cost 60. The figure is wrapped in an
		// NGUI colour tag and switches to the second colour when the balance is below the cost;
		// this only affects display.
		int num = 20 * this.CurLevelUpNum;
		string str = "[2d303c]";
		bool flag2 = bw < num;
		if (flag2)
		{
			str = "[F93F4C]";
		}
		this.m_moneyCostLabel.text = str + num.ToString() + "[-]";
		// Reward ids are offset by season: 0 for odd seasons, 1000 for even ones. With season 2,
		// level 10 and 3 levels chosen, the loop reads reward rows 1011 to 1013, one per level
		// gained.
		int num2 = ((this.GetCurrSeasonId() % 2 == 1) ? 0 : 1000);
		int paintingLevel = this.ZhanJiaPaintingData.PaintingLevel;
		// Hides the grid's existing entries so the previous selection's rewards do not stay
		// visible; GetChild below supplies an entry for each reward shown.
		NGUITools.HideChildren(this.m_Grid, this.itemRoot01, 0);
		for (int i = num2 + paintingLevel + 1; i <= num2 + paintingLevel + this.CurLevelUpNum; i++)
		{
			// Reward rows or item rows missing from their tables are skipped and get no entry.
			Tab_ShenWangZhanJiaPaintingReward dataById = DataInstance<Tab_ShenWangZhanJiaPaintingReward>.Instance.GetDataById(i);
			bool flag3 = dataById == null;
			if (!flag3)
			{
				// Each prefab entry holds two views: items of the ShenWangEquip class use the
				// ZhanJiaItem child and all other items use SquareItemBig, with the other child
				// switched off so only one view shows.
				bool flag4 = ItemTool.GetItemClass(dataById.ItemId) == EItemClass.EItem_ShenWangEquip;
				if (flag4)
				{
					Tab_ShenWangZhanJiaEquip dataById2 = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(dataById.ItemId);
					bool flag5 = dataById2 == null;
					if (flag5)
					{
						continue;
					}
					UnityEngine.GameObject child = NGUITools.GetChild(this.m_Grid.gameObject, this.itemRoot01, this.m_itemPref);
					child.transform.Find("SquareItemBig").gameObject.SetActive(false);
					UnityEngine.GameObject gameObject = child.transform.Find("ZhanJiaItem").gameObject;
					gameObject.SetActive(true);
					WELTATROShenWangEquip smdshenWangEquip = new WELTATROShenWangEquip();
					smdshenWangEquip.TabId = dataById.ItemId;
					smdshenWangEquip.Component = dataById2.Component;
					ZhanJiaItemCtrl zhanJiaItemCtrl = base.CheckAndAddComp<ZhanJiaItemCtrl>(gameObject, true, null);
					zhanJiaItemCtrl.IsShowBtn(false);
					zhanJiaItemCtrl.IsEquiped(false);
					zhanJiaItemCtrl.IsShowCombat(false);
					zhanJiaItemCtrl.SetItem(smdshenWangEquip);
					zhanJiaItemCtrl.SetNoneBtnOnClick();
					// Entry name is 10 minus quality, e.g. quality 4 gives "6".
					child.name = (10 - dataById2.Quality).ToString();
				}
				else
				{
					Tab_CommonItem dataById3 = DataInstance<Tab_CommonItem>.Instance.GetDataById(dataById.ItemId);
					bool flag6 = dataById3 == null;
					if (flag6)
					{
						continue;
					}
					UnityEngine.GameObject child2 = NGUITools.GetChild(this.m_Grid.gameObject, this.itemRoot01, this.m_itemPref);
					child2.transform.Find("ZhanJiaItem").gameObject.SetActive(false);
					UnityEngine.GameObject gameObject2 = child2.transform.Find("SquareItemBig").gameObject;
					gameObject2.SetActive(true);
					CItem citem = new CItem();
					citem.ItemId = dataById.ItemId;
					citem.ItemCount = dataById.ItemNum;
					UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(gameObject2, true, null);
					uiitemCtrl.ChangeItem(citem, this.m_BitNum);
					uiitemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
					child2.name = (10 - dataById3.Quality).ToString();
				}
				// With a paid tier recorded, each reward row also lists its pay items.
				// PayItemIdList and PayItemNunList are read as parallel lists indexed by j.
				bool flag7 = this.ZhanJiaPaintingData.PaintingPayId > 0;
				if (flag7)
				{
					for (int j = 0; j < dataById.PayItemIdList.Count; j++)
					{
						bool flag8 = ItemTool.GetItemClass(dataById.PayItemIdList[j]) == EItemClass.EItem_ShenWangEquip;
						if (flag8)
						{
							Tab_ShenWangZhanJiaEquip dataById4 = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(dataById.PayItemIdList[j]);
							bool flag9 = dataById4 != null;
							if (flag9)
							{
								UnityEngine.GameObject child3 = NGUITools.GetChild(this.m_Grid.gameObject, this.itemRoot01, this.m_itemPref);
								child3.transform.Find("SquareItemBig").gameObject.SetActive(false);
								UnityEngine.GameObject gameObject3 = child3.transform.Find("ZhanJiaItem").gameObject;
								gameObject3.SetActive(true);
								WELTATROShenWangEquip smdshenWangEquip2 = new WELTATROShenWangEquip();
								smdshenWangEquip2.TabId = dataById.PayItemIdList[j];
								smdshenWangEquip2.Component = dataById4.Component;
								ZhanJiaItemCtrl zhanJiaItemCtrl2 = base.CheckAndAddComp<ZhanJiaItemCtrl>(gameObject3, true, null);
								zhanJiaItemCtrl2.IsShowBtn(false);
								zhanJiaItemCtrl2.IsEquiped(false);
								zhanJiaItemCtrl2.IsShowCombat(false);
								zhanJiaItemCtrl2.SetItem(smdshenWangEquip2);
								zhanJiaItemCtrl2.SetNoneBtnOnClick();
								child3.name = (10 - dataById4.Quality).ToString();
							}
						}
						else
						{
							Tab_CommonItem dataById5 = DataInstance<Tab_CommonItem>.Instance.GetDataById(dataById.PayItemIdList[j]);
							bool flag10 = dataById5 != null;
							if (flag10)
							{
								UnityEngine.GameObject child4 = NGUITools.GetChild(this.m_Grid.gameObject, this.itemRoot01, this.m_itemPref);
								child4.transform.Find("ZhanJiaItem").gameObject.SetActive(false);
								UnityEngine.GameObject gameObject4 = child4.transform.Find("SquareItemBig").gameObject;
								gameObject4.SetActive(true);
								CItem citem2 = new CItem();
								citem2.ItemId = dataById.PayItemIdList[j];
								citem2.ItemCount = dataById.PayItemNunList[j];
								UIItemCtrl uiitemCtrl2 = base.CheckAndAddComp<UIItemCtrl>(gameObject4, true, null);
								uiitemCtrl2.ChangeItem(citem2, this.m_BitNum);
								uiitemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();
								child4.name = (10 - dataById5.Quality).ToString();
							}
						}
					}
				}
			}
		}
		// Lays out the entries built above and scrolls the view back to its start.
		this.m_Grid.Reposition();
		this.m_ScrollView.ResetPosition();
	}

	private int GetCurrSeasonId()
	{
		return GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId;
	}

	/// <summary>
	/// Handler for Event_ChoseNumBoard. Clamps to MaxLevelUpNum first, then raises to at least 1:
	/// with a maximum of 5, an entry of 200 becomes 5 and an entry of 0 becomes 1.
	/// </summary>
	private void UpdateNumBoardWrite(int nNum)
	{
		bool flag = nNum >= this.MaxLevelUpNum;
		if (flag)
		{
			nNum = this.MaxLevelUpNum;
		}
		bool flag2 = nNum <= 1;
		if (flag2)
		{
			nNum = 1;
		}
		this.CurLevelUpNum = nNum;
		this.UpdateInfo();
	}

	private void OnAddBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// Stops at MaxLevelUpNum and shows a tip instead of going past it.
		bool flag = this.CurLevelUpNum >= this.MaxLevelUpNum;
		if (flag)
		{
			string clientDictionaryString = StrDictionary.GetClientDictionaryString(60000050, new object[0]);
			MessageTipManager.ShowTips(clientDictionaryString);
		}
		else
		{
			this.CurLevelUpNum++;
			this.UpdateInfo();
		}
	}

	private void OnSubBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// The selection does not go below one; pressing minus at one shows a tip.
		bool flag = this.CurLevelUpNum <= 1;
		if (flag)
		{
			string clientDictionaryString = StrDictionary.GetClientDictionaryString(60000051, new object[0]);
			MessageTipManager.ShowTips(clientDictionaryString);
		}
		else
		{
			this.CurLevelUpNum--;
			this.UpdateInfo();
		}
	}

	private void OnMaxBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// Jumps to the most levels still open, as computed by the last UpdateInfo.
		this.CurLevelUpNum = this.MaxLevelUpNum;
		this.UpdateInfo();
	}

	private void OnItemCountBtnClick()
	{
		// Opens the number board at a fixed local position, tied to the count label and seeded
		// with the current selection; the chosen value returns through Event_ChoseNumBoard.
		this.m_NumBoard.transform.localPosition = new Vector3(-34f, 142f, 0f);
		this.m_NumBoard.gameObject.SetActive(true);
		this.m_NumBoard.mLabel = this.m_CountLabel;
		this.m_NumBoard.Num = this.CurLevelUpNum;
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
	}

	private void OnCloseBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
		UIManager.CloseUI(600, true, false, null);
	}

	private void OnBuyBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		CG_BuyPaintingLevel cg_BuyPaintingLevel = new CG_BuyPaintingLevel();
		// Sends the number of levels to add, not the target level. The balance is not checked
		// before sending.
		cg_BuyPaintingLevel.Level = this.CurLevelUpNum;
		NetworkSystem.Instance.SendMessage(cg_BuyPaintingLevel);
	}

	private UIScrollView m_ScrollView;

	private UIGrid m_Grid;

	private UnityEngine.GameObject m_itemPref;

	private UITexture m_texture;

	private UnityEngine.GameObject itemRoot01;

	private UILabel m_CountLabel;

	private NumBoardUI m_NumBoard;

	private UILabel m_curLevel;

	private UILabel m_targetLevel;

	private UILabel m_moneyCostLabel;

	private UISprite m_icon;

	/// <summary>
	/// Number of levels selected; it drives the count, target level, cost and reward list.
	/// </summary>
	private int CurLevelUpNum;

	/// <summary>
	/// 120 minus the current painting level, recomputed on every UpdateInfo.
	/// </summary>
	private int MaxLevelUpNum;

	/// <summary>
	/// Display setting from GetBitNumOfItemShowTypeList, passed to every UIItemCtrl.ChangeItem
	/// call.
	/// </summary>
	private int m_BitNum;
}
