using Garrevex;

/// <summary>
/// Reply to exchanging an item out of the guild warehouse: on success the warehouse in the reply
/// replaces the one on PlayerData, the player's remaining warehouse points are stored (the item
/// tips compare them with an item's price) and the guild contribution label refreshes.
/// </summary>
public class GC_ExchangeItemFromGuildWarehouseHandler
{
    public static void Execute(object msg)
    {
        GC_ExchangeItemFromGuildWarehouse_Ret vMsg = msg as GC_ExchangeItemFromGuildWarehouse_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.RetType != (int)OpResultType.OPRESULT_SUCC)
        {
            LogModule.DebugLog("GC_ExchangeItemFromGuildWarehouse_Ret: " + vMsg.RetType);
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        if (vMsg.GuildWarehouse != null)
        {
            playerData.GuildWarehouseData = vMsg.GuildWarehouse;
        }
        if (vMsg.DonationIntegralSpecified)
        {
            playerData.GuildWarehouseMoney = vMsg.DonationIntegral;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildMoney);
    }
}
