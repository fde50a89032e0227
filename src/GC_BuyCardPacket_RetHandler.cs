using Garrevex;

/// <summary>
/// A card packet was bought: the cards it gave (CardId x CardCount). The card fragment counts
/// themselves come with GC_Update_Card_Data; the card panel re-checks its red points.
/// </summary>
public class GC_BuyCardPacket_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BuyCardPacket_Ret vMsg = msg as GC_BuyCardPacket_Ret;
        if (vMsg == null)
        {
            return;
        }
        LogModule.DebugLog("GC_BuyCardPacket_Ret: " + string.Join(",", vMsg.CardId) + " x " + string.Join(",", vMsg.CardCount));
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCardGamePanel);
    }
}
