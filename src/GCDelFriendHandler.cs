using Garrevex;

/// <summary>
/// Removes a friend or blacklist entry that the server deleted from the friend manager's lists.
/// </summary>
public class GCDelFriendHandler
{
    public static void Execute(object msg)
    {
        GC_DelFriend packet = msg as GC_DelFriend;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.FriendManager.DelFriendResponse(packet.Guid);
    }
}
