using Games.LogicObj;
using Garrevex;

/// <summary>
/// A chat line arrived (or the server answered the player's own send). A failed send shows the
/// channel's failure tip; otherwise the line goes to the chat manager, which files it under its
/// channel, private chat or friend messages. Lines from blacklisted players are dropped.
/// </summary>
public class GC_ChatGetMsgHandler
{
    public static void Execute(object msg)
    {
        GC_ChatGetMsg packet = msg as GC_ChatGetMsg;
        if (packet == null)
        {
            return;
        }

        EChannalType channel = (EChannalType)packet.MsgType;
        if (packet.ResultSpecified && packet.Result != (int)EChatSendResult.Success)
        {
            GameManager.gameManager.ChatManager.SendChatMessageTips(channel, (EChatSendResult)packet.Result);
            return;
        }

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        bool isMainPlayerSend = mainPlayer != null && packet.SenderId == mainPlayer.GUID;
        if (!isMainPlayerSend && packet.SenderId > 0 && GameManager.gameManager.FriendManager.IsBlackList(packet.SenderId))
        {
            return;
        }

        GameManager.gameManager.ChatManager.AddChatMessageToCache(packet, isMainPlayerSend);
        // The chat bar's and the chat window's guild and team red points follow the channels' unread lines.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChatRedPoint);
    }
}
