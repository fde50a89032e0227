/*
 * Handles a pong reply by passing both timestamps to the network system, then broadcasting the
 * ping time computed from the send time.
 */
using Garrevex;
public class MsgPongHandler
{
	public static void Execute(object msg)
	{
		Msg_Pong msg_Pong = msg as Msg_Pong;
		if (msg_Pong != null)
		{
			NetworkSystem.Instance.OnPong(msg_Pong.send_ping_time, msg_Pong.send_pong_time);
			int pingTime = ServerTimeHelper.GetPingTime(msg_Pong.send_ping_time);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdatePing, pingTime);
		}
	}
}
