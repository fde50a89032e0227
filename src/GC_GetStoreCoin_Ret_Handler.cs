/*
 * Handles a store-coin reply by sending each open purchase-related UI its refresh event and
 * stamping the first recharge time if none is set. It then reports the purchase to the SDK as an
 * analytics event. A separate first-pay event is sent only while a locally saved preference flag
 * is 0. Finally it fires events that update the first-buy flag for the purchased product and the
 * money gift view.
 */
using System;
using System.Collections.Generic;
using LitJson;
using Garrevex;

public class GC_GetStoreCoin_Ret_Handler
{
	public static void Execute(object msg)
	{
		if (!(msg is GC_GetStoreCoin_Ret gC_GetStoreCoin_Ret))
		{
			return;
		}
		// UIs 886 through 894 inclusive share one refresh event, so that event fires once for each
		// of them that is open.
		for (int i = 886; i <= 894; i++)
		{
			if (UIManager.GetUIByUIInfo(i) != null)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_ConPurchaseUIUpdate);
			}
		}
		if (UIManager.GetUIByUIInfo(876) != null)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_ConPurchaseUIUpdate);
		}
		if (UIManager.GetUIByUIInfo(48) != null)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_WingConPurUpdate);
		}
		if (UIManager.GetUIByUIInfo(497) != null)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_LingGangConPurUpdate);
		}
		if (UIManager.GetUIByUIInfo(230) != null)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_ShenBingConPurUpdate);
			CEventManager.Instance.FireEvent(EEventType.Event_ArtifactSwitchLevelUpPanel);
		}
		if (UIManager.GetUIByUIInfo(815) != null)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_JingPinTeHuiConPurUpdate);
		}
		if (UIManager.GetUIByUIInfo(814) != null)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_XianShiTeMaiConPurUpdate);
		}
		if (UIManager.GetUIByUIInfo(813) != null)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_GanEnHuiKuiMaiConPurUpdate);
		}
		// A value of zero or less means no recharge time is recorded; the current server time is
		// multiplied by 10000 before it is stored.
		if (GameManager.gameManager.PlayerDataPool.FirstRechargeTime <= 0)
		{
			GameManager.gameManager.PlayerDataPool.FirstRechargeTime = ServerTimeHelper.CurServerTime * 10000;
			CEventManager.Instance.FireEvent(EEventType.Event_NewFirstRedPoint);
		}
		JsonData jsonData = ChanConnector.GetJsonData();
		jsonData["event_type"] = "EventGetStoreCoin";
		jsonData["Type"] = gC_GetStoreCoin_Ret.Type + "";
		jsonData["Amount"] = gC_GetStoreCoin_Ret.Amount + "";
		jsonData["Currency"] = gC_GetStoreCoin_Ret.Currency;
		jsonData["Level"] = GameManager.gameManager.PlayerDataPool.AttrData.Level + "";
		string value = "";
		List<Tab_RMB> listData = DataInstance<Tab_RMB>.Instance.ListData;
		for (int j = 0; j < listData.Count; j++)
		{
			if (listData[j].ID == gC_GetStoreCoin_Ret.Product)
			{
				// The Tab_RMB row whose ID equals Product gives the price: Price when the currency
				// is "TWD", and PriceUS for any other currency. If no row matches, valueToSum is
				// sent as an empty string.
				value = ((!(gC_GetStoreCoin_Ret.Currency == "TWD")) ? listData[j].PriceUS : listData[j].Price).ToString();
				break;
			}
		}
		jsonData["valueToSum"] = value;
		SdkEvent.Dot(jsonData);
		// The flag is kept in local preferences and set to 1 after sending, so this event is
		// skipped while that saved flag is nonzero.
		if (PlayerPreferenceData.FirstRecharge == 0)
		{
			jsonData = ChanConnector.GetJsonData();
			jsonData["event_type"] = "EventFirstPay";
			jsonData["valueToSum"] = value + "";
			jsonData["Currency"] = gC_GetStoreCoin_Ret.Currency;
			jsonData["Amount"] = gC_GetStoreCoin_Ret.Amount + "";
			SdkEvent.Dot(jsonData);
			PlayerPreferenceData.FirstRecharge = 1;
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateRechargeFirstBuyFlag, gC_GetStoreCoin_Ret.Product);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateRMBGift);
	}
}
