using Garrevex;

/// <summary>
/// A chat line of the cross-server pvp: it goes to the chat manager under its channel.
/// </summary>
public class GC_PvpChatMessageHandler
{
    public static void Execute(object msg)
    {
        GC_PvpChatMessage vMsg = msg as GC_PvpChatMessage;
        if (vMsg == null || string.IsNullOrEmpty(vMsg.msg))
        {
            return;
        }
        GameManager.gameManager.ChatManager.AddLocalChat((EChannalType)vMsg.channelId, vMsg.msg);
    }
}
