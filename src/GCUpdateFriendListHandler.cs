using Garrevex;

/// <summary>
/// Applies a friend or recent-list update; the type says which list (EFriendUpdateOptType).
/// </summary>
public class GCUpdateFriendListHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateFriendList packet = msg as GC_UpdateFriendList;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.FriendManager.UpdateFriendListResponse(packet.type, packet.FriendUnits);
    }
}
