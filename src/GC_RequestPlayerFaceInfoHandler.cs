using Garrevex;

// Token: 0x02000C6E RID: 3182
public class GC_RequestPlayerFaceInfoHandler
{
	// Token: 0x0600430A RID: 17162 RVA: 0x0025BE04 File Offset: 0x0025A204
	public static void Execute(object msg)
	{
		GC_RequestPlayerFaceInfo gc_RequestPlayerFaceInfo = msg as GC_RequestPlayerFaceInfo;
		if (gc_RequestPlayerFaceInfo == null)
		{
			return;
		}
		// The data is stored before the event so listeners read the new face data.
		GameManager.gameManager.OtherPlayerData.KneadFaceData = gc_RequestPlayerFaceInfo.KneadFaceFinalData;
		CEventManager.Instance.FireEvent(EEventType.Event_RequestOtherPlayerFaceInfo, null);
	}
}
