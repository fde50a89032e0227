/*
 * Drives one row of the recharge shop list. InitItem receives a Tab_RMB table row and fills in the
 * name, icon, price and bonus display. UpdateNumAndState then checks the player's mission data to
 * decide whether the row can be bought, and uses one label for either a purchase-limit count or a
 * sold-out countdown to the next reset or to off-sale. The row repeats that check when the
 * first-recharge or gift-update events fire, and on each Update for rows that have a refresh type.
 * A click either starts payment directly or, on tab 2, raises Event_BuyRMBGift so RMBRechargeLogic
 * opens its gift preview.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

public class RMBRechargeItem : ComponentBase
{
	private GameObject m_FirstObj;
	private GameObject m_MoreObj;
	private GameObject m_DiscountObj;
	private GameObject m_NowPriceObj;
	private GameObject m_LimitObj;
	private GameObject m_SoldOutObj;

	private UILabel m_MoreCountLb;
	private UILabel m_ItemNameLb;
	private UILabel m_LimitCountLb;
	private UILabel m_DisOriPriceLb;
	private UILabel m_DisNowPriceLb;
	private UILabel m_NowPriceLb;

	private UISprite m_ItemSpr;
	private UISprite m_MoreSpr;

	/// <summary>
	/// Table row bound by InitItem; every refresh and the click handler return early while it is
	/// null.
	/// </summary>
	private Tab_RMB vRmbData;

	private UIButton m_BuyBtn;

	/// <summary>
	/// Second value of the last off-sale text written; SetRefreshTime resets it before comparing.
	/// </summary>
	private int m_lastSecond = -1;

	/// <summary>
	/// Filled by the last CanBuyItemByRefresh call; SetRefreshTime reads nRefreshType from here, so
	/// it must run after that call.
	/// </summary>
	private int nMaxNum = -1;
	private int nCurNum = -1;
	private int nRefreshType = -1;

	/// <summary>
	/// InitInspector must run first, because every later method writes through the references it
	/// sets.
	/// </summary>
	public override void Awake()
	{
		InitInspector();
		// Subscribes here directly; OnDestroy unsubscribes through OnDisable.
		OnEnable();
		CreateUpdateTimer(UpdateTimerType.OneThousand);
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRMBGift, UpdateNumAndState);
		CEventManager.Instance.RegisterEvent(EEventType.Event_FirstRechargeData, UpdateNumAndState);
	}

	public override void Update()
	{
		if (vRmbData != null)
		{
			// Rows with RefreshType -1 have no purchase limit, so there is no count or countdown
			// to refresh.
			if (vRmbData.RefreshType == -1)
			{
				return;
			}
			UpdateNumAndState();
		}
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRMBGift, UpdateNumAndState);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_FirstRechargeData, UpdateNumAndState);
	}

	public override void OnDestroy()
	{
		OnDisable();
	}

	/// <summary>
	/// The indices must match the order the prefab fills its AttributeList; a mismatch puts labels
	/// and objects in the wrong slots.
	/// </summary>
	private void InitInspector()
	{
		AttributeList attrList = GetAttrList();
		m_FirstObj = attrList.m_lstGameObj[0];
		m_MoreObj = attrList.m_lstGameObj[1];
		m_DiscountObj = attrList.m_lstGameObj[2];
		m_NowPriceObj = attrList.m_lstGameObj[3];
		m_LimitObj = attrList.m_lstGameObj[4];
		m_SoldOutObj = attrList.m_lstGameObj[5];

		m_MoreCountLb = attrList.m_lstLabel[0];
		m_ItemNameLb = attrList.m_lstLabel[1];
		m_LimitCountLb = attrList.m_lstLabel[2];
		m_DisOriPriceLb = attrList.m_lstLabel[3];
		m_DisNowPriceLb = attrList.m_lstLabel[4];
		m_NowPriceLb = attrList.m_lstLabel[5];

		m_ItemSpr = attrList.m_lstSprite[0];
		m_MoreSpr = attrList.m_lstSprite[1];
		// The buy button sits on the row's own object, so the whole row is the click target.
		m_BuyBtn = transform.GetComponent<UIButton>();
		m_BuyBtn.onClick.Add(new EventDelegate(BuyBtnOnClick));
	}

	public void InitItem(Tab_RMB vRmb)
	{
		if (vRmb == null)
		{
			return;
		}

		vRmbData = vRmb;
		m_ItemNameLb.text = vRmbData.Name;
		// Price is stored in hundredths, e.g. 3000 becomes 30 for the price text.
		double nPrice = (double)vRmb.Price / 100;
		m_MoreObj.SetActive(vRmb.YuanBao != 0);
		m_ItemSpr.spriteName = vRmb.Icon;
		m_ItemSpr.MakePixelPerfect();

		if (vRmb.YuanBao != 0)
		{
			m_MoreCountLb.text = vRmb.YuanBao.ToString();

			// A first-recharge record for this row means RechargeCount picks which bonus tier to
			// show.
			WELTATROFirstRechargeData vCurFirstRechargeData = GameManager.gameManager.PlayerDataPool.FirstRechargeData.Find(a => a.RMBID == vRmbData.ID);
			if (vCurFirstRechargeData != null)
			{
				// Only positive entries count as tiers, e.g. BindYuanBaoList [100, 50, 0] gives 2
				// tiers: RechargeCount 1 shows 50, while RechargeCount 2 hides the bonus.
				List<int> mNewBindList = vRmbData.BindYuanBaoList.FindAll(a => a > 0);
				if (vCurFirstRechargeData.RechargeCount < mNewBindList.Count)
				{
					m_MoreObj.SetActive(true);
					// MoneyTypeList runs parallel to BindYuanBaoList; an entry of 1 picks the
					// MONEYTYPE_CENTTORIT icon, and any other value picks the bind-yuanbao icon.
					Garrevex.MONEYTYPE vMoneyType = vRmbData.MoneyTypeList[vCurFirstRechargeData.RechargeCount] == 1 ? Garrevex.MONEYTYPE.MONEYTYPE_CENTTORIT : Garrevex.MONEYTYPE.MONEYTYPE_BIND_YUANBAO;
					UIManager.SetSprite(m_MoreSpr, Utils.GetMoneyIcon(vMoneyType));
					m_MoreCountLb.text = vRmbData.BindYuanBaoList[vCurFirstRechargeData.RechargeCount].ToString();
				}
				else
				{
					m_MoreObj.SetActive(false);
				}
			}
			else
			{
				// With no record yet, the first tier is shown if it is positive.
				if (vRmb.BindYuanBaoList[0] > 0)
				{
					m_MoreObj.SetActive(true);
					Garrevex.MONEYTYPE vMoneyType = vRmbData.MoneyTypeList[0] == 1 ? Garrevex.MONEYTYPE.MONEYTYPE_CENTTORIT : Garrevex.MONEYTYPE.MONEYTYPE_BIND_YUANBAO;
					UIManager.SetSprite(m_MoreSpr, Utils.GetMoneyIcon(vMoneyType));
					m_MoreCountLb.text = vRmbData.BindYuanBaoList[0].ToString();
				}
				else
				{
					m_MoreObj.SetActive(false);
				}
			}
		}

		// OldMoney 0 means no discount, so only the plain price widget shows.
		if (vRmb.OldMoney == 0)
		{
			m_DiscountObj.SetActive(false);
			m_NowPriceObj.SetActive(true);
			m_NowPriceLb.text = StrDictionary.GetClientDictionaryString(2080017, nPrice);
		}
		else
		{
			m_DiscountObj.SetActive(true);
			m_NowPriceObj.SetActive(false);
			m_DisNowPriceLb.text = StrDictionary.GetClientDictionaryString(2080017, nPrice);
			// The struck-out original price keeps its cents, e.g. 650 shows as 6.5.
			m_DisOriPriceLb.text = ((double)vRmb.OldMoney / 100).ToString();

		}
		// The limit widget only appears for rows that have a refresh type.
		m_LimitObj.SetActive((vRmb.RefreshType != -1));

		// Runs the limit check once when the row is bound; it also calls SetMoreObj, which
		// recomputes the bonus display from the current first-recharge data.
		UpdateNumAndState();
	}

	/// <summary>
	/// Same bonus-tier selection as in InitItem, but it reads the stored row, so events and Update
	/// can refresh it after a recharge changes RechargeCount.
	/// </summary>
	private void SetMoreObj()
	{
		if (vRmbData == null)
		{
			return;
		}
		m_MoreObj.SetActive(vRmbData.YuanBao != 0);
		if (vRmbData.YuanBao != 0)
		{
			m_MoreCountLb.text = vRmbData.YuanBao.ToString();

			WELTATROFirstRechargeData vCurFirstRechargeData = GameManager.gameManager.PlayerDataPool.FirstRechargeData.Find(a => a.RMBID == vRmbData.ID);
			if (vCurFirstRechargeData != null)
			{
				List<int> mNewBindList = vRmbData.BindYuanBaoList.FindAll(a => a > 0);
				if (vCurFirstRechargeData.RechargeCount < mNewBindList.Count)
				{
					m_MoreObj.SetActive(true);
					Garrevex.MONEYTYPE vMoneyType = vRmbData.MoneyTypeList[vCurFirstRechargeData.RechargeCount] == 1 ? Garrevex.MONEYTYPE.MONEYTYPE_CENTTORIT  : Garrevex.MONEYTYPE.MONEYTYPE_BIND_YUANBAO;
					UIManager.SetSprite(m_MoreSpr, Utils.GetMoneyIcon(vMoneyType));
					m_MoreCountLb.text = vRmbData.BindYuanBaoList[vCurFirstRechargeData.RechargeCount].ToString();
				}
				else
				{
					m_MoreObj.SetActive(false);
				}
			}
			else
			{
				if (vRmbData.BindYuanBaoList[0] > 0)
				{
					m_MoreObj.SetActive(true);
					Garrevex.MONEYTYPE vMoneyType = vRmbData.MoneyTypeList[0] == 1 ? Garrevex.MONEYTYPE.MONEYTYPE_CENTTORIT  : Garrevex.MONEYTYPE.MONEYTYPE_BIND_YUANBAO;
					UIManager.SetSprite(m_MoreSpr, Utils.GetMoneyIcon(vMoneyType));
					m_MoreCountLb.text = vRmbData.BindYuanBaoList[0].ToString();
				}
				else
				{
					m_MoreObj.SetActive(false);
				}
			}
		}
	}

	private void UpdateNumAndState()
	{
		if (vRmbData == null)
		{
			return;
		}
		SetMoreObj();
		// The out parameters land in the fields, so SetRefreshTime sees this call's refresh type.
		if (!CanBuyItemByRefresh(vRmbData, out nMaxNum, out nCurNum, out nRefreshType))
		{
			m_SoldOutObj.SetActive(true);
			m_BuyBtn.enabled = false;
			SetRefreshTime();
		}
		else
		{
			m_SoldOutObj.SetActive(false);
			m_BuyBtn.enabled = true;
			string strColor = "";
			// NGUI color tags: one color while purchases remain, the other once the count reaches
			// the maximum (including 0 of 0).
			if (nCurNum < nMaxNum)
			{
				strColor = "[34BA45]";
			}
			else
			{
				strColor = "[F93F4C]";
			}
			// Only these four types write the label; for any other type it keeps its previous
			// text.
			switch (nRefreshType)
			{
				case (int)EGiftRefreshType.E_Refresh_Daily:
					m_LimitCountLb.text = StrDictionary.GetClientDictionaryString(64000, strColor + nCurNum.ToString(),(object)nMaxNum);
					break;
				case (int)EGiftRefreshType.E_Refresh_Weekly:
					m_LimitCountLb.text = StrDictionary.GetClientDictionaryString(64001,strColor + nCurNum.ToString(),(object)nMaxNum);
					break;
				case (int)EGiftRefreshType.E_Refresh_Monthly:
					m_LimitCountLb.text = StrDictionary.GetClientDictionaryString(64002, strColor + nCurNum.ToString(), (object)nMaxNum);
					break;
				case (int)EGiftRefreshType.E_Refresh_Never:
					m_LimitCountLb.text = StrDictionary.GetClientDictionaryString(64003, strColor + nCurNum.ToString(), (object)nMaxNum);
					break;
			}
		}
	}

	private void SetRefreshTime()
	{
		// Multiplying by 10000 turns milliseconds into DateTime ticks of 100 ns each.
		DateTime vCurDate = new DateTime((long)ServerTimeHelper.CurServerTime * 10000);
		// Starts as a zero span, so refresh types without a reset date show 00:00:00.
		TimeSpan vTimeSpan = vCurDate - vCurDate;

		switch (nRefreshType)
		{
			case (int)EGiftRefreshType.E_Refresh_Daily:
				vTimeSpan = GetNextDayDate() - vCurDate;
				break;
			case (int)EGiftRefreshType.E_Refresh_Weekly:
				vTimeSpan = GetNextMondayDate() - vCurDate;
				break;
			case (int)EGiftRefreshType.E_Refresh_Monthly:
				vTimeSpan = GetNextMonthDate() - vCurDate;
				break;
		}
		SetTimeByLabel(m_LimitCountLb, vTimeSpan);
		m_lastSecond = -1;
		// -1 means no off-sale time; otherwise the off-sale countdown replaces the reset countdown
		// while the off-sale moment is still ahead.
		if (vRmbData.OffSaleTime == -1)
		{
			return;
		}
		// OffSaleTime packs a two-digit year (counted from 2000), month, day, hour and minute as
		// decimal digit pairs, and each pair is cut out with division and % 100.
		DateTime vCurOffDate = new DateTime((int)((vRmbData.OffSaleTime / 100000000) + 2000), (int)((vRmbData.OffSaleTime / 1000000) % 100), (int)((vRmbData.OffSaleTime / 10000) % 100), (int)((vRmbData.OffSaleTime / 100) % 100), (int)((vRmbData.OffSaleTime) % 100), 0);
		DateTime vCurDate2 = new DateTime((long)ServerTimeHelper.CurServerTime* 10000);
		if (vCurOffDate > vCurDate2)
		{
			TimeSpan vOffTime = vCurOffDate - vCurDate2;
			// The reset countdown above has just overwritten the label, so the text is rebuilt on
			// every call.
			if (m_lastSecond != vOffTime.Seconds)
			{
				System.Text.StringBuilder sb = MyStrBuilder.Get();
				// Shows two units at most: 1 day 3 hours 20 minutes shows days and hours, under a
				// day shows hours and minutes, and under an hour shows minutes alone.
				if (vOffTime.Days != 0)
				{
					sb.Append(vOffTime.Days);
					sb.Append(Utils.Day);
					sb.Append(vOffTime.Hours);
					sb.Append(Utils.Hour);
				}
				else if (vOffTime.Hours != 0)
				{
					sb.Append(vOffTime.Hours);
					sb.Append(Utils.Hour);
					sb.Append(vOffTime.Minutes);
					sb.Append(Utils.Minute);
				}
				else
				{
					sb.Append(vOffTime.Minutes);
					sb.Append(Utils.Minute);
				}
				string strLastTime = sb.ToString();
				MyStrBuilder.Recycle(sb);
				m_LimitCountLb.text = strLastTime;
				m_lastSecond = vOffTime.Seconds;
			}
		}
	}

	/// <summary>
	/// Clears minutes, hours and seconds to reach today's midnight, then steps to the Monday after
	/// it.
	/// </summary>
	private DateTime GetNextMondayDate()
	{
		DateTime vCurDate = new DateTime((long)ServerTimeHelper.CurServerTime * 10000);
		vCurDate = vCurDate.AddMinutes(-vCurDate.Minute);
		vCurDate = vCurDate.AddHours(-vCurDate.Hour);
		vCurDate = vCurDate.AddSeconds(-vCurDate.Second);
		// DayOfWeek counts Sunday as 0, so after the -1 Monday is 0 and Sunday is remapped to 6;
		// e.g. Wednesday gives 2, which steps back two days to Monday and then forward 7.
		int nWeekDay = (int)(vCurDate.DayOfWeek) - 1;
		if (nWeekDay == -1)
		{
			nWeekDay = 6;
		}
		TimeSpan vWeekTimeSpan = new TimeSpan(nWeekDay, 0, 0, 0);
		return vCurDate.Subtract(vWeekTimeSpan).AddDays(7);
	}

	private DateTime GetNextMonthDate()
	{
		DateTime vCurDate = new DateTime((long)ServerTimeHelper.CurServerTime * 10000);
		vCurDate = vCurDate.AddMinutes(-vCurDate.Minute);
		vCurDate = vCurDate.AddHours(-vCurDate.Hour);
		vCurDate = vCurDate.AddSeconds(-vCurDate.Second);

		// Moving to day 1 before adding a month gives midnight on the 1st of next month whatever
		// the current day is.
		return vCurDate.AddDays((1 - vCurDate.Day)).AddMonths(1);
	}

	private DateTime GetNextDayDate()
	{
		DateTime vCurDate = new DateTime((long)ServerTimeHelper.CurServerTime * 10000);
		vCurDate = vCurDate.AddMinutes(-vCurDate.Minute);
		vCurDate = vCurDate.AddHours(-vCurDate.Hour);
		vCurDate = vCurDate.AddSeconds(-vCurDate.Second);

		return vCurDate.AddDays(1);
	}

	/// <summary>
	/// Reads the purchase record stored under mission data MDId and reports whether another
	/// purchase is allowed, filling MaxNum, NowNum and RefreshType for the label. A negative MDId
	/// makes a limited type unbuyable, while Other and unknown types stay buyable with 0 of 0.
	/// </summary>
	private bool CanBuyItemByRefresh(Tab_RMB vCurRMB, out int MaxNum, out int NowNum, out int RefreshType)
	{
		bool bRes = true;
		int nMoney = -1;
		int nCurTime = -1;
		RefreshType = vCurRMB.RefreshType;
		MaxNum = 0;
		NowNum = 0;
		switch (vCurRMB.RefreshType)
		{
			case (int)EGiftRefreshType.E_Refresh_Daily:
				{
					if (vCurRMB.MDId < 0)
					{
						bRes = false;
					}
					else
					{
						MaxNum = vCurRMB.LimitValue;
						nMoney = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
						// For periodic types the stored value is a period stamp followed by a
						// two-digit count: nMoney / 1000 goes to TimeCheckHelp, its result is
						// compared with nMoney / 100, and nMoney % 100 is the count, e.g. 1234503
						// gives count 3 when the stamp is 12345.
						nCurTime = TimeCheckHelp.CheckRefreshTime(nMoney / 1000, ERefreshType.Daily);
						// A mismatched stamp leaves NowNum at 0 and the row buyable, so a record
						// from an earlier period no longer counts.
						if ((nMoney / 100) == nCurTime)
						{
							NowNum = nMoney % 100;
							if (((nMoney) % 100) >= vCurRMB.LimitValue)
							{
								bRes = false;
							}
						}
					}
				}
				break;
			case (int)EGiftRefreshType.E_Refresh_Weekly:
				{
					if (vCurRMB.MDId < 0)
					{
						bRes = false;
					}
					else
					{
						MaxNum = vCurRMB.LimitValue;
						nMoney = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
						nCurTime = TimeCheckHelp.CheckRefreshTime(nMoney / 1000, ERefreshType.Weekly);
						if ((nMoney / 100) == nCurTime)
						{
							NowNum = nMoney % 100;
							if (((nMoney) % 100) >= vCurRMB.LimitValue)
							{
								bRes = false;
							}
						}
					}
				}
				break;
			case (int)EGiftRefreshType.E_Refresh_Monthly:
				{
					if (vCurRMB.MDId < 0)
					{
						bRes = false;
					}
					else
					{
						MaxNum = vCurRMB.LimitValue;
						nMoney = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
						nCurTime = TimeCheckHelp.CheckRefreshTime(nMoney / 1000, ERefreshType.Month);
						if ((nMoney / 100) == nCurTime)
						{
							NowNum = nMoney % 100;
							if (((nMoney) % 100) >= vCurRMB.LimitValue)
							{
								bRes = false;
							}
						}
					}
				}
				break;
			case (int)EGiftRefreshType.E_Refresh_Never:
			case (int)EGiftRefreshType.E_Refresh_Lifetime:
				{
					if (vCurRMB.MDId < 0)
					{
						bRes = false;
					}
					else
					{
						MaxNum = vCurRMB.LimitValue;
						nMoney = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
						// Non-resetting types store the plain purchase count with no stamp.
						NowNum = nMoney;
						if (nMoney >= vCurRMB.LimitValue)
						{
							bRes = false;
						}
					}
				}
				break;
			case (int)EGiftRefreshType.E_Refresh_Other:
				break;
			default:
				break;
		}

		return bRes;
	}

	/// <summary>
	/// A day or more shows dictionary text 64004 with the day count only; anything shorter becomes
	/// zero-padded hh:mm:ss, e.g. 5 h 3 m 9 s gives 05:03:09.
	/// </summary>
	private void SetTimeByLabel(UILabel vLabel, TimeSpan vTimeSpan)
	{
		if (vTimeSpan.Days >= 1)
		{
			vLabel.text = StrDictionary.GetClientDictionaryString(64004, vTimeSpan.Days);
		}
		else
		{
			System.Text.StringBuilder vStr = MyStrBuilder.Get();
			vStr.Append(vTimeSpan.Hours.ToString("00"));
			vStr.Append(":");
			vStr.Append(vTimeSpan.Minutes.ToString("00"));
			vStr.Append(":");
			vStr.Append(vTimeSpan.Seconds.ToString("00"));
			string strTime = vStr.ToString();
			MyStrBuilder.Recycle(vStr);

			vLabel.text = strTime;
		}
	}

	private void BuyBtnOnClick()
	{
		if (vRmbData == null)
		{
			return;
		}

		// On tab 2 the row only raises Event_BuyRMBGift; RMBRechargeLogic.InitGiftShowPanel opens
		// the preview, and its buy button calls Utils.Pay.
		if (GameManager.gameManager.PlayerDataPool.RMBRechargeTabID == 2)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_BuyRMBGift, vRmbData);
			return;
		}
		PlayerData mMainPlayer = GameManager.gameManager.PlayerDataPool;
		LoginData StartData = GameManager.gameManager.LoginInfo;
		int nYuanBao = mMainPlayer.Money.GetMoney_YuanBao();
		int nLevel = mMainPlayer.MainPlayerBaseAttr.Level;
		string strRoleName = mMainPlayer.MainPlayerBaseAttr.RoleName;
		long roleId = Singleton<ObjManager>.Instance.MainPlayer.GUID;
		string strServerID = StartData.AccData.m_nServerId.ToString();
		string strServerName = StartData.AccData.m_strServerName;
		// A ShopId above 0 sends 1; otherwise Price / 10 with integer division is sent, e.g. Price
		// 655 gives 65.
		int nRechargeFrom = vRmbData.ShopId > 0 ? 1 : (vRmbData.Price / 10);

		// Quantity is fixed at 1, and the row's name is passed twice.
		Utils.Pay(vRmbData.Name
			  , vRmbData.ID
			  , 1
			  , vRmbData.Price
			  , vRmbData.Name
			  , nYuanBao
			  , roleId.ToString()
			  , nLevel
			  , strRoleName
			  , strServerID
			  , strServerName
			  , mMainPlayer.VipLvl.ToString()
			  , vRmbData.PlatformProductId
			  , vRmbData.ShopId
			  , nRechargeFrom.ToString()
			  , false);
	}
}
