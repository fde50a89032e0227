/*
 * Stores the card rank in PlayerDataPool, then fires the global red-point check, a rank-data
 * update carrying the same rank, and the card rank red-point event with false.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

public class GC_GetCardRankHandler
{
	public static void Execute(object msg)
	{
		GC_GetCardRank gc_GetCardRank = msg as GC_GetCardRank;
		if (gc_GetCardRank == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.SetCardRankData(gc_GetCardRank.Rank);
		CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateCardRankData, gc_GetCardRank.Rank);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateCardRankRedPoint, false);
	}
}
