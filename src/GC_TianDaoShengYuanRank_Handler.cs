/*
 * Replaces the stored TianDaoShengYuan rank list with the message's vRank and opens UI 375 when
 * OpenType is set. The panel event fires last so it reads the new list.
 */
using Garrevex;

public class GC_TianDaoShengYuanRank_Handler
{
	public static void Execute(object msg)
	{
		GC_TianDaoShengYuanRank gc_TianDaoShengYuanRank = msg as GC_TianDaoShengYuanRank;
		if (gc_TianDaoShengYuanRank == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.TianDaoShengYuanRank.Clear();
		GameManager.gameManager.PlayerDataPool.TianDaoShengYuanRank.AddRange(gc_TianDaoShengYuanRank.vRank);
		if (gc_TianDaoShengYuanRank.OpenType)
		{
			UIManager.ShowUI(375, null, new object[0]);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_TianDaoShengYuanPanel, null);
	}
}
