using Garrevex;

/// <summary>
/// A blood mix (blood fusion node) was unlocked: stores it in the blood data and lets the mix panel show the unlock.
/// </summary>
public class GC_BloodMis_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BloodMis_Ret packet = msg as GC_BloodMis_Ret;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.BloodData.AddBloodMix(packet.Id);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdataBloodMis, packet.Id);
    }
}
