using Garrevex;

/// <summary>
/// Applies a friend's online or offline change to the friend and recent lists.
/// </summary>
public class GCFriendOfflineHandler
{
    public static void Execute(object msg)
    {
        GC_FriendOffline packet = msg as GC_FriendOffline;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.FriendManager.UpdateFriendOnlineState(packet.Guid, packet.IsOnline);
    }
}
