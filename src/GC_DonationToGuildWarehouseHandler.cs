using Garrevex;

/// <summary>
/// Equipment was donated to the guild warehouse: stores the player's warehouse points (the item
/// tips compare them with an item's price) and refreshes the guild contribution label.
/// </summary>
public class GC_DonationToGuildWarehouseHandler
{
    public static void Execute(object msg)
    {
        GC_DonationToGuildWarehouse_Ret packet = msg as GC_DonationToGuildWarehouse_Ret;
        if (packet == null)
        {
            return;
        }

        if (packet.DonationIntegralSpecified)
        {
            GameManager.gameManager.PlayerDataPool.GuildWarehouseMoney = packet.DonationIntegral;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildMoney);
    }
}
