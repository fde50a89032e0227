/*
 * Drives an auction listing tip panel that shows one item of one of three kinds (a normal CItem, a
 * BenYuan unit or a JieYuan unit) and lets the player set a count and a total price before
 * listing, relisting or withdrawing it. An Event_InitAuctionItemTip event carrying a state from 0
 * to 5 triggers InitAuctionItemTip. That method binds the widgets, reads the item from
 * PlayerDataPool and its kind from AuctionManager.TipAuctionItemType, and then shows the listing,
 * on-sale or sold-out root. Count and total price live in m_nItemCount and m_nItemTotalPrice; each
 * change recomputes the unit price and formats it through SetOnePrice. One shared number board
 * edits either value and reports back through Event_ChoseNumBoard, and its position tells which
 * value was edited.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using UnityEngine;

public class NewAuctionItemTip : ComponentBase
{
	private UILabel m_TipTitle;

	private JieYuanItemCtrl m_ItemCtrl_JieYuan;

	private BenYuanItemCtrl m_ItemCtrl_BenYuan;

	private UIItemCtrl m_ItemCtrl;

	private UILabel m_ItemName;

	private UILabel m_ItemCount;

	private UILabel m_ItemPrice;

	private UILabel m_ItemTotalPrice;

	private GameObject m_CountSubBtn;

	private GameObject m_CountAddBtn;

	private GameObject m_CountMaxBtn;

	private NumBoardUI m_NumBoard;

	private GameObject m_StallOnRoot;

	private GameObject m_OnSellRoot;

	private GameObject m_SoldOutRoot;

	/// <summary>
	/// Unit price shown to the player, recomputed as total divided by count; it is used only for
	/// display by SetOnePrice.
	/// </summary>
	private double m_nItemPrice;

	/// <summary>
	/// Total asking price for the whole stack; this value, not the unit price, is what StallOn,
	/// ReStallOn and the password event carry.
	/// </summary>
	private int m_nItemTotalPrice;

	/// <summary>
	/// Panel mode from the init event: 0 and 1 are listing, 2 and 3 are on sale, 4 and 5 are sold
	/// out; it gates which number-board buttons respond.
	/// </summary>
	private int m_AuctionState;

	/// <summary>
	/// Raw item from PlayerDataPool.TipAuctionItem; ExChangeAuctionItem casts it into the typed
	/// field matching TipAuctionItemType and nulls the other two.
	/// </summary>
	private object m_AuctionItem;

	private CItem m_AuctionItem_Normal;

	private WELTATROBenYuanItemUnit m_AuctionItem_BenYuan;

	private WELTATROJieYuanItemUnit m_AuctionItem_JieYuan;

	/// <summary>
	/// Count to list; it starts at 1, and SubBtnOnClick and ChoseNumBoard keep it at or above 1.
	/// </summary>
	private int m_nItemCount = 1;

	/// <summary>
	/// Registers the event handlers at wake as well as on enable.
	/// </summary>
	public override void Awake()
	{
		OnEnable();
	}

	/// <summary>
	/// Widgets and buttons are looked up by fixed index in the attribute lists, so the prefab's
	/// list order must match these indices.
	/// </summary>
	private void InitInspector()
	{
		AttributeList attrList = GetAttrList();
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		List<UIButton> lstUIButton = attrList.m_lstUIButton;
		m_TipTitle = lstGameObj[0].GetComponent<UILabel>();
		m_ItemCtrl_JieYuan = CheckAndAddComp<JieYuanItemCtrl>(lstGameObj[1], true);
		m_ItemCtrl_BenYuan = CheckAndAddComp<BenYuanItemCtrl>(lstGameObj[2], true);
		m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(lstGameObj[3], true);
		m_ItemCount = lstGameObj[5].GetComponent<UILabel>();
		m_ItemPrice = lstGameObj[6].GetComponent<UILabel>();
		m_ItemTotalPrice = lstGameObj[7].GetComponent<UILabel>();
		m_CountSubBtn = lstGameObj[8];
		m_CountAddBtn = lstGameObj[9];
		m_CountMaxBtn = lstGameObj[10];
		m_NumBoard = CheckAndAddComp<NumBoardUI>(lstGameObj[11], true);
		if (m_NumBoard == null)
		{
			m_NumBoard = CheckAndAddComp<NumBoardUI>(lstGameObj[11], true);
		}
		m_StallOnRoot = lstGameObj[12];
		m_OnSellRoot = lstGameObj[13];
		m_SoldOutRoot = lstGameObj[14];
		m_ItemName = attrList.m_lstLabel[0];
		// The component is attached to lstGameObj[15], but no reference to it is kept.
		CheckAndAddComp<OtherPlayerSalePanelLogic>(lstGameObj[15], true);
		lstUIButton[0].onClick.Clear();
		lstUIButton[0].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
		lstUIButton[1].onClick.Clear();
		lstUIButton[1].onClick.Add(new EventDelegate(SubBtnOnClick));
		lstUIButton[2].onClick.Clear();
		lstUIButton[2].onClick.Add(new EventDelegate(AddBtnOnClick));
		lstUIButton[3].onClick.Clear();
		lstUIButton[3].onClick.Add(new EventDelegate(MaxBtnOnClick));
		lstUIButton[4].onClick.Clear();
		lstUIButton[4].onClick.Add(new EventDelegate(TotalPriceBtnOnClick));
		lstUIButton[5].onClick.Clear();
		lstUIButton[5].onClick.Add(new EventDelegate(ReStallOnBtnOnClicl));
		lstUIButton[6].onClick.Clear();
		lstUIButton[6].onClick.Add(new EventDelegate(StallOffBtnOnClick));
		lstUIButton[7].onClick.Clear();
		lstUIButton[7].onClick.Add(new EventDelegate(PasswordBtnOnClick));
		lstUIButton[8].onClick.Clear();
		lstUIButton[8].onClick.Add(new EventDelegate(StallOnBtnOnClick));
		lstUIButton[9].onClick.Clear();
		lstUIButton[9].onClick.Add(new EventDelegate(CancelBtnOnClick));
		lstUIButton[10].onClick.Clear();
		lstUIButton[10].onClick.Add(new EventDelegate(StallOffBtnOnClick));
		lstUIButton[11].onClick.Clear();
		lstUIButton[11].onClick.Add(new EventDelegate(ItemCountBtnOnClick));
	}

	public override void OnEnable()
	{
		// OnDisable removes this same pair of handlers, so the two lists must change together.
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_InitAuctionItemTip, InitAuctionItemTip);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ChoseNumBoard, ChoseNumBoard);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_InitAuctionItemTip, InitAuctionItemTip);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ChoseNumBoard, ChoseNumBoard);
	}

	/// <summary>
	/// Fills count and price from the cached auction entry, but only when its guid matches the item
	/// shown; otherwise the previous values stay. Example: a cached price of 300 for a normal stack
	/// of 4 gives a total of 300, a count of 4 and a unit price of 75.
	/// </summary>
	private void CalcPrice()
	{
		if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
		{
			WELTATROAuctionItem cacheWELTATROAuctionItem = GameManager.gameManager.AuctionManager.CacheWELTATROAuctionItem;
			if (cacheWELTATROAuctionItem != null && AuctionItemOperator.GetGuid(cacheWELTATROAuctionItem) == m_AuctionItem_Normal.ItemGuid)
			{
				m_nItemCount = m_AuctionItem_Normal.ItemCount;
				m_ItemCount.text = m_nItemCount.ToString() ?? "";
				m_nItemTotalPrice = cacheWELTATROAuctionItem.Price;
				m_ItemTotalPrice.text = m_nItemTotalPrice.ToString() ?? "";
				// Both operands are cast to float before dividing so the quotient keeps its
				// fraction; integer division would drop the remainder.
				m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
				SetOnePrice();
			}
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
		{
			WELTATROAuctionItem cacheWELTATROAuctionItem2 = GameManager.gameManager.AuctionManager.CacheWELTATROAuctionItem;
			if (cacheWELTATROAuctionItem2 != null && cacheWELTATROAuctionItem2.BenYuanItem.Guid == m_AuctionItem_BenYuan.Guid)
			{
				// BenYuan and JieYuan units are single, so the count is fixed to 1 and the unit
				// price equals the total.
				m_nItemCount = 1;
				m_ItemCount.text = m_nItemCount.ToString() ?? "";
				m_nItemTotalPrice = cacheWELTATROAuctionItem2.Price;
				m_ItemTotalPrice.text = m_nItemTotalPrice.ToString() ?? "";
				m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
				SetOnePrice();
			}
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
		{
			WELTATROAuctionItem cacheWELTATROAuctionItem3 = GameManager.gameManager.AuctionManager.CacheWELTATROAuctionItem;
			if (cacheWELTATROAuctionItem3 != null && cacheWELTATROAuctionItem3.JieYuanItem.Guid == m_AuctionItem_JieYuan.Guid)
			{
				m_nItemCount = 1;
				m_ItemCount.text = m_nItemCount.ToString() ?? "";
				m_nItemTotalPrice = cacheWELTATROAuctionItem3.Price;
				m_ItemTotalPrice.text = m_nItemTotalPrice.ToString() ?? "";
				m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
				SetOnePrice();
			}
		}
	}

	/// <summary>
	/// Reads m_AuctionItem and TipAuctionItemType; the other two typed fields are nulled so GetGuid
	/// and the click handlers see only the current kind.
	/// </summary>
	private void ExChangeAuctionItem(object vAuctionItem)
	{
		if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
		{
			m_AuctionItem_BenYuan = null;
			m_AuctionItem_JieYuan = null;
			m_AuctionItem_Normal = m_AuctionItem as CItem;
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
		{
			m_AuctionItem_Normal = null;
			m_AuctionItem_JieYuan = null;
			m_AuctionItem_BenYuan = m_AuctionItem as WELTATROBenYuanItemUnit;
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
		{
			m_AuctionItem_Normal = null;
			m_AuctionItem_BenYuan = null;
			m_AuctionItem_JieYuan = m_AuctionItem as WELTATROJieYuanItemUnit;
		}
	}

	/// <summary>
	/// The buttons are rebound on every open. Each onClick list is cleared before adding, so
	/// repeated opens do not stack handlers. The close button at index 0 is cleared as well.
	/// </summary>
	private void InitAuctionItemTip(int nType)
	{
		// Rebinding happens before the null check, so the buttons are wired even when no item is
		// set.
		InitInspector();
		m_AuctionItem = GameManager.gameManager.PlayerDataPool.TipAuctionItem;
		if (m_AuctionItem == null)
		{
			return;
		}
		// Must run before the display code and the Init* calls, which dereference the typed field
		// for the current kind.
		ExChangeAuctionItem(m_AuctionItem);
		m_AuctionState = nType;
		// All three item views and the name label are hidden first, so a view left over from an
		// item of another kind does not stay visible.
		m_ItemCtrl.gameObject.SetActive(value: false);
		m_ItemCtrl_BenYuan.gameObject.SetActive(value: false);
		m_ItemCtrl_JieYuan.gameObject.SetActive(value: false);
		m_ItemName.gameObject.SetActive(value: false);
		if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
		{
			m_ItemCtrl.gameObject.SetActive(value: true);
			m_ItemCtrl.ChangeItem(m_AuctionItem_Normal, Utils.GetBitNumOfItemShowTypeList(2704));
			m_ItemCtrl.SetBtnOnClickByAuction();
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
		{
			// For BenYuan and JieYuan items, the view and name appear only when the table row for
			// the item id exists; a missing row leaves nothing shown.
			Tab_BenYuanItemBase benYuanTab = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(m_AuctionItem_BenYuan.Id);
			if (benYuanTab != null)
			{
				m_ItemCtrl_BenYuan.gameObject.SetActive(value: true);
				m_ItemCtrl_BenYuan.ChangeItem(m_AuctionItem_BenYuan);
				m_ItemCtrl_BenYuan.SetButtonBtnOnClickByAuction();
				m_ItemName.gameObject.SetActive(value: true);
				m_ItemName.text = benYuanTab.Name;
				// The name colour comes from the quality in the table row.
				m_ItemName.color = Utils.GetColorByString(null, true, benYuanTab.Quality);
			}
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
		{
			Tab_JieYuanBase jieYuanTab = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(m_AuctionItem_JieYuan.Id);
			if (jieYuanTab != null)
			{
				m_ItemCtrl_JieYuan.gameObject.SetActive(value: true);
				// The unit is marked as not new before it is shown.
				m_AuctionItem_JieYuan.IsNew = false;
				m_ItemCtrl_JieYuan.ChangeItem(m_AuctionItem_JieYuan, true, false);
				m_ItemCtrl_JieYuan.SetBtnOnClick();
				m_ItemName.gameObject.SetActive(value: true);
				m_ItemName.text = jieYuanTab.Name;
				m_ItemName.color = Utils.GetColorByString(null, true, jieYuanTab.Quality);
			}
		}
		// Even states use the item layout and odd states the equipment layout, and each pair
		// shares a title string; any other value leaves the title and roots unchanged.
		switch (nType)
		{
		case 0:
			m_TipTitle.text = StrDictionary.GetClientDictionaryString(1662106);
			InitItemStallOn();
			break;
		case 1:
			m_TipTitle.text = StrDictionary.GetClientDictionaryString(1662106);
			InitEquipStallOn();
			break;
		case 2:
			m_TipTitle.text = StrDictionary.GetClientDictionaryString(1662107);
			InitItemOnSell();
			break;
		case 3:
			m_TipTitle.text = StrDictionary.GetClientDictionaryString(1662107);
			InitEquipOnSell();
			break;
		case 4:
			m_TipTitle.text = StrDictionary.GetClientDictionaryString(1662108);
			InitItemSoldOut();
			break;
		case 5:
			m_TipTitle.text = StrDictionary.GetClientDictionaryString(1662108);
			InitEquipSoldOut();
			break;
		}
	}

	/// <summary>
	/// Returns the guid of whichever typed field is set, checked in the order normal, BenYuan,
	/// JieYuan; returns -1 when none is set.
	/// </summary>
	private long GetGuid()
	{
		if (m_AuctionItem_Normal != null)
		{
			return m_AuctionItem_Normal.ItemGuid;
		}
		if (m_AuctionItem_BenYuan != null)
		{
			return m_AuctionItem_BenYuan.Guid;
		}
		if (m_AuctionItem_JieYuan != null)
		{
			return m_AuctionItem_JieYuan.Guid;
		}
		return -1L;
	}

	/// <summary>
	/// Listing mode with the count buttons shown; the count starts at the whole stack for normal
	/// items and at 1 otherwise. The price is cleared to 0, and the total label shows a dictionary
	/// placeholder until the player enters a price.
	/// </summary>
	private void InitItemStallOn()
	{
		m_StallOnRoot.SetActive(value: true);
		m_OnSellRoot.SetActive(value: false);
		m_SoldOutRoot.SetActive(value: false);
		m_CountAddBtn.SetActive(value: true);
		m_CountSubBtn.SetActive(value: true);
		m_CountMaxBtn.SetActive(value: true);
		if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
		{
			m_ItemCount.text = m_AuctionItem_Normal.ItemCount.ToString();
			m_nItemCount = m_AuctionItem_Normal.ItemCount;
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
		{
			m_ItemCount.text = "1";
			m_nItemCount = 1;
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
		{
			m_ItemCount.text = "1";
			m_nItemCount = 1;
		}
		m_ItemPrice.text = "0";
		m_nItemPrice = 0.0;
		m_ItemTotalPrice.text = StrDictionary.GetClientDictionaryString(1662109);
		m_nItemTotalPrice = 0;
	}

	/// <summary>
	/// Same as the item listing, but the count buttons are hidden, so equipment is listed with the
	/// count set here.
	/// </summary>
	private void InitEquipStallOn()
	{
		m_StallOnRoot.SetActive(value: true);
		m_OnSellRoot.SetActive(value: false);
		m_SoldOutRoot.SetActive(value: false);
		m_CountAddBtn.SetActive(value: false);
		m_CountSubBtn.SetActive(value: false);
		m_CountMaxBtn.SetActive(value: false);
		if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
		{
			m_ItemCount.text = m_AuctionItem_Normal.ItemCount.ToString();
			m_nItemCount = m_AuctionItem_Normal.ItemCount;
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
		{
			m_ItemCount.text = "1";
			m_nItemCount = 1;
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
		{
			m_ItemCount.text = "1";
			m_nItemCount = 1;
		}
		m_ItemPrice.text = "0";
		m_nItemPrice = 0.0;
		m_ItemTotalPrice.text = StrDictionary.GetClientDictionaryString(1662109);
		m_nItemTotalPrice = 0;
	}

	/// <summary>
	/// On-sale and sold-out modes hide the count buttons and read the listing's count and price
	/// from the cache through CalcPrice.
	/// </summary>
	private void InitItemOnSell()
	{
		m_StallOnRoot.SetActive(value: false);
		m_OnSellRoot.SetActive(value: true);
		m_SoldOutRoot.SetActive(value: false);
		m_CountAddBtn.SetActive(value: false);
		m_CountSubBtn.SetActive(value: false);
		m_CountMaxBtn.SetActive(value: false);
		CalcPrice();
	}

	private void InitEquipOnSell()
	{
		m_StallOnRoot.SetActive(value: false);
		m_OnSellRoot.SetActive(value: true);
		m_SoldOutRoot.SetActive(value: false);
		m_CountAddBtn.SetActive(value: false);
		m_CountSubBtn.SetActive(value: false);
		m_CountMaxBtn.SetActive(value: false);
		CalcPrice();
	}

	private void InitItemSoldOut()
	{
		m_StallOnRoot.SetActive(value: false);
		m_OnSellRoot.SetActive(value: false);
		m_SoldOutRoot.SetActive(value: true);
		m_CountAddBtn.SetActive(value: false);
		m_CountSubBtn.SetActive(value: false);
		m_CountMaxBtn.SetActive(value: false);
		CalcPrice();
	}

	private void InitEquipSoldOut()
	{
		m_StallOnRoot.SetActive(value: false);
		m_OnSellRoot.SetActive(value: false);
		m_SoldOutRoot.SetActive(value: true);
		m_CountAddBtn.SetActive(value: false);
		m_CountSubBtn.SetActive(value: false);
		m_CountMaxBtn.SetActive(value: false);
		CalcPrice();
	}

	/// <summary>
	/// Formats the unit price: a value below 1 shows "&lt;1", a value with a fractional part shows
	/// two decimals, and a whole number prints as is. Example: a total of 100 with a count of 3
	/// shows 33.33, with a count of 4 shows 25, and a total of 1 with a count of 3 shows "&lt;1".
	/// </summary>
	private void SetOnePrice()
	{
		if (m_nItemPrice < 1.0)
		{
			m_ItemPrice.text = "<1";
		}
		else if (m_nItemPrice.ToString().Contains("."))
		{
			m_ItemPrice.text = m_nItemPrice.ToString("f2");
		}
		else
		{
			m_ItemPrice.text = m_nItemPrice.ToString();
		}
	}

	/// <summary>
	/// For normal items, increments the count up to the stack size and shows tip 3304 at the cap;
	/// for single units the count is already 1, so the tip shows. The unit price is then recomputed
	/// from the unchanged total.
	/// </summary>
	public void AddBtnOnClick()
	{
		if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
		{
			if (m_nItemCount == m_AuctionItem_Normal.ItemCount)
			{
				MessageTipManager.ShowTips(3304);
				return;
			}
			m_nItemCount++;
			m_ItemCount.text = m_nItemCount.ToString() ?? "";
			m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
			SetOnePrice();
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
		{
			if (m_nItemCount == 1)
			{
				MessageTipManager.ShowTips(3304);
				return;
			}
			m_nItemCount++;
			m_ItemCount.text = m_nItemCount.ToString() ?? "";
			m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
			SetOnePrice();
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
		{
			if (m_nItemCount == 1)
			{
				MessageTipManager.ShowTips(3304);
				return;
			}
			m_nItemCount++;
			m_ItemCount.text = m_nItemCount.ToString() ?? "";
			m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
			SetOnePrice();
		}
	}

	/// <summary>
	/// Floors the count at 1 with tip 3305, which also keeps the divisor non-zero.
	/// </summary>
	public void SubBtnOnClick()
	{
		if (m_nItemCount == 1)
		{
			MessageTipManager.ShowTips(3305);
			return;
		}
		m_nItemCount--;
		m_ItemCount.text = m_nItemCount.ToString() ?? "";
		m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
		SetOnePrice();
	}

	/// <summary>
	/// Jumps to the full stack for normal items and to 1 for units, then recomputes the unit price.
	/// </summary>
	public void MaxBtnOnClick()
	{
		if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
		{
			m_nItemCount = m_AuctionItem_Normal.ItemCount;
			m_ItemCount.text = m_nItemCount.ToString() ?? "";
			m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
			SetOnePrice();
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
		{
			m_nItemCount = 1;
			m_ItemCount.text = m_nItemCount.ToString() ?? "";
			m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
			SetOnePrice();
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
		{
			m_nItemCount = 1;
			m_ItemCount.text = m_nItemCount.ToString() ?? "";
			m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
			SetOnePrice();
		}
	}

	/// <summary>
	/// The number board opens at y 27 for the total price in the listing and sold-out states;
	/// ChoseNumBoard relies on that y to know which value came back.
	/// </summary>
	public void TotalPriceBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		if (m_AuctionState == 0 || m_AuctionState == 1 || m_AuctionState == 4 || m_AuctionState == 5)
		{
			m_NumBoard.transform.localPosition = new Vector3(-135f, 27f, 0f);
			m_NumBoard.gameObject.SetActive(value: true);
			m_NumBoard.mLabel = m_ItemTotalPrice;
			m_NumBoard.Num = m_nItemTotalPrice;
		}
	}

	/// <summary>
	/// Count entry opens only in state 0, placed at y 190; the click sound plays in any state.
	/// </summary>
	public void ItemCountBtnOnClick()
	{
		if (m_AuctionState == 0)
		{
			m_NumBoard.transform.localPosition = new Vector3(-135f, 190f, 0f);
			m_NumBoard.gameObject.SetActive(value: true);
			m_NumBoard.mLabel = m_ItemCount;
			m_NumBoard.Num = m_nItemCount;
		}
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
	}

	/// <summary>
	/// Handles the board's result: y 27 means the total price; otherwise it is the count, clamped
	/// to between 1 and the stack size for normal items. Example: with a stack of 5, an entry of 9
	/// becomes 5 and an entry of 0 becomes 1. The unit price is recomputed in either case.
	/// </summary>
	private void ChoseNumBoard(int nNum)
	{
		if (m_NumBoard.transform.localPosition.y == 27f)
		{
			m_nItemTotalPrice = nNum;
			m_ItemTotalPrice.text = m_nItemTotalPrice.ToString() ?? "";
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
		{
			if (nNum >= m_AuctionItem_Normal.ItemCount)
			{
				nNum = m_AuctionItem_Normal.ItemCount;
			}
			if (nNum <= 1)
			{
				nNum = 1;
			}
			m_nItemCount = nNum;
			m_ItemCount.text = m_nItemCount.ToString() ?? "";
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
		{
			// Together the two clamps leave 1 for any input.
			if (nNum >= 1)
			{
				nNum = 1;
			}
			if (nNum <= 1)
			{
				nNum = 1;
			}
			m_nItemCount = nNum;
			m_ItemCount.text = m_nItemCount.ToString() ?? "";
		}
		m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
		SetOnePrice();
	}

	/// <summary>
	/// A total below 2 is refused with an error sound and tip 1662110; otherwise the item is listed
	/// with the current count, the total and an empty password, and the panel closes.
	/// </summary>
	public void StallOnBtnOnClick()
	{
		if (m_nItemTotalPrice < 2)
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
			MessageTipManager.ShowTips(1662110);
			return;
		}
		if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
		{
			AuctionItemOperator.StallOn(m_AuctionItem_Normal.ItemGuid, m_nItemCount, m_nItemTotalPrice, string.Empty);
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
		{
			AuctionItemOperator.StallOn(m_AuctionItem_BenYuan.Guid, m_nItemCount, m_nItemTotalPrice, string.Empty);
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
		{
			AuctionItemOperator.StallOn(m_AuctionItem_JieYuan.Guid, m_nItemCount, m_nItemTotalPrice, string.Empty);
		}
		CloseUIBtnOnClick();
	}

	public void PasswordBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		// Password listing needs VIP level 4 or above, and the price check comes after it. Panel
		// 383 then opens, and its callback fires the password event with the guid, count, total
		// and mode 0.
		if (GameManager.gameManager.PlayerDataPool.VipLvl < 4)
		{
			MessageTipManager.ShowTips(1662111);
		}
		else
		{
			if (m_nItemTotalPrice < 2)
			{
				GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
				MessageTipManager.ShowTips(1662110);
				return;
			}
			// The guid is taken now into a local, while the count and total are read from the
			// fields when the callback runs.
			long lGuid = GetGuid();
			UIManager.ShowUI(383, delegate
			{
				CEventManager.Instance.FireEvent(EEventType.Event_OnAuctionPasswordUIOpen, lGuid, m_nItemCount, m_nItemTotalPrice, 0);
			});
		}
	}

	/// <summary>
	/// When the cached entry carries a password, relisting goes through panel 383 in mode 1, with
	/// the item id in place of the count. Otherwise ReStallOn is sent directly with the guid, item
	/// id and total, and the panel closes.
	/// </summary>
	public void ReStallOnBtnOnClicl()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		if (m_nItemTotalPrice < 2)
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
			MessageTipManager.ShowTips(1662110);
			return;
		}
		// Requires CacheWELTATROAuctionItem to be set; the entry comes from the cache, not from
		// the typed fields.
		if (GameManager.gameManager.AuctionManager.CacheWELTATROAuctionItem.PasswordSpecified)
		{
			long lGuid = AuctionItemOperator.GetGuid(GameManager.gameManager.AuctionManager.CacheWELTATROAuctionItem);
			int nItemId = AuctionItemOperator.GetItemId(GameManager.gameManager.AuctionManager.CacheWELTATROAuctionItem);
			UIManager.ShowUI(383, delegate
			{
				CEventManager.Instance.FireEvent(EEventType.Event_OnAuctionPasswordUIOpen, lGuid, nItemId, m_nItemTotalPrice, 1);
			});
		}
		else
		{
			if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
			{
				AuctionItemOperator.ReStallOn(m_AuctionItem_Normal.ItemGuid, m_AuctionItem_Normal.ItemId, m_nItemTotalPrice, string.Empty);
			}
			else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
			{
				AuctionItemOperator.ReStallOn(m_AuctionItem_BenYuan.Guid, m_AuctionItem_BenYuan.Id, m_nItemTotalPrice, string.Empty);
			}
			else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
			{
				AuctionItemOperator.ReStallOn(m_AuctionItem_JieYuan.Guid, m_AuctionItem_JieYuan.Id, m_nItemTotalPrice, string.Empty);
			}
			CloseUIBtnOnClick();
		}
	}

	/// <summary>
	/// Withdraws the listing by the guid of the current kind, then closes the panel.
	/// </summary>
	public void StallOffBtnOnClick()
	{
		if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
		{
			AuctionItemOperator.StallOff(m_AuctionItem_Normal.ItemGuid);
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
		{
			AuctionItemOperator.StallOff(m_AuctionItem_BenYuan.Guid);
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
		{
			AuctionItemOperator.StallOff(m_AuctionItem_JieYuan.Guid);
		}
		CloseUIBtnOnClick();
	}

	/// <summary>
	/// Closes panel 260 with sound 22002; CancelBtnOnClick closes the same panel with sound 22003.
	/// </summary>
	public void CloseUIBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
		UIManager.CloseUI(260);
	}

	private void CancelBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		UIManager.CloseUI(260);
	}
}
