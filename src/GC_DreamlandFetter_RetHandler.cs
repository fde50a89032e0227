/*
 * Merges dreamland fetter data into the shen-wang-dian store and refreshes the fetter view only
 * for Type 4. For every valid message it then rechecks the hunt red points and the detail tab red
 * point.
 */
using Garrevex;

public class GC_DreamlandFetter_RetHandler
{
	public static void Execute(object msg)
	{
		GC_DreamlandFetter_Ret gC_DreamlandFetter_Ret = msg as GC_DreamlandFetter_Ret;
		if (gC_DreamlandFetter_Ret != null)
		{
			GameManager.Instance.PlayerDataPool.ShenWangDianData.UpdateDreamlandFetterData(gC_DreamlandFetter_Ret.Data);
			if (gC_DreamlandFetter_Ret.Type == 4)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenWangFetterView);
			}
			GameManager.Instance.UpAndRedPointManager.CheckShenWangDianHunt();
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenWangDetailTabRedPoint, false, false, false, true);
		}
	}
}
