using Garrevex;
using Games.Blood;

/// <summary>
/// Blood items were decomposed into blood experience: stores the blood level and experience the server reports and refreshes the blood red points.
/// </summary>
public class GC_BloodDecompose_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BloodDecompose_Ret packet = msg as GC_BloodDecompose_Ret;
        if (packet == null)
        {
            return;
        }

        BloodData bloodData = GameManager.gameManager.PlayerDataPool.BloodData;
        bloodData.Level = packet.Level;
        bloodData.Exp = packet.Exp;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBloodRed);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood);
    }
}
