using Garrevex;

/// <summary>
/// Replaces the whole friend data (friends, groups, recent contacts) with the server's copy.
/// </summary>
public class GCSyncFriendsHandler
{
    public static void Execute(object msg)
    {
        GC_SyncFriends packet = msg as GC_SyncFriends;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.FriendManager.SyncFriendsResponse(packet.Friends);
    }
}
