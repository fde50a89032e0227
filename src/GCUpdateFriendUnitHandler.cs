using Garrevex;

/// <summary>
/// Replaces one friend entry (level, name, online state ...) with the server's copy.
/// </summary>
public class GCUpdateFriendUnitHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateFriendUnit packet = msg as GC_UpdateFriendUnit;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.FriendManager.UpdateFriendUnitResponse(packet.FriendUnit);
    }
}
