/*
 * Forwards a wit compete message unchanged to listeners of the question-data event.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

public class GC_WitCompeteHandler
{
	public static void Execute(object msg)
	{
		GC_WitCompete gc_WitCompete = msg as GC_WitCompete;
		if (gc_WitCompete == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent(EEventType.Event_GetQuestionData, gc_WitCompete);
	}
}
