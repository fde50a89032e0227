using Garrevex;

/// <summary>
/// Hands a new friend, blacklist or group entry to the friend manager, which stores it and refreshes the friend list.
/// </summary>
public class GCAddFriendHandler
{
    public static void Execute(object msg)
    {
        GC_AddFriend packet = msg as GC_AddFriend;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.FriendManager.AddFriendResponse(packet.FriendUnit);
    }
}
