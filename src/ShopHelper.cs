/*
 * Opens the shop-mall or auction UI for an item by following its table chain (item, then get-path
 * info, then get-path base) and selects the right tab once the UI is shown. The caller's callback
 * is kept in a static field until the UI reports back, so a newer request replaces an older
 * pending one.
 */
using System;
using System.Collections.Generic;
using Garrevex;

internal class ShopHelper
{
	public delegate void OpenShopCallBack();

	private static OpenShopCallBack m_callBack;

	public static void OpenShopBuyItemById(int nItemId, OpenShopCallBack vCallBack = null, int pathInfoType = 0)
	{
		Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
		if (commonItem == null)
		{
			LogModule.ErrorLog($"Get commonItem error {nItemId}");
			return;
		}
		Tab_GetPathInfo pathInfo = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(commonItem.GetPathID);
		if (pathInfo == null)
		{
			LogModule.ErrorLog($"Get getPathInfo error {commonItem.GetPathID}");
			return;
		}
		// pathInfoType picks which entry of the item's path list to use.
		Tab_GetPathBase pathBase = DataInstance<Tab_GetPathBase>.Instance.GetDataById(pathInfo.GetPathInfoIDList[pathInfoType]);
		if (pathBase == null)
		{
			LogModule.ErrorLog($"Get getPathBase error  {pathInfo.GetPathInfoIDList[pathInfoType]}");
		}
		else
		{
			m_callBack = vCallBack;
			// A ParamList[3] value of 4 or 5 routes to the auction UI, and 5 also needs the
			// guild-level check; any other value opens the shop mall.
			if (pathBase.ParamList[3] != 4 && pathBase.ParamList[3] != 5)
			{
				// The payload packs item and path index, e.g. item 123 with type 1 gives 1231.
				UIManager.ShowUI(UIInfo.ShopMallTabUIForm, OnShowShopPanel, new object[] { nItemId * 10 + pathInfoType });
			}
			else if (pathBase.ParamList[3] != 5 || HaveEnoughGuildLevel(pathBase))
			{
				UIManager.ShowUI(UIInfo.AuctionTabUIForm, OnShowShopPanel, new object[] { nItemId * 10 + pathInfoType });
			}
		}
	}

	/// <summary>
	/// Returns true only for a guild member whose guild level reaches ParamList[2], showing a tip
	/// otherwise.
	/// </summary>
	public static bool HaveEnoughGuildLevel(Tab_GetPathBase getPathBase)
	{
		bool result = false;
		if (Singleton<ObjManager>.Instance.MainPlayer.GuildGuid == -1)
		{
			MessageTipManager.ShowTips(3108);
		}
		else if (getPathBase != null)
		{
			if (GameManager.gameManager.PlayerDataPool.GuildLevel >= getPathBase.ParamList[2])
			{
				result = true;
			}
			else
			{
				MessageTipManager.ShowTips(3107);
			}
		}
		return result;
	}

	private static void OnShowShopPanel(bool bSucc, object[] param)
	{
		if (param != null && param.Length != 0)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_ExShopBuyTab, Convert.ToInt32(param[0]));
			// The callback runs only when the UI reported success.
			if (m_callBack != null && bSucc)
			{
				m_callBack();
			}
		}
	}

	/// <summary>
	/// Returns PayGold from the first row matching both item and currency, or -1 if none matches.
	/// </summary>
	public static int GetItemMoneyCost(int nItemId, int nGoldType)
	{
		List<Tab_ShopItem> listData = DataInstance<Tab_ShopItem>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].ItemID == nItemId && listData[i].GoldType == nGoldType)
			{
				return listData[i].PayGold;
			}
		}
		return -1;
	}
}
