/*
 * Forwards the rank data and value from a rank message to listeners through one event; messages of
 * any other type are ignored.
 */
using Garrevex;

public class GC_ActWitRankHandler
{
	public static void Execute(object msg)
	{
		GC_ActWitRank gC_ActWitRank = msg as GC_ActWitRank;
		if (gC_ActWitRank == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateDaTiRankInfo, gC_ActWitRank.RankActWitData, gC_ActWitRank.Value);
	}
}
