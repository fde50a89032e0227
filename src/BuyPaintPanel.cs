/*
 * Presents the two paid painting tiers side by side and starts a payment when a tier's buy button
 * is pressed. Init totals the pay-item rewards of the current season's reward rows, shows those
 * totals in both tier grids, and labels each tier with its value and price. Awake creates two
 * empty nodes, binds the widgets, registers the refresh handler and builds the panel once. After
 * that, only UpdateBtnState runs again, through Event_UpdatePaintBuyPanel, comparing PaintingPayId
 * in the shared player data with m_RMBIdLow and m_RMBIdHigh. Both buy handlers use a cooldown list
 * in player data, keyed by payment id, to block repeat presses.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

internal class BuyPaintPanel : ComponentBase
{
	private Garrevex.WELTATROZhanJiaPainting ZhanJiaPaintingData
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool.ZhanJiaData.ZhanJiaPaintingData;
		}
	}

	/// <summary>
	/// The empty nodes are created before InitAttr and Init because Init passes them to GetChild:
	/// itemRoot01 for plain items and itemRoot02 for equipment entries.
	/// </summary>
	public override void Awake()
	{
		this.m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601U);
		bool flag = this.itemRoot01 == null;
		if (flag)
		{
			this.itemRoot01 = UIManager.CreateEmptyNode(base.gameObject);
		}
		bool flag2 = this.itemRoot02 == null;
		if (flag2)
		{
			this.itemRoot02 = UIManager.CreateEmptyNode(base.gameObject);
		}
		this.InitAttr();
		this.OnEnable();
		this.Init();
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePaintBuyPanel, new Action(this.UpdateBtnState));
		// The character model is shown on every enable, not only the first, using the fixed model
		// id; nothing is shown if that model row is missing.
		Tab_CharModel dataById = DataInstance<Tab_CharModel>.Instance.GetDataById(m_ModelId);
		bool flag = dataById != null;
		if (flag)
		{
			this.m_Model.ShowUIModel(dataById.ResPath, dataById.Id, -1, true);
		}
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePaintBuyPanel, new Action(this.UpdateBtnState));
	}

	public override void OnDestroy()
	{
		this.OnDisable();
	}

	private void InitAttr()
	{
		// Widgets are bound by index, so the prefab's attribute lists must hold objects 0 to 14,
		// two labels and three buttons in exactly this order.
		AttributeList attrList = base.GetAttrList();
		List<UnityEngine.GameObject> lstGameObj = attrList.m_lstGameObj;
		this.m_Model = base.CheckAndAddComp<UIModel>(lstGameObj[0], true, null);
		this.m_scrollViewLow = lstGameObj[1].GetComponent<UIScrollView>();
		this.m_gridLow = lstGameObj[2].GetComponent<UIGrid>();
		this.m_scrollViewHigh = lstGameObj[3].GetComponent<UIScrollView>();
		this.m_gridHigh = lstGameObj[4].GetComponent<UIGrid>();
		this.m_itemPref = lstGameObj[5];
		this.m_BtnLow = lstGameObj[6];
		this.m_FinishSignLow = lstGameObj[7];
		this.m_BtnHigh = lstGameObj[8];
		this.m_FinishSignHigh = lstGameObj[9];
		this.m_totalValue1 = lstGameObj[10].GetComponent<UILabel>();
		this.m_totalValue2 = lstGameObj[11].GetComponent<UILabel>();
		this.m_zhanjiaPref = lstGameObj[12];
		this.m_FinishMissLow = lstGameObj[13];
		this.m_FinishMissHigh = lstGameObj[14];
		this.m_BtnLabel1 = attrList.m_lstLabel[0];
		this.m_BtnLabel2 = attrList.m_lstLabel[1];
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickClose)));
		attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickBuy1)));
		attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickBuy2)));
	}

	private void Init()
	{
		// list and list2 are parallel: list holds distinct pay item ids and list2 the summed count
		// at the same index.
		List<int> list = new List<int>();
		List<int> list2 = new List<int>();
		List<Tab_ShenWangZhanJiaPaintingReward> list3 = new List<Tab_ShenWangZhanJiaPaintingReward>();
		list3.Clear();
		List<Tab_ShenWangZhanJiaPaintingReward> listData = DataInstance<Tab_ShenWangZhanJiaPaintingReward>.Instance.ListData;
		// Odd seasons take reward rows with ID below 1000, even seasons take rows with ID above
		// 1000.
		int num = ((GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId % 2 == 1) ? 0 : 1000);
		for (int i = 0; i < listData.Count; i++)
		{
			bool flag = num == 1000 && listData[i].ID > 1000;
			if (flag)
			{
				list3.Add(listData[i]);
			}
			else
			{
				bool flag2 = num == 0 && listData[i].ID < 1000;
				if (flag2)
				{
					list3.Add(listData[i]);
				}
			}
		}
		for (int j = 0; j < list3.Count; j++)
		{
			for (int num2 = 0; num2 < list3[j].PayItemIdList.Count; num2++)
			{
				// Ids of -1 mark empty pay slots and are skipped. A repeated id adds to its
				// existing total: rows paying (A,5), (A,3) and (B,1) give list [A,B] and list2
				// [8,1].
				bool flag3 = list3[j].PayItemIdList[num2] != -1;
				if (flag3)
				{
					bool flag4 = list.Contains(list3[j].PayItemIdList[num2]);
					if (flag4)
					{
						for (int k = 0; k < list.Count; k++)
						{
							bool flag5 = list[k] == list3[j].PayItemIdList[num2];
							if (flag5)
							{
								list2[k] = list2[k] + list3[j].PayItemNunList[num2];
								break;
							}
						}
					}
					else
					{
						list.Add(list3[j].PayItemIdList[num2]);
						list2.Add(list3[j].PayItemNunList[num2]);
					}
				}
			}
		}
		bool flag6 = this.m_gridLow != null;
		if (flag6)
		{
			// Hides the entries already under the low grid before the totals are drawn.
			NGUITools.HideChildren(this.m_gridLow, this.itemRoot01, 0);
		}
		CItem citem = null;
		Tab_CommonItem tab_CommonItem = null;
		for (int l = 0; l < list.Count; l++)
		{
			// Equipment ids use the equipment prefab under itemRoot02; every other id uses the
			// plain item prefab under itemRoot01.
			bool flag7 = ItemTool.GetItemClass(list[l]) == EItemClass.EItem_ShenWangEquip;
			if (flag7)
			{
				UnityEngine.GameObject child = NGUITools.GetChild(this.m_gridLow.gameObject, this.itemRoot02, this.m_zhanjiaPref);
				ZhanJiaItemCtrl zhanJiaItemCtrl = base.CheckAndAddComp<ZhanJiaItemCtrl>(child, true, null);
				WELTATROShenWangEquip smdshenWangEquip = new WELTATROShenWangEquip();
				Tab_ShenWangZhanJiaEquip dataById = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(list[l]);
				bool flag8 = dataById == null;
				if (flag8)
				{
					return;
				}
				smdshenWangEquip.TabId = list[l];
				smdshenWangEquip.Component = dataById.Component;
				// The count on an equipment entry is the season total from list2, not a per-row
				// amount.
				smdshenWangEquip.Num = list2[l];
				zhanJiaItemCtrl.IsShowBtn(false);
				zhanJiaItemCtrl.IsEquiped(false);
				zhanJiaItemCtrl.IsShowCombat(false);
				zhanJiaItemCtrl.SetItem(smdshenWangEquip);
				zhanJiaItemCtrl.SetNoneBtnOnClick();
				zhanJiaItemCtrl.gameObject.SetActive(true);
				int quality = dataById.Quality;
				// Entry name is 9 minus quality, e.g. quality 5 gives "4".
				child.name = (9 - quality).ToString();
			}
			else
			{
				UnityEngine.GameObject child2 = NGUITools.GetChild(this.m_gridLow.gameObject, this.itemRoot01, this.m_itemPref);
				UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(child2, true, null);
				citem = new CItem();
				citem.ItemId = list[l];
				citem.ItemCount = list2[l];
				uiitemCtrl.ChangeItem(citem, this.m_BitNum);
				uiitemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
				tab_CommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(list[l]);
				bool flag9 = tab_CommonItem != null;
				if (flag9)
				{
					int quality = tab_CommonItem.Quality;
					child2.name = (9 - quality).ToString();
				}
			}
		}
		bool flag10 = this.m_gridLow != null;
		if (flag10)
		{
			this.m_gridLow.Reposition();
			this.m_scrollViewLow.ResetPosition();
		}
		bool flag11 = this.m_gridHigh != null;
		if (flag11)
		{
			NGUITools.HideChildren(this.m_gridHigh, this.itemRoot01, 0);
		}
		// The high grid is filled from the same totals, choosing the prefab per item the same way.
		for (int l = 0; l < list.Count; l++)
		{
			bool flag12 = ItemTool.GetItemClass(list[l]) == EItemClass.EItem_ShenWangEquip;
			if (flag12)
			{
				UnityEngine.GameObject child3 = NGUITools.GetChild(this.m_gridHigh.gameObject, this.itemRoot02, this.m_zhanjiaPref);
				ZhanJiaItemCtrl zhanJiaItemCtrl2 = base.CheckAndAddComp<ZhanJiaItemCtrl>(child3, true, null);
				WELTATROShenWangEquip smdshenWangEquip2 = new WELTATROShenWangEquip();
				Tab_ShenWangZhanJiaEquip dataById2 = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(list[l]);
				bool flag13 = dataById2 == null;
				if (flag13)
				{
					return;
				}
				smdshenWangEquip2.TabId = list[l];
				smdshenWangEquip2.Component = dataById2.Component;
				smdshenWangEquip2.Num = list2[l];
				zhanJiaItemCtrl2.IsShowBtn(false);
				zhanJiaItemCtrl2.IsEquiped(false);
				zhanJiaItemCtrl2.IsShowCombat(false);
				zhanJiaItemCtrl2.SetItem(smdshenWangEquip2);
				zhanJiaItemCtrl2.SetNoneBtnOnClick();
				zhanJiaItemCtrl2.gameObject.SetActive(true);
				int quality = dataById2.Quality;
				child3.name = (9 - quality).ToString();
			}
			else
			{
				UnityEngine.GameObject child4 = NGUITools.GetChild(this.m_gridHigh.gameObject, this.itemRoot01, this.m_itemPref);
				UIItemCtrl uiitemCtrl2 = base.CheckAndAddComp<UIItemCtrl>(child4, true, null);
				citem = new CItem();
				citem.ItemId = list[l];
				citem.ItemCount = list2[l];
				uiitemCtrl2.ChangeItem(citem, this.m_BitNum);
				uiitemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();
				tab_CommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(list[l]);
				bool flag14 = tab_CommonItem != null;
				if (flag14)
				{
					int quality = tab_CommonItem.Quality;
					child4.name = (9 - quality).ToString();
				}
			}
		}
		bool flag15 = this.m_gridHigh != null;
		if (flag15)
		{
			this.m_gridHigh.Reposition();
			this.m_scrollViewHigh.ResetPosition();
		}
		// Button state is set from the payment id already recorded, before the price labels are
		// filled.
		this.UpdateBtnState();
		Tab_ShenWangZhanJiaPaintingPay dataById3 = DataInstance<Tab_ShenWangZhanJiaPaintingPay>.Instance.GetDataById(this.m_RMBIdLow);
		bool flag16 = dataById3 != null;
		if (flag16)
		{
			// The tier's pay row supplies the value for the total label and an RMB row whose Price
			// is divided by 100 with integer division before the currency text is appended: a
			// Price of 3000 shows 30, and 3050 also shows 30.
			this.m_totalValue1.text = dataById3.Value.ToString();
			Tab_RMB dataById4 = DataInstance<Tab_RMB>.Instance.GetDataById(dataById3.RMBId);
			bool flag17 = dataById4 != null;
			if (flag17)
			{
				UIManager.SetLabel(this.m_BtnLabel1, (dataById4.Price / 100).ToString() + StrDictionary.GetClientDictionaryString(64010, new object[0]));
			}
		}
		Tab_ShenWangZhanJiaPaintingPay dataById5 = DataInstance<Tab_ShenWangZhanJiaPaintingPay>.Instance.GetDataById(this.m_RMBIdHigh);
		bool flag18 = dataById5 != null;
		if (flag18)
		{
			this.m_totalValue2.text = dataById5.Value.ToString();
			Tab_RMB dataById6 = DataInstance<Tab_RMB>.Instance.GetDataById(dataById5.RMBId);
			bool flag19 = dataById6 != null;
			if (flag19)
			{
				UIManager.SetLabel(this.m_BtnLabel2, (dataById6.Price / 100).ToString() + StrDictionary.GetClientDictionaryString(64010, new object[0]));
			}
		}
	}

	private void UpdateBtnState()
	{
		// Both buy buttons show only while PaintingPayId is 0. Once a tier is bought, that tier
		// shows its finished sign and the other tier shows its FinishMiss object; with
		// PaintingPayId equal to m_RMBIdLow, only m_FinishSignLow and m_FinishMissHigh are active.
		this.m_BtnLow.SetActive(this.ZhanJiaPaintingData.PaintingPayId == 0);
		this.m_BtnHigh.SetActive(this.ZhanJiaPaintingData.PaintingPayId == 0);
		this.m_FinishSignLow.SetActive(this.ZhanJiaPaintingData.PaintingPayId == this.m_RMBIdLow);
		this.m_FinishSignHigh.SetActive(this.ZhanJiaPaintingData.PaintingPayId == this.m_RMBIdHigh);
		this.m_FinishMissLow.SetActive(this.ZhanJiaPaintingData.PaintingPayId == this.m_RMBIdHigh);
		this.m_FinishMissHigh.SetActive(this.ZhanJiaPaintingData.PaintingPayId == this.m_RMBIdLow);
	}

	public void OnClickClose()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
		UIManager.CloseUI(597, true, false, null);
	}

	public void OnClickBuy1()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		// Looks up the low tier's pay row and then its RMB row; if either is missing, the click
		// only plays the sound.
		Tab_ShenWangZhanJiaPaintingPay dataById = DataInstance<Tab_ShenWangZhanJiaPaintingPay>.Instance.GetDataById(this.m_RMBIdLow);
		bool flag = dataById == null;
		if (!flag)
		{
			Tab_RMB dataById2 = DataInstance<Tab_RMB>.Instance.GetDataById(dataById.RMBId);
			bool flag2 = dataById2 == null;
			if (!flag2)
			{
				PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
				LoginData loginInfo = GameManager.gameManager.LoginInfo;
				bool flag3 = true;
				// Blocks the purchase while a cooldown entry for this RMB id has a CDTime at or
				// after the current server time, and shows a tip instead.
				for (int i = 0; i < GameManager.gameManager.PlayerDataPool.RMBGiftCDList.Count; i++)
				{
					bool flag4 = GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].RMBId == dataById2.ID && GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].CDTime >= ServerTimeHelper.CurServerTime;
					if (flag4)
					{
						flag3 = false;
						MessageTipManager.ShowTips(64022, new object[0]);
						break;
					}
				}
				bool flag5 = flag3;
				if (flag5)
				{
					bool flag6 = true;
					// Before paying, the cooldown is set: an existing entry for the id gets the
					// current server time plus 180000, and a first purchase adds an entry with the
					// current time plus 30000. Matching by RMB id means this code adds no more
					// than one entry per id.
					for (int j = 0; j < GameManager.gameManager.PlayerDataPool.RMBGiftCDList.Count; j++)
					{
						bool flag7 = GameManager.gameManager.PlayerDataPool.RMBGiftCDList[j].RMBId == dataById2.ID;
						if (flag7)
						{
							GameManager.gameManager.PlayerDataPool.RMBGiftCDList[j].CDTime = ServerTimeHelper.CurServerTime + 180000L;
							flag6 = false;
							break;
						}
					}
					bool flag8 = flag6;
					if (flag8)
					{
						RMBGiftCD rmbgiftCD = new RMBGiftCD();
						rmbgiftCD.RMBId = dataById2.ID;
						rmbgiftCD.CDTime = ServerTimeHelper.CurServerTime + 30000L;
						GameManager.gameManager.PlayerDataPool.RMBGiftCDList.Add(rmbgiftCD);
					}
					// The quantity argument is 1 when the RMB row has a shop id, otherwise Price
					// divided by 10; a Price of 3000 gives 300.
					int num = ((dataById2.ShopId > 0) ? 1 : (dataById2.Price / 10));
					// Besides the RMB row, the payment call receives the player's YuanBao balance,
					// GUID, level, role name, server id and name, and VIP level.
					Utils.Pay(dataById2.Name, dataById2.ID, 1, dataById2.Price, dataById2.Name, playerDataPool.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), playerDataPool.MainPlayerBaseAttr.Level, playerDataPool.MainPlayerBaseAttr.RoleName, loginInfo.AccData.m_nServerId.ToString(), loginInfo.AccData.m_strServerName, playerDataPool.VipLvl.ToString(), dataById2.PlatformProductId, dataById2.ShopId, num.ToString(), false);
				}
			}
		}
	}

	public void OnClickBuy2()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		// Same flow as OnClickBuy1, but for the high tier's pay row and its RMB id's cooldown
		// entry.
		Tab_ShenWangZhanJiaPaintingPay dataById = DataInstance<Tab_ShenWangZhanJiaPaintingPay>.Instance.GetDataById(this.m_RMBIdHigh);
		bool flag = dataById == null;
		if (!flag)
		{
			Tab_RMB dataById2 = DataInstance<Tab_RMB>.Instance.GetDataById(dataById.RMBId);
			bool flag2 = dataById2 == null;
			if (!flag2)
			{
				PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
				LoginData loginInfo = GameManager.gameManager.LoginInfo;
				bool flag3 = true;
				for (int i = 0; i < GameManager.gameManager.PlayerDataPool.RMBGiftCDList.Count; i++)
				{
					bool flag4 = GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].RMBId == dataById2.ID && GameManager.gameManager.PlayerDataPool.RMBGiftCDList[i].CDTime >= ServerTimeHelper.CurServerTime;
					if (flag4)
					{
						flag3 = false;
						MessageTipManager.ShowTips(64022, new object[0]);
						break;
					}
				}
				bool flag5 = flag3;
				if (flag5)
				{
					bool flag6 = true;
					for (int j = 0; j < GameManager.gameManager.PlayerDataPool.RMBGiftCDList.Count; j++)
					{
						bool flag7 = GameManager.gameManager.PlayerDataPool.RMBGiftCDList[j].RMBId == dataById2.ID;
						if (flag7)
						{
							GameManager.gameManager.PlayerDataPool.RMBGiftCDList[j].CDTime = ServerTimeHelper.CurServerTime + 180000L;
							flag6 = false;
							break;
						}
					}
					bool flag8 = flag6;
					if (flag8)
					{
						RMBGiftCD rmbgiftCD = new RMBGiftCD();
						rmbgiftCD.RMBId = dataById2.ID;
						rmbgiftCD.CDTime = ServerTimeHelper.CurServerTime + 30000L;
						GameManager.gameManager.PlayerDataPool.RMBGiftCDList.Add(rmbgiftCD);
					}
					int num = ((dataById2.ShopId > 0) ? 1 : (dataById2.Price / 10));
					Utils.Pay(dataById2.Name, dataById2.ID, 1, dataById2.Price, dataById2.Name, playerDataPool.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), playerDataPool.MainPlayerBaseAttr.Level, playerDataPool.MainPlayerBaseAttr.RoleName, loginInfo.AccData.m_nServerId.ToString(), loginInfo.AccData.m_strServerName, playerDataPool.VipLvl.ToString(), dataById2.PlatformProductId, dataById2.ShopId, num.ToString(), false);
				}
			}
		}
	}

	/// <summary>
	/// Bound from the first attribute object and filled in OnEnable.
	/// </summary>
	public UIModel m_Model;

	/// <summary>
	/// Row id in Tab_CharModel for the model shown in OnEnable.
	/// </summary>
	private const int m_ModelId = 73000;

	private UnityEngine.GameObject itemRoot01;

	private UnityEngine.GameObject itemRoot02;

	private UIScrollView m_scrollViewLow;

	private UIGrid m_gridLow;

	private UIScrollView m_scrollViewHigh;

	private UIGrid m_gridHigh;

	private UnityEngine.GameObject m_itemPref;

	private UnityEngine.GameObject m_zhanjiaPref;

	private UnityEngine.GameObject m_BtnLow;

	private UnityEngine.GameObject m_FinishSignLow;

	private UnityEngine.GameObject m_FinishMissLow;

	private UnityEngine.GameObject m_BtnHigh;

	private UnityEngine.GameObject m_FinishSignHigh;

	private UnityEngine.GameObject m_FinishMissHigh;

	private UILabel m_totalValue1;

	private UILabel m_totalValue2;

	private UILabel m_BtnLabel1;

	private UILabel m_BtnLabel2;

	/// <summary>
	/// Display setting from GetBitNumOfItemShowTypeList, passed to every UIItemCtrl.ChangeItem
	/// call.
	/// </summary>
	private int m_BitNum;

	/// <summary>
	/// Row id of the low tier in Tab_ShenWangZhanJiaPaintingPay; a PaintingPayId equal to it marks
	/// the low tier as bought.
	/// </summary>
	private int m_RMBIdLow = 9813;

	/// <summary>
	/// Row id of the high tier in Tab_ShenWangZhanJiaPaintingPay; a PaintingPayId equal to it marks
	/// the high tier as bought.
	/// </summary>
	private int m_RMBIdHigh = 12801;
}
