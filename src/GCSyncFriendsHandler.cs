using Garrevex;

/// <summary>
/// Replaces the whole friend data (friends, groups, recent contacts) with the server's copy; the
/// friend lists that opened while it was asked for (friend window, team invite) redraw.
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
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateFriend);
    }
}
