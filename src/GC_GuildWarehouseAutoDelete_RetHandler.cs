using Garrevex;

/// <summary>
/// 战盟仓库自动清理设置返回: the warehouse (with its auto-delete flag, items and records) replaces the
/// one in PlayerData, where the warehouse panel reads it.
/// </summary>
public class GC_GuildWarehouseAutoDelete_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GuildWarehouseAutoDelete_Ret vMsg = msg as GC_GuildWarehouseAutoDelete_Ret;
        if (vMsg == null || vMsg.GuildWarehouse == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.GuildWarehouseData = vMsg.GuildWarehouse;
    }
}
