/*
 * Handles an incoming marriage invitation by storing the requester's name and wedding type on the
 * shared player data, then queuing the invite event in FuncEventManager at most once.
 */
using Garrevex;

/// <summary>
/// 收到求婚邀请：记下对方，放进事件栏
/// </summary>
public class GC_RequestMarryHandler
{
    public static void Execute(object msg)
    {
        GC_RequestMarry_Ask vMsg = msg as GC_RequestMarry_Ask;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.MemMarryName = vMsg.RequestUserName;
        playerData.MemMarryType = vMsg.RequestMarryType;
        // EventItem counts 10 minutes from MemMarryTime * 10000 ticks, i.e. from this moment in
        // server milliseconds.
        playerData.MemMarryTime = ServerTimeHelper.CurServerTime;
        int nType = (int)EventType.FriendMarryInviteFuben;
        FuncEventManager funcEventManager = GameManager.gameManager.FuncEventManager;
        // The event is queued only when it is neither showing nor waiting, so a second invite
        // overwrites the stored name and type without adding a duplicate entry.
        if (!funcEventManager.IsContainsCurList(nType) && !funcEventManager.IsContainsWaitList(nType))
        {
            funcEventManager.AddCacheEventQueue(nType);
        }
    }
}
