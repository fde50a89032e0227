/*
 * Three NGUI components back a limited-time activity: a discount shop list with a countdown, the
 * individual shop rows, and a treasure-hunt board. AcDisShopUI builds one AcDisShopItem per row of
 * Tab_AncientSealShopItem from a template. It also counts down to the end time in the server
 * config. Each shop row shows its price, discount and remaining purchases, checks limit, currency
 * and a password flag before it sends a buy request, and redraws its limit when a buy event
 * carries its ID. AcTreasUIHunt, once Init gets a hunt ID, places the board cells and fills
 * progress, rewards, cost and the reset button. All three read their widgets by fixed index from
 * the attribute list, so those indices must match the prefab.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// One shop row. Init must run with a non-null table row before buying can work, because CanBuyItem
/// returns false while vCurTab is null.
/// </summary>
internal class AcDisShopItem : ComponentBase
{
	private GameObject m_ItemRoot;

	private GameObject m_ItemCtrl;

	private GameObject m_SprDisBg;

	private UIGrid m_Grid;

	private UILabel m_LabDis;

	private UILabel m_LabBuyLimit;

	private UILabel m_LabOriginalCost;

	private UILabel m_LabCurCost;

	private UILabel m_LabName;

	private UISprite m_SprOriginalCost;

	private UISprite m_SprCurCost;

	/// <summary>
	/// Current table row. It is null until Init receives a non-null row, and every refresh reads
	/// it.
	/// </summary>
	private Tab_AncientSealShopItem vCurTab;

	/// <summary>
	/// Display flags handed to UIItemCtrl.ChangeItem. InitVar sets it from Utils, and it is reset
	/// to -1 on destroy.
	/// </summary>
	private int m_BitNum;

	public override void Awake()
	{
		InitInspector();
		InitVar();
		// The event handler is registered only after the widgets are resolved, so UpdateBuyInfo
		// never sees unassigned labels.
		OnEnable();
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_GC_BuyAncientSealShop, new Action<int>(UpdateBuyInfo));
	}

	public override void OnDisable()
	{
		// A fresh Action over the same method and instance compares equal to the delegate built in
		// OnEnable.
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_GC_BuyAncientSealShop, new Action<int>(UpdateBuyInfo));
	}

	public override void OnDestroy()
	{
		ResetInspector();
		ResetVar();
	}

	public void Init(Tab_AncientSealShopItem vTab)
	{
		if (vTab == null)
		{
			return;
		}
		vCurTab = vTab;
		InitBuyLimit();
		InitScroll(vCurTab.ItemId, vCurTab.ItemNum);
		// Only discounts 1 to 9 show the badge. For example, Discount 8 reads dictionary entry
		// 1663008. A value of 0, a negative value or anything above 9 hides the background.
		if (vCurTab.Discount > 0 && vCurTab.Discount <= 9)
		{
			m_LabDis.text = StrDictionary.GetClientDictionaryString(1663000 + vCurTab.Discount);
			if (m_SprDisBg != null && !m_SprDisBg.activeSelf)
			{
				m_SprDisBg.SetActive(true);
			}
		}
		else if (m_SprDisBg != null && m_SprDisBg.activeSelf)
		{
			m_SprDisBg.SetActive(false);
		}
		m_LabOriginalCost.text = vCurTab.Price.ToString();
		m_LabCurCost.text = vCurTab.CcurPrice.ToString();
		m_LabName.text = vCurTab.GiftName;
		// MoneyType 2 maps to bound currency, and every other value falls back to YUANBAO.
		// CanBuyItem repeats this mapping, so the two must stay in step.
		MONEYTYPE mONEYTYPE = ((vCurTab.MoneyType != 2) ? MONEYTYPE.MONEYTYPE_YUANBAO : MONEYTYPE.MONEYTYPE_BindYuanBao);
		m_SprOriginalCost.spriteName = Utils.GetMoneyIcon(mONEYTYPE);
		m_SprCurCost.spriteName = Utils.GetMoneyIcon(mONEYTYPE);
	}

	private void InitInspector()
	{
		// Created once per component and passed with m_Grid to NGUITools.HideChildren and GetChild
		// in InitScroll.
		m_ItemRoot = UIManager.CreateEmptyNode(base.gameObject);
		AttributeList attrList = GetAttrList();
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		// Prefab indices: object 0 is the item template, 1 the grid, 2 the buy button and 3 the
		// discount background. Labels 0 to 4 and sprites 0 to 1 follow the assignment order below.
		m_ItemCtrl = lstGameObj[0];
		m_Grid = lstGameObj[1].GetComponent<UIGrid>();
		m_SprDisBg = lstGameObj[3];
		m_LabDis = attrList.m_lstLabel[0];
		m_LabBuyLimit = attrList.m_lstLabel[1];
		m_LabOriginalCost = attrList.m_lstLabel[2];
		m_LabCurCost = attrList.m_lstLabel[3];
		m_LabName = attrList.m_lstLabel[4];
		m_SprOriginalCost = attrList.m_lstSprite[0];
		m_SprCurCost = attrList.m_lstSprite[1];
		UIEventListener.Get(lstGameObj[2]).onClick = OnBtnBuy;
	}

	private void InitVar()
	{
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(11600);
	}

	private void ResetInspector()
	{
		m_ItemRoot = null;
		m_ItemCtrl = null;
		m_SprDisBg = null;
		m_Grid = null;
		m_LabDis = null;
		m_LabBuyLimit = null;
		m_LabOriginalCost = null;
		m_LabCurCost = null;
		m_LabName = null;
		m_SprOriginalCost = null;
		m_SprCurCost = null;
	}

	private void ResetVar()
	{
		m_BitNum = -1;
	}

	private void OnBtnBuy(GameObject vObj)
	{
		// The sound plays on every click, even when the purchase is then refused.
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		if (CanBuyItem())
		{
			// Always requests a quantity of 1. The limit text refreshes only later, when the buy
			// event returns this row's ID to UpdateBuyInfo.
			CG_BuyAncientSealShop_RetHandler.Execute(vCurTab.ID, 1);
		}
	}

	private void UpdateBuyInfo(int shopId)
	{
		// Every row registers for the same event, so the ID filter keeps other rows from
		// redrawing.
		if (vCurTab != null && shopId == vCurTab.ID)
		{
			InitBuyLimit();
		}
	}

	private void InitScroll(int ItemId, int itemNum)
	{
		// Existing children are hidden before at most one cell is shown. If ItemId is 0 or below,
		// or not found in Tab_CommonItem, the grid stays empty but is still repositioned.
		NGUITools.HideChildren(m_Grid, m_ItemRoot, 0);
		if (ItemId > 0 && DataInstance<Tab_CommonItem>.Instance.GetDataById(ItemId) != null)
		{
			Games.Item.CItem cItem = new Games.Item.CItem();
			cItem.ItemId = ItemId;
			GameObject child = NGUITools.GetChild(m_Grid.gameObject, m_ItemRoot, m_ItemCtrl);
			UIItemCtrl uIItemCtrl = CheckAndAddComp<UIItemCtrl>(child);
			cItem.ItemCount = itemNum;
			uIItemCtrl.gameObject.SetActive(value: true);
			uIItemCtrl.ChangeItem(cItem, m_BitNum);
			uIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
		}
		m_Grid.Reposition();
	}

	private void InitBuyLimit()
	{
		// A negative limit means the row has no cap, so the label is blanked.
		if (vCurTab.LimitItemNum < 0)
		{
			m_LabBuyLimit.text = string.Empty;
			return;
		}
		AncientShopItemData acHuntShopItem = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetAcHuntShopItem(vCurTab.ID);
		// No record for this shop ID counts as nothing bought.
		int boughtCount = ((acHuntShopItem != null) ? acHuntShopItem.Count : 0);
		System.Text.StringBuilder stringBuilder = MyStrBuilder.Get();
		// The remaining count is green while purchases are left and red once used up. For example,
		// with a limit of 5, 3 bought shows a green 2 and 5 bought shows a red 0. [-] closes the
		// NGUI colour tag, and the total limit goes into entry 2120035 as the second argument.
		if (boughtCount < vCurTab.LimitItemNum)
		{
			stringBuilder.Append("[12a560]");
			stringBuilder.Append(vCurTab.LimitItemNum - boughtCount);
			stringBuilder.Append("[-]");
		}
		else
		{
			stringBuilder.Append("[F93F4C]");
			stringBuilder.Append(vCurTab.LimitItemNum - boughtCount);
			stringBuilder.Append("[-]");
		}
		string arg = stringBuilder.ToString();
		// The pooled builder goes back only after ToString, so the text is already copied out.
		MyStrBuilder.Recycle(stringBuilder);
		m_LabBuyLimit.text = StrDictionary.GetClientDictionaryString(2120035, arg, vCurTab.LimitItemNum);
	}

	private bool CanBuyItem()
	{
		if (vCurTab == null)
		{
			return false;
		}
		AncientShopItemData acHuntShopItem = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetAcHuntShopItem(vCurTab.ID);
		int num = ((acHuntShopItem != null) ? acHuntShopItem.Count : 0);
		// The checks run in order: the purchase limit (applied only when the limit is above 0),
		// then currency, then the mission flag. The first failure shows its tip and returns false.
		if (vCurTab.LimitItemNum > 0 && num >= vCurTab.LimitItemNum)
		{
			MessageTipManager.ShowTips(2120036);
			return false;
		}
		MONEYTYPE mONEYTYPE = ((vCurTab.MoneyType != 2) ? MONEYTYPE.MONEYTYPE_YUANBAO : MONEYTYPE.MONEYTYPE_BindYuanBao);
		long num2;
		if (mONEYTYPE == MONEYTYPE.MONEYTYPE_YUANBAO)
		{
			num2 = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)mONEYTYPE);
		}
		else
		{
			// Bound prices can be paid from money types 21 and 1 combined. For example, 30 plus 50
			// covers a price of 80.
			long moneyByType = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(21);
			long moneyByType2 = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1);
			num2 = moneyByType + moneyByType2;
		}
		if (vCurTab.CcurPrice > num2)
		{
			MessageTipManager.ShowTips(2120037);
			return false;
		}
		// While EMF_Level2PwdStage is set, UI 491 opens instead of the purchase.
		if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_Level2PwdStage))
		{
			UIManager.ShowUI(491);
			return false;
		}
		return true;
	}
}
/// <summary>
/// Shop list panel. It rebuilds its rows and restarts its countdown on each Init.
/// </summary>
internal class AcDisShopUI : ComponentBase
{
	public UIScrollView m_ScrollView;

	public UIGrid m_Grid;

	public UILabel m_Time;

	public GameObject m_Tag;

	private GameObject itemRoot01;

	/// <summary>
	/// Gates Update. InitTime sets it, and it clears once the end time passes.
	/// </summary>
	private bool IsActiveTime;

	/// <summary>
	/// Holds the Time.time value at which the activity ends, not a duration. For example, 3600 s
	/// left at Time.time 100 gives 3700.
	/// </summary>
	private double m_fResidueTime;

	private DateTime m_EndTime;

	/// <summary>
	/// Seconds component of the last span drawn. FormatTime redraws only when this changes.
	/// </summary>
	private int m_lastSecond;

	private float m_SecondUpdate;

	public override void Awake()
	{
		// InitInspector already calls Init, so the InitVar call after it clears IsActiveTime,
		// m_fResidueTime and m_lastSecond. Update then stays idle until Init runs again.
		InitInspector();
		InitVar();
		CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	public override void OnDestroy()
	{
		ResetInspector();
		ResetVar();
	}

	public override void Update()
	{
		if (!IsActiveTime)
		{
			return;
		}
		// While time remains, the label is refreshed. In the final 60 seconds,
		// Event_LimitActivityTimeOutReset fires on every Update call, not just once.
		if ((double)Time.time < m_fResidueTime)
		{
			FormatTime();
			if (m_fResidueTime - (double)Time.time <= 60.0)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_LimitActivityTimeOutReset);
			}
		}
		else
		{
			// After the end, the label shows entry 1667049 and Update stops working.
			m_Time.text = StrDictionary.GetClientDictionaryString(1667049);
			IsActiveTime = false;
		}
	}

	public void Init()
	{
		// Hides the old rows, then reuses or clones one m_Tag child per table row. Null rows are
		// skipped and do not use up a child.
		NGUITools.HideChildren(m_Grid, itemRoot01, 0);
		List<Tab_AncientSealShopItem> listData = DataInstance<Tab_AncientSealShopItem>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			Tab_AncientSealShopItem tab_AncientSealShopItem = listData[i];
			if (tab_AncientSealShopItem != null)
			{
				GameObject child = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Tag);
				CheckAndAddComp<AcDisShopItem>(child).Init(tab_AncientSealShopItem);
				if (!child.activeSelf)
				{
					child.SetActive(value: true);
				}
			}
		}
		m_Grid.Reposition();
		// Called last, so every rebuild also restarts the countdown.
		InitTime();
	}

	private void InitInspector()
	{
		List<GameObject> lstGameObj = GetAttrList().m_lstGameObj;
		m_ScrollView = lstGameObj[0].GetComponent<UIScrollView>();
		m_Grid = lstGameObj[1].GetComponent<UIGrid>();
		m_Time = lstGameObj[2].GetComponent<UILabel>();
		m_Tag = lstGameObj[3];
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(base.gameObject);
		}
		Init();
	}

	private void InitVar()
	{
		IsActiveTime = false;
		m_fResidueTime = 0.0;
		m_lastSecond = -1;
	}

	private void ResetInspector()
	{
		m_ScrollView = null;
		m_Grid = null;
		m_Time = null;
		m_Tag = null;
		itemRoot01 = null;
	}

	private void ResetVar()
	{
		IsActiveTime = false;
		m_fResidueTime = 0.0;
		m_lastSecond = -1;
	}

	private void InitTime()
	{
		IsActiveTime = true;
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		// Copied field by field, so any fraction of a second is dropped and the DateTime kind is
		// Unspecified.
		m_EndTime = new DateTime(serverCfg.ActivityTreasureHuntEnd.Year, serverCfg.ActivityTreasureHuntEnd.Month, serverCfg.ActivityTreasureHuntEnd.Day, serverCfg.ActivityTreasureHuntEnd.Hour, serverCfg.ActivityTreasureHuntEnd.Minute, serverCfg.ActivityTreasureHuntEnd.Second);
		// Remaining server time is moved onto the local game clock, so Update can compare against
		// Time.time without reading server time again.
		m_fResidueTime = (m_EndTime - curDateTime).TotalSeconds;
		m_fResidueTime += Time.time;
		FormatTime();
	}

	private void FormatTime()
	{
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		TimeSpan timeSpan = m_EndTime - curDateTime;
		// The label shows days and hours, hours and minutes, or minutes only. For example, 1 d 3 h
		// 20 m shows "1"+Day+"3"+Hour, and 0 d 0 h 45 m shows "45"+Minute.
		if (m_lastSecond != timeSpan.Seconds)
		{
			if (timeSpan.Days != 0)
			{
				m_Time.text = timeSpan.Days.ToString() + Utils.Day + timeSpan.Hours.ToString() + Utils.Hour;
			}
			else if (timeSpan.Hours != 0)
			{
				m_Time.text = timeSpan.Hours.ToString() + Utils.Hour + timeSpan.Minutes.ToString() + Utils.Minute;
			}
			else
			{
				m_Time.text = timeSpan.Minutes.ToString() + Utils.Minute;
			}
			m_lastSecond = timeSpan.Seconds;
		}
	}
}
/// <summary>
/// Treasure-hunt board for one hunt ID, filled by Init.
/// </summary>
internal class AcTreasUIHunt : ComponentBase
{
	private GameObject m_ButtonsContainer;

	private Transform m_ButtonsContainerTran;

	private GameObject m_AcTreasUIHuntItem;

	private GameObject m_AcTreasUIHuntAwUItem;

	private UIScrollView m_ScrollView;

	private UIGrid m_Grid;

	private Transform m_GridTr;

	private UILabel m_LabSlider;

	private UILabel m_LabName;

	private UILabel m_LabYuanBao;

	private UISprite m_SprYuanBao;

	private UISprite m_SprSlider;

	private UITexture m_TexBg;

	private UIAtlas m_AtlasPublic;

	private UIAtlas m_AtlasItemicon;

	private GameObject m_ResetBtn;

	/// <summary>
	/// Cell components kept across Init calls. The array is rebuilt only when it is missing or
	/// shorter than the cell count.
	/// </summary>
	private AcTreasUIHuntItem[] m_AcTreasUIHuntItemCS;

	/// <summary>
	/// Current hunt table ID, -1 before Init. The cost, slider, reward, reset and preview code all
	/// read it.
	/// </summary>
	private int m_treasHuntId;

	public override void Awake()
	{
		InitInspector();
		InitVar();
		OnEnable();
	}

	public override void OnEnable()
	{
		// The event carries no data, so SetCostSprAndNum looks up the cost again through
		// m_treasHuntId.
		CEventManager.Instance.RegisterEvent(EEventType.Event_GC_BuyAncientSealShopCostItem, SetCostSprAndNum);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_GC_BuyAncientSealShopCostItem, SetCostSprAndNum);
	}

	public override void OnDestroy()
	{
		ResetInspector();
		ResetVar();
	}

	public void Init(int m_TreasId, bool isReset)
	{
		// The ID is stored before the lookup, so an unknown ID replaces the old one while the
		// widgets keep their old content.
		m_treasHuntId = m_TreasId;
		Tab_ActivityAncientSealSearch dataById = DataInstance<Tab_ActivityAncientSealSearch>.Instance.GetDataById(m_TreasId);
		if (dataById != null)
		{
			m_LabName.text = dataById.EnterName;
			SetCostSprAndNum();
			System.Text.StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append("Texture/AcTreasureHunt/");
			stringBuilder.Append(dataById.SprHuntName);
			string path = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			// The background is queued for loading from "Texture/AcTreasureHunt/" plus SprHuntName
			// into m_TexBg.
			GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(path, m_TexBg));
			CheckAndAddHunt(m_TreasId, isReset);
			SetSliderInfo();
			SetAwListInfo();
			ShowResetButton();
		}
	}

	private void InitInspector()
	{
		AttributeList attrList = GetAttrList();
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		m_ButtonsContainer = lstGameObj[0];
		m_ButtonsContainerTran = m_ButtonsContainer.transform;
		m_AcTreasUIHuntItem = lstGameObj[1];
		m_ScrollView = lstGameObj[2].GetComponent<UIScrollView>();
		m_Grid = lstGameObj[3].GetComponent<UIGrid>();
		m_GridTr = m_Grid.transform;
		m_AcTreasUIHuntAwUItem = lstGameObj[4];
		m_LabSlider = attrList.m_lstLabel[0];
		m_LabName = attrList.m_lstLabel[1];
		m_LabYuanBao = attrList.m_lstLabel[2];
		m_SprYuanBao = attrList.m_lstSprite[0];
		m_SprSlider = attrList.m_lstSprite[1];
		m_TexBg = attrList.m_lstTexture[0];
		// Currency icons come from the public atlas and item icons from the item-icon atlas.
		// SetCostSprAndNum switches between them.
		m_AtlasPublic = lstGameObj[5].GetComponent<UIAtlas>();
		m_AtlasItemicon = lstGameObj[6].GetComponent<UIAtlas>();
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnPreview));
		attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnBtnBackTreas));
		attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnBtnReset));
		// Kept so ShowResetButton can toggle it.
		m_ResetBtn = attrList.m_lstUIButton[2].gameObject;
	}

	private void InitVar()
	{
		m_treasHuntId = -1;
	}

	private void ResetInspector()
	{
		m_ButtonsContainer = null;
		m_ButtonsContainerTran = null;
		m_AcTreasUIHuntItem = null;
		m_ScrollView = null;
		m_Grid = null;
		m_GridTr = null;
		m_AcTreasUIHuntAwUItem = null;
		m_LabSlider = null;
		m_LabName = null;
		m_LabYuanBao = null;
		m_SprYuanBao = null;
		m_SprSlider = null;
		m_TexBg = null;
		m_AtlasPublic = null;
		m_AtlasItemicon = null;
		m_AcTreasUIHuntItemCS = null;
	}

	private void ResetVar()
	{
		m_treasHuntId = -1;
	}

	private void OnBtnPreview()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		UIManager.ShowUI(526, OnShowTipAcTreasPreview, m_treasHuntId);
	}

	private void OnBtnBackTreas()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		CEventManager.Instance.FireEvent(EEventType.Event_AcTreasHuntCheckAndAddShowHuntEnter);
	}

	private void OnBtnReset()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		// When CheckActivityTreasureHunt returns true, a tip is shown and nothing is reset.
		if (GameManager.gameManager.UpAndRedPointManager.CheckActivityTreasureHunt())
		{
			MessageTipManager.ShowTips(2120040);
			return;
		}
		// IsReset is set and the four selection flags are cleared before the (0, 0) request goes
		// out.
		GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsReset = true;
		GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected = false;
		GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected2 = false;
		GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected3 = false;
		GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected4 = false;
		CG_SearchAncientSeal_RetHandler.Execute(0, 0);
	}

	private void CheckAndAddHunt(int m_TreasId, bool isReset)
	{
		Tab_ActivityAncientSealSearch dataById = DataInstance<Tab_ActivityAncientSealSearch>.Instance.GetDataById(m_TreasId);
		if (dataById == null)
		{
			return;
		}
		AcTreasureHuntData huntDataById = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntDataById(m_TreasId, true);
		if (huntDataById == null)
		{
			return;
		}
		int cellsNum = dataById.CellsNum;
		// Rebuilding reuses existing container children by index and clones the template for the
		// rest. For example, 6 children and 9 cells reuse 0 to 5 and add 3. An array longer than
		// needed is kept, and only its first CellsNum entries are updated.
		if ((m_AcTreasUIHuntItemCS == null || m_AcTreasUIHuntItemCS.Length < cellsNum) && m_AcTreasUIHuntItem != null)
		{
			m_AcTreasUIHuntItemCS = new AcTreasUIHuntItem[cellsNum];
			int childIndex = 0;
			GameObject cellObj;
			for (int i = 0; i < cellsNum; i++)
			{
				if (m_ButtonsContainerTran.childCount > childIndex)
				{
					cellObj = m_ButtonsContainerTran.GetChild(childIndex).gameObject;
				}
				else
				{
					cellObj = NGUITools.AddChild(m_ButtonsContainer, m_AcTreasUIHuntItem, false);
				}
				m_AcTreasUIHuntItemCS[i] = CheckAndAddComp<AcTreasUIHuntItem>(cellObj);
				m_AcTreasUIHuntItemCS[i].Init(m_TreasId, huntDataById, i);
				if (!m_AcTreasUIHuntItemCS[i].gameObject.activeSelf)
				{
					m_AcTreasUIHuntItemCS[i].gameObject.SetActive(value: true);
				}
				// Positions are indexed per cell, so HuntPosXList and HuntPosYList need at least
				// CellsNum entries.
				cellObj.transform.localPosition = new Vector3(dataById.HuntPosXList[i], dataById.HuntPosYList[i], 0f);
				childIndex++;
			}
		}
		else if (m_AcTreasUIHuntItemCS != null)
		{
			for (int j = 0; j < cellsNum; j++)
			{
				m_AcTreasUIHuntItemCS[j].Init(m_TreasId, huntDataById, j);
				if (!m_AcTreasUIHuntItemCS[j].gameObject.activeSelf)
				{
					m_AcTreasUIHuntItemCS[j].gameObject.SetActive(value: true);
				}
				m_AcTreasUIHuntItemCS[j].gameObject.transform.localPosition = new Vector3(dataById.HuntPosXList[j], dataById.HuntPosYList[j], 0f);
			}
		}
		// Container children beyond the cell count are hidden, not destroyed.
		if (cellsNum < m_ButtonsContainerTran.childCount)
		{
			for (int k = cellsNum; k < m_ButtonsContainerTran.childCount; k++)
			{
				Transform child = m_ButtonsContainerTran.GetChild(k);
				if (child != null && child.gameObject.activeSelf)
				{
					child.gameObject.SetActive(value: false);
				}
			}
		}
		if (!isReset)
		{
			return;
		}
		// The scroll offset is reapplied only on reset, using the panel's current clip offset (y
		// first, then x).
		UIPanel scrollPanel = m_ScrollView.GetComponent<UIPanel>();
		if (scrollPanel == null)
		{
			return;
		}
		UIManager.SetScrollViewOffset(m_ScrollView, scrollPanel.clipOffset.y, false, scrollPanel.clipOffset.x);
	}

	private void SetSliderInfo()
	{
		float huntPro = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntPro(m_treasHuntId);
		// Only the label is clamped to 100. The fill uses the raw value, so 120 gives a label of
		// 100 and a fillAmount of 1.2.
		m_LabSlider.text = StrDictionary.GetClientDictionaryString(2120002, (huntPro > 100f) ? 100f : huntPro);
		m_SprSlider.fillAmount = huntPro / 100f;
	}

	private void SetAwListInfo()
	{
		List<Tab_ActivityAncientSealProessReward> huntTabAwList = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntTabAwList(m_treasHuntId);
		GameObject awardObj;
		int shownCount = 0;
		for (int i = 0; i < huntTabAwList.Count; i++)
		{
			// Skipped rows do not take a child slot, but Init still receives the original list
			// index. For example, in [a, skipped, b], b goes to child 1 with index 2.
			if (huntTabAwList[i] == null || huntTabAwList[i].BonusIndex == -1)
			{
				continue;
			}
			if (m_GridTr.childCount > shownCount)
			{
				awardObj = m_GridTr.GetChild(shownCount).gameObject;
			}
			else
			{
				awardObj = NGUITools.AddChild(m_Grid.gameObject, m_AcTreasUIHuntAwUItem, false);
			}
			if (awardObj != null)
			{
				CheckAndAddComp<AcTreasUIHuntAwItem>(awardObj).Init(m_treasHuntId, huntTabAwList[i], i);
				if (!awardObj.activeSelf)
				{
					awardObj.SetActive(value: true);
				}
			}
			shownCount++;
		}
		if (shownCount < m_GridTr.childCount)
		{
			for (int j = shownCount; j < m_GridTr.childCount; j++)
			{
				Transform child = m_GridTr.GetChild(j);
				if (child != null && child.gameObject.activeSelf)
				{
					child.gameObject.SetActive(value: false);
				}
			}
		}
	}

	private void OnShowTipAcTreasPreview(bool bSuccess, params object[] param)
	{
		if (!bSuccess)
		{
			return;
		}
		GameObject uIByUIInfo = UIManager.GetUIByUIInfo(526);
		if (uIByUIInfo != null)
		{
			TipAcTreasPreview tipAcTreasPreview = ComponentFactory.Inst.CheckAndCreateComponent<TipAcTreasPreview>(uIByUIInfo);
			// param[0] is the m_treasHuntId that OnBtnPreview passed to ShowUI.
			tipAcTreasPreview.Init((int)param[0]);
		}
	}

	private void SetCostSprAndNum()
	{
		Tab_ActivityAncientSealSearch dataById = DataInstance<Tab_ActivityAncientSealSearch>.Instance.GetDataById(m_treasHuntId);
		if (dataById == null)
		{
			return;
		}
		// 1 is yuanbao, 2 is bound yuanbao and 3 is an item cost. Any other value leaves the
		// sprite and label unchanged.
		switch (dataById.MoneyType)
		{
		case 1:
			m_SprYuanBao.atlas = m_AtlasPublic;
			m_SprYuanBao.spriteName = Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_YUANBAO);
			m_LabYuanBao.text = StrDictionary.GetClientDictionaryString(2120012, dataById.CostNum);
			break;
		case 2:
			m_SprYuanBao.atlas = m_AtlasPublic;
			m_SprYuanBao.spriteName = Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_BindYuanBao);
			m_LabYuanBao.text = StrDictionary.GetClientDictionaryString(2120012, dataById.CostNum);
			break;
		case 3:
		{
			// For item costs, CcurPrice holds the item's data ID. If the player holds fewer than
			// CostNum, the unlock currency and UnlcokMoneyNum are shown instead. For example,
			// holding 2 of 3 shows the currency.
			int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.CcurPrice);
			if (itemCountByDataId < dataById.CostNum)
			{
				m_SprYuanBao.atlas = m_AtlasPublic;
				// An UnlcokMoneyType other than 1 or 2 switches the atlas but keeps the previous
				// sprite name.
				if (dataById.UnlcokMoneyType == 1)
				{
					m_SprYuanBao.spriteName = Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_YUANBAO);
				}
				else if (dataById.UnlcokMoneyType == 2)
				{
					m_SprYuanBao.spriteName = Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_BindYuanBao);
				}
				m_LabYuanBao.text = StrDictionary.GetClientDictionaryString(2120012, dataById.UnlcokMoneyNum);
				break;
			}
			Tab_CommonItem dataById2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(dataById.CcurPrice);
			if (dataById2 != null)
			{
				m_SprYuanBao.atlas = m_AtlasItemicon;
				m_SprYuanBao.spriteName = dataById2.Icon + "_small";
			}
			m_LabYuanBao.text = StrDictionary.GetClientDictionaryString(2120013, itemCountByDataId, dataById.CostNum);
			break;
		}
		}
		// Resizes the sprite to its image after the atlas or name change.
		m_SprYuanBao.MakePixelPerfect();
	}

	private void ShowResetButton()
	{
		// Hidden first. It stays hidden when the search-time count is 3 or more, or when the ID
		// divided by 1000 is not 4 (for example, 4002 qualifies and 3001 does not).
		m_ResetBtn.gameObject.SetActive(value: false);
		if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_SearchAncientSealTime) >= 3)
		{
			return;
		}
		if (m_treasHuntId / 1000 == 4)
		{
			bool canReset = true;
			AcTreasureHuntData huntDataById = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntDataById(m_treasHuntId, true);
			if (huntDataById == null)
			{
				canReset = false;
			}
			else
			{
				for (int i = 0; i < huntDataById.AcTreasProInfoList.Count; i++)
				{
					// Any -1 entry keeps the button hidden. An empty list leaves canReset true.
					if (huntDataById.AcTreasProInfoList[i] == -1)
					{
						canReset = false;
						break;
					}
				}
			}
			if (m_ResetBtn.gameObject.activeSelf != canReset)
			{
				m_ResetBtn.gameObject.SetActive(canReset);
			}
		}
	}
}
