/*
 * Builds the recharge shop panel. On Awake it picks the Tab_RMB rows that fit the current
 * RMBRechargeTabID and creates one RMBRechargeItem per row in the scroll grid. Tab 0 lists rows
 * that grant YuanBao and tab 1 lists rows with a positive ZaldaRa. Tab 2 lists gift rows, limited
 * by level, VIP, sale window, server age, a prerequisite gift and purchase count. On tab 2 a row
 * click arrives as Event_BuyRMBGift, which opens a preview of the gift's items; the preview's buy
 * button starts payment and closes it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using Games.Item;

public class RMBRechargeLogic : ComponentBase
{
	private UIScrollView m_Scroll;
	private UIGrid m_Grid;
	private GameObject m_Item;

	/// <summary>
	/// Separate nodes passed to HideChildren and GetChild: one for the shop grid, one for the gift
	/// preview grid.
	/// </summary>
	private GameObject itemRoot01;
	private GameObject itemRoot02;

	private GameObject m_GiftShowPanel;
	private UIGrid m_GiftShowGrid;
	private GameObject m_GiftShowObj;

	/// <summary>
	/// Row last sent by Event_BuyRMBGift; GiftBuyOnClick pays for it.
	/// </summary>
	private Tab_RMB vRmbData;
	/// <summary>
	/// Computed once in Awake and passed to every preview item's ChangeItem.
	/// </summary>
	private int m_BitNum = -1;

	public override void Awake()
	{
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(gameObject);
		}
		if (itemRoot02 == null)
		{
			itemRoot02 = UIManager.CreateEmptyNode(gameObject);
		}

		m_BitNum = Utils.GetBitNumOfItemShowTypeList(5605);
		InitInspector();
		// InitPanelList is only called here, so the list reflects the tab ID at the time Awake
		// runs.
		InitPanelList();

		OnEnable();
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<Tab_RMB>(EEventType.Event_BuyRMBGift, InitGiftShowPanel);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<Tab_RMB>(EEventType.Event_BuyRMBGift, InitGiftShowPanel);
	}

	public override void OnDestroy()
	{
		OnDisable();
	}

	/// <summary>
	/// The indices must match the order the prefab fills its AttributeList.
	/// </summary>
	private void InitInspector()
	{
		AttributeList attrList = GetAttrList();
		m_Scroll = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
		m_Grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
		m_Item = attrList.m_lstGameObj[2];
		m_GiftShowPanel = attrList.m_lstGameObj[3];
		m_GiftShowGrid = attrList.m_lstGameObj[5].GetComponent<UIGrid>();
		m_GiftShowObj = attrList.m_lstGameObj[6];

		attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(GiftCloseBtnOnClick));
		attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(GiftBuyOnClick));
	}

	private void InitPanelList()
	{
		int nCurTabID = GameManager.gameManager.PlayerDataPool.RMBRechargeTabID;

		List<Tab_RMB> rmbTabList = DataInstance<Tab_RMB>.Instance.ListData;

		// Hides rows left from an earlier fill before accepted rows are handed out again from
		// m_Item.
		NGUITools.HideChildren(m_Grid.gameObject, itemRoot01);
		for (int i = 0; i < rmbTabList.Count; i++)
		{
			Tab_RMB vObjRMB = rmbTabList[i];
			// Tab IDs other than 0, 1 and 2 apply no filter and list every row.
			if (nCurTabID == 0)
			{
				if (!CanShowRMBItem(vObjRMB))
				{
					continue;
				}
			}
			else if (nCurTabID == 1)
			{
				if (!CanShowDaiJinItem(vObjRMB))
				{
					continue;
				}
			}
			else if (nCurTabID == 2)
			{
				if (!CanShowGiftItem(vObjRMB))
				{
					continue;
				}
			}

			GameObject vItemObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);
			// Adds RMBRechargeItem if it is absent; InitItem binds the row before the object is
			// shown.
			var vObjscript = this.CheckAndAddComp<RMBRechargeItem>(vItemObj, true, null);
			vObjscript.InitItem(vObjRMB);
			vItemObj.SetActive(true);
		}
		// Reposition lays out only the rows shown, and ResetPosition scrolls back to the start.
		m_Grid.Reposition();
		m_Scroll.ResetPosition();
	}

	private bool CanShowDaiJinItem(Tab_RMB vCurTab)
	{
		if (vCurTab.ShopId != 0)
		{
			return false;
		}

		if (vCurTab.ZaldaRa <= 0)
		{
			return false;
		}
		return true;
	}

	private bool CanShowRMBItem(Tab_RMB vCurTab)
	{
		if (vCurTab.ShopId != 0)
		{
			return false;
		}

		if (vCurTab.YuanBao <= 0)
		{
			return false;
		}

		// ChannelType -1 shows on any channel, 1 only when IsLyX7 is true, and any other value
		// only when it is false.
		if (vCurTab.ChannelType != -1)
		{
			if (vCurTab.ChannelType == 1)
			{
				if (!Utils.IsLyX7())
				{
					return false;
				}
			}
			else
			{
				if (Utils.IsLyX7())
				{
					return false;
				}
			}
		}

		// Rows with no platform product id, or with the literal "Nil", are hidden.
		if (string.IsNullOrEmpty(vCurTab.PlatformProductId) || vCurTab.PlatformProductId.Equals("Nil"))
		{
			return false;
		}

		// -1 turns each limit off; otherwise the player must have reached the level or VIP value.
		if (vCurTab.ShowLevelLimit != -1 && vCurTab.ShowLevelLimit > GameManager.gameManager.PlayerDataPool.AttrData.Level)
		{
			return false;
		}
		if (vCurTab.ShowVipLimit != -1 && vCurTab.ShowVipLimit > GameManager.gameManager.PlayerDataPool.VipLvl)
		{
			return false;
		}

		return true;
	}

	private static bool CanShowGiftItem(Tab_RMB vCurTab)
	{
		if (vCurTab == null)
		{
			return false;
		}

		// This filter only runs on tab 2, so only rows whose ShopId is 2 pass.
		if (vCurTab.ShopId != GameManager.gameManager.PlayerDataPool.RMBRechargeTabID)
		{
			return false;
		}

		if (!CanShowItemByLvl(vCurTab))
		{
			return false;
		}

		if (!CanShowItemByTime(vCurTab))
		{
			return false;
		}

		// Never and Lifetime gifts disappear once bought LimitValue times; periodic ones stay
		// listed, and RMBRechargeItem shows them as sold out.
		if (vCurTab.RefreshType == (int)EGiftRefreshType.E_Refresh_Never || vCurTab.RefreshType == (int)EGiftRefreshType.E_Refresh_Lifetime)
		{
			if (!CanShowItemByBuyTime(vCurTab))
			{
				return false;
			}
		}

		return true;
	}

	private static bool CanShowItemByBuyTime(Tab_RMB vCurRMB)
	{
		bool bRes = true;

		if (vCurRMB.MDId < 0)
		{
			bRes = false;
		}
		else
		{
			int nMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
			if (nMDValue >= vCurRMB.LimitValue)
			{
				bRes = false;
			}
		}

		return bRes;
	}


	private static bool CanShowItemByTime(Tab_RMB vCurRMB)
	{
		bool bRes = false;
		DateTime vCurDate = new DateTime(ServerTimeHelper.CurServerTime * 10000);

		// Unset bounds default to a day before and a day after now, so they never block; both
		// comparisons are strict.
		DateTime vCurOnDate = vCurDate.AddDays(-1);
		DateTime vCurOffDate = vCurDate.AddDays(1);
		//处理时间格式  22 09 01 00 00
		if (vCurRMB.OnSaleTime != -1)
		{
			vCurOnDate = new DateTime((int)((vCurRMB.OnSaleTime / 100000000) + 2000), (int)((vCurRMB.OnSaleTime / 1000000) % 100), (int)((vCurRMB.OnSaleTime / 10000) % 100), (int)((vCurRMB.OnSaleTime / 100) % 100), (int)((vCurRMB.OnSaleTime) % 100), 0);
		}
		if (vCurRMB.OffSaleTime != -1)
		{
			vCurOffDate = new DateTime((int)((vCurRMB.OffSaleTime / 100000000) + 2000), (int)((vCurRMB.OffSaleTime / 1000000) % 100), (int)((vCurRMB.OffSaleTime / 10000) % 100), (int)((vCurRMB.OffSaleTime / 100) % 100), (int)((vCurRMB.OffSaleTime) % 100), 0);
		}

		if (vCurDate > vCurOnDate && vCurDate < vCurOffDate)
		{
			bRes = true;
		}

		//处理开服天数
		if (bRes)
		{
			DateTime vOpenDate = GameManager.gameManager.ServerCfg.ServerOpenDate;
			// Truncated to midnight, so server day N starts at opening day plus N - 1; e.g.
			// OpenServiceDayAct 3 shows the row from midnight two days after opening.
			vOpenDate = new DateTime(vOpenDate.Year, vOpenDate.Month, vOpenDate.Day);

			if (vCurRMB.OpenServiceDayAct > 0)
			{
				DateTime vOpenServerDate = vOpenDate.AddDays(vCurRMB.OpenServiceDayAct - 1);
				bRes = vCurDate >= vOpenServerDate;
			}

			if (bRes && vCurRMB.EndServiceDayAct > 0)
			{
				DateTime vEndServerDate = vOpenDate.AddDays(vCurRMB.EndServiceDayAct - 1);
				bRes = vCurDate <= vEndServerDate;
			}
		}

		return bRes;
	}


	private static bool CanShowItemByLvl(Tab_RMB vCurRMB)
	{
		bool bRes = true;

		// A prerequisite gift needs a first-recharge record; if its row is missing from the table,
		// there is no requirement.
		if (vCurRMB.LastGiftId != -1)
		{
			Tab_RMB vLastRMBTab = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMB.LastGiftId);
			if (vLastRMBTab != null)
			{
				int nID = GameManager.gameManager.PlayerDataPool.FirstRechargeData.FindIndex(a => a.RMBID == vLastRMBTab.ID);
				if (nID < 0)
				{
					bRes = false;
				}
			}
		}
		if (vCurRMB.ShowLevelLimit > GameManager.gameManager.PlayerDataPool.AttrData.Level)
		{
			if (vCurRMB.ShowLevelLimit != -1)
			{
				bRes = false;
			}
		}
		if (vCurRMB.ShowVipLimit > GameManager.gameManager.PlayerDataPool.VipLvl)
		{
			if (vCurRMB.ShowVipLimit != -1)
			{
				bRes = false;
			}
		}
		// Max limits are exclusive: with ShowLevelLimitMax 50 a level 49 player sees the row and a
		// level 50 player does not.
		if (vCurRMB.ShowLevelLimitMax <= GameManager.gameManager.PlayerDataPool.AttrData.Level)
		{
			if (vCurRMB.ShowLevelLimitMax != -1)
			{
				bRes = false;
			}
		}
		if (vCurRMB.ShowVipLimitMax <= GameManager.gameManager.PlayerDataPool.VipLvl)
		{
			if (vCurRMB.ShowVipLimitMax != -1)
			{
				bRes = false;
			}
		}

		return bRes;
	}

	private void InitGiftShowPanel(Tab_RMB vrmbTab)
	{
		if (vrmbTab == null)
		{
			return;
		}
		// Kept so GiftBuyOnClick pays for the gift currently previewed.
		vRmbData = vrmbTab;
		if (!m_GiftShowPanel.activeSelf)
		{
			m_GiftShowPanel.gameObject.SetActive(true);
		}
		NGUITools.HideChildren(m_GiftShowGrid.gameObject, itemRoot02);
		// ItemIdList and ItemCountList are read at the same index, so they must be the same
		// length; negative IDs are skipped.
		for (int i = 0; i < vrmbTab.ItemIdList.Count; i++)
		{
			if (vrmbTab.ItemIdList[i] >= 0)
			{
				GameObject vItemObj = NGUITools.GetChild(m_GiftShowGrid.gameObject, itemRoot02, m_GiftShowObj);
				UIItemCtrl vItemScript = this.CheckAndAddComp<UIItemCtrl>(vItemObj, true, null);
				CItem vItem = new CItem();
				vItem.ItemId = vrmbTab.ItemIdList[i];
				vItem.ItemCount = vrmbTab.ItemCountList[i];
				vItemScript.ChangeItem(vItem, m_BitNum);
				vItemScript.SetBtnOnClickNoneBtnAndNoneGetPath();
			}
		}
		m_GiftShowGrid.Reposition();
	}

	private void GiftCloseBtnOnClick()
	{
		if (m_GiftShowPanel.activeSelf)
		{
			m_GiftShowPanel.gameObject.SetActive(false);
		}
	}

	private void GiftBuyOnClick()
	{
		if (vRmbData == null)
		{
			return;
		}
		PlayerData vPlayerData = GameManager.gameManager.PlayerDataPool;
		LoginData vLoginInfo = GameManager.gameManager.LoginInfo;
		int nYuanBao = vPlayerData.Money.GetMoney_YuanBao();
		int nLevel = vPlayerData.MainPlayerBaseAttr.Level;
		string strRoleName = vPlayerData.MainPlayerBaseAttr.RoleName;
		long roleId = Singleton<ObjManager>.Instance.MainPlayer.GUID;
		string strServerID = vLoginInfo.AccData.m_nServerId.ToString();
		string strServerName = vLoginInfo.AccData.m_strServerName;
		int nRechargeFrom = vRmbData.ShopId > 0 ? 1 : (vRmbData.Price / 10);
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
				, vPlayerData.VipLvl.ToString()
				, vRmbData.PlatformProductId
				, vRmbData.ShopId
				, nRechargeFrom.ToString()
				, false);

		// The preview closes right after payment is requested.
		if (m_GiftShowPanel.activeSelf)
		{
			m_GiftShowPanel.gameObject.SetActive(false);
		}
	}
}
