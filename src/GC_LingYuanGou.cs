/*
 * Keeps the player's LingYuanGou list in step with buy replies and reward-claim replies. Both
 * handlers look up an entry by matching Id against the reply's id, and both fire the same event
 * with that id. A buy adds a new entry with state 0 and the buy time. A claim sets an existing
 * entry's state to 1, so it expects an earlier buy for that id.
 */
using System.Collections.Generic;

public class GC_LingYuanGouBuy_Handler
{
	public static void Execute(object msg)
	{
		Garrevex.GC_LingYuanGouBuy_Ret gC_LingYuanGouBuy_Ret = msg as Garrevex.GC_LingYuanGouBuy_Ret;
		if (gC_LingYuanGouBuy_Ret == null)
		{
			return;
		}
		List<Garrevex.WELTATROLingYuanGou> lingYuanGouData = GameManager.gameManager.PlayerDataPool.LingYuanGouData;
		Garrevex.WELTATROLingYuanGou smdlingYuanGou = lingYuanGouData.Find((Garrevex.WELTATROLingYuanGou a) => a.Id == gC_LingYuanGouBuy_Ret.id);
		// If the id is already listed, a buy reply changes nothing and fires no event, so a
		// repeated buy adds no duplicate.
		if (smdlingYuanGou == null)
		{
			smdlingYuanGou = new Garrevex.WELTATROLingYuanGou();
			smdlingYuanGou.Id = gC_LingYuanGouBuy_Ret.id;
			smdlingYuanGou.buytime = gC_LingYuanGouBuy_Ret.time;
			smdlingYuanGou.state = 0;
			lingYuanGouData.Add(smdlingYuanGou);
			CEventManager.Instance.FireEvent(EEventType.Event_PurchaseAndRestitut, gC_LingYuanGouBuy_Ret.id);
			return;
		}
	}
}
public class GC_LingYuanGouGetReward_Handler
{
	public static void Execute(object msg)
	{
		Garrevex.GC_LingYuanGouGetReward_Ret gC_LingYuanGouGetReward_Ret = msg as Garrevex.GC_LingYuanGouGetReward_Ret;
		if (gC_LingYuanGouGetReward_Ret == null)
		{
			return;
		}
		Garrevex.WELTATROLingYuanGou smdlingYuanGou = GameManager.gameManager.PlayerDataPool.LingYuanGouData.Find((Garrevex.WELTATROLingYuanGou a) => a.Id == gC_LingYuanGouGetReward_Ret.id);

		smdlingYuanGou.state = 1;
		CEventManager.Instance.FireEvent(EEventType.Event_PurchaseAndRestitut, gC_LingYuanGouGetReward_Ret.id);
		// A claim also reruns the global red-point check after the item event.
		CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
	}
}
