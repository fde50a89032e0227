/// <summary>
/// Passes a GC_IsOnLine message unchanged to the player-online event; other messages are ignored.
/// </summary>
public class GC_IsOnLine_Handler
{
	public static void Execute(object msg)
	{
		Garrevex.GC_IsOnLine gC_IsOnLine = msg as Garrevex.GC_IsOnLine;
		if (gC_IsOnLine != null)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_PlayerIsOnLine, gC_IsOnLine);
		}
	}
}
