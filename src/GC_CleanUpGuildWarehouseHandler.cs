using Garrevex;

/// <summary>
/// Reply to cleaning up the guild warehouse: on success the warehouse in the reply replaces the
/// one on PlayerData, and the guild money views refresh.
/// </summary>
public class GC_CleanUpGuildWarehouseHandler
{
    public static void Execute(object msg)
    {
        GC_CleanUpGuildWarehouse_Ret vMsg = msg as GC_CleanUpGuildWarehouse_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.RetType != (int)OpResultType.OPRESULT_SUCC)
        {
            LogModule.DebugLog("GC_CleanUpGuildWarehouse_Ret: " + vMsg.RetType);
            return;
        }

        if (vMsg.GuildWarehouse != null)
        {
            GameManager.gameManager.PlayerDataPool.GuildWarehouseData = vMsg.GuildWarehouse;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildMoney);
    }
}
