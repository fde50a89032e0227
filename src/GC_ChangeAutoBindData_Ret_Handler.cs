using Garrevex;

/// <summary>
/// The bag's auto-bind settings changed: stores the item ids that now stack without regard to
/// their bind flag, where the bag's stacking check reads them.
/// </summary>
public class GC_ChangeAutoBindData_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_ChangeAutoBindData_Ret packet = msg as GC_ChangeAutoBindData_Ret;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.BagSetUpData = packet.ItemIds;
    }
}
