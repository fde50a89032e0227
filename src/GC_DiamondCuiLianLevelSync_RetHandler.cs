using Garrevex;

/// <summary>
/// Stores a gem's refinement (cui lian) level on the gem item in the bag, where the compound panel counts refined gems.
/// </summary>
public class GC_DiamondCuiLianLevelSync_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DiamondCuiLianLevelSync packet = msg as GC_DiamondCuiLianLevelSync;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.BackPack.SyncDiamondCuiLianLevel(packet.DiamondGuid, packet.CuiLianLevel);
        CEventManager.Instance.FireEvent(EEventType.Event_DiamondBagUpdate);
    }
}
