/*
 * Refreshes the treasure warehouse. It closes UI 78 and 79, rebuilds the stored warehouse list
 * from the reply's items, then passes the reply's records straight to the update event without
 * storing them. Three red-point events follow so their counts reflect the new list.
 */
using Garrevex;

public class GC_OpenTreasureWarehouseHandler
{
	public static void Execute(object msg)
	{
		GC_OpenTreasureWarehouse_Ret gc_OpenTreasureWarehouse_Ret = msg as GC_OpenTreasureWarehouse_Ret;
		if (gc_OpenTreasureWarehouse_Ret == null)
		{
			return;
		}
		UIManager.CloseUI(78, true, false, null, new object[0]);
		UIManager.CloseUI(79, true, false, null, new object[0]);
		GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.InitWarehouseList(gc_OpenTreasureWarehouse_Ret.Item);
		CEventManager.Instance.FireEvent<System.Collections.Generic.List<WELTATROTreasureRecord>>(EEventType.Event_UpdateTreasureWarehouse, gc_OpenTreasureWarehouse_Ret.Record, null);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_RunesTreasureRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_TreasureWarehouseRedPoint, null);
	}
}
