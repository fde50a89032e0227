/*
 * Stores the reply's TreasureMoney as the player's XunBaoJifenCount before firing the update
 * event, so listeners read the new total.
 */
using Garrevex;

public class GC_OpenTreasureShopPanelHandler
{
	public static void Execute(object msg)
	{
		GC_OpenTreasureShopPanel_Ret gc_OpenTreasureShopPanel_Ret = msg as GC_OpenTreasureShopPanel_Ret;
		if (gc_OpenTreasureShopPanel_Ret == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.XunBaoJifenCount = gc_OpenTreasureShopPanel_Ret.TreasureMoney;
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateTreasureMoney, null);
	}
}
