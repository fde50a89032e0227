/*
 * Hands the friend gift record from the message to FriendManager, skipping any message that
 * carries no record.
 */
using Garrevex;

/// <summary>
/// 好友赠送物品记录同步
/// </summary>
public class GC_SyncFriendSendItemRecordHandler
{
    public static void Execute(object msg)
    {
        GC_SyncFriendSendItemRecord vMsg = msg as GC_SyncFriendSendItemRecord;
        if (vMsg == null || !vMsg.RecordSpecified)
        {
            return;
        }
        GameManager.gameManager.FriendManager.SyncSendItemRecord(vMsg.Record);
    }
}
