using Garrevex;

// Token: 0x02000C43 RID: 3139
public class GC_BuyZaldaRaGift_Ret_Handler
{
	// Token: 0x060041F0 RID: 16880 RVA: 0x00258E1C File Offset: 0x0025721C
	public static void Execute(object msg)
	{
		// Only the message type matters; no fields are read.
		if (!(msg is GC_BuyZaldaRaGift_Ret))
		{
			return;
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateRMBGift, null);
	}
}
