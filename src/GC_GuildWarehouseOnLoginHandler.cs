using Garrevex;

/// <summary>
/// 战盟仓库登录数据: the warehouse and the player's warehouse points go to PlayerData, where the item
/// tips compare the points with an item's price.
/// </summary>
public class GC_GuildWarehouseOnLoginHandler
{
    public static void Execute(object msg)
    {
        GC_GuildWarehouseOnLogin vMsg = msg as GC_GuildWarehouseOnLogin;
        if (vMsg == null)
        {
            return;
        }
        if (vMsg.RetType != (int)OpResultType.OPRESULT_SUCC)
        {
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
