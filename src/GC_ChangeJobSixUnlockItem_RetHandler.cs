using Garrevex;

/// <summary>
/// An item of the sixth job change was unlocked (or its state changed, Type): the item's state
/// replaces its entry in the change-job data, which the sixth job change red point reads, and the
/// change-job panel refreshes.
/// </summary>
public class GC_ChangeJobSixUnlockItem_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ChangeJobSixUnlockItem_Ret vMsg = msg as GC_ChangeJobSixUnlockItem_Ret;
        if (vMsg == null || vMsg.ChangeJobSixItem == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.ChangeJobData.UpdateChangeJob6Item(vMsg.ChangeJobSixItem);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob);
    }
}
