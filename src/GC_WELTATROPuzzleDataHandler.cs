/*
 * Passes the puzzle data message unchanged to the picture puzzle event; messages of other types
 * are ignored.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

public class GC_WELTATROPuzzleDataHandler
{
	public static void Execute(object msg)
	{
		GC_WELTATROPuzzleData gC_WELTATROPuzzleData = msg as GC_WELTATROPuzzleData;
		if (gC_WELTATROPuzzleData == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent(EEventType.Event_PicturePuzzle, gC_WELTATROPuzzleData);
	}
}
