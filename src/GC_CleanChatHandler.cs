using Garrevex;

/// <summary>
/// The server cleared the public chat: empties the world, shout, current, guild and team channels
/// and tells the chat views to redraw.
/// </summary>
public class GC_CleanChatHandler
{
    public static void Execute(object msg)
    {
        GC_CleanChat packet = msg as GC_CleanChat;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.ChatManager.CleanChat();
        CEventManager.Instance.FireEvent(EEventType.Event_CleanChat);
    }
}
