using Garrevex;

/// <summary>
/// 打开战盟仓库返回: the warehouse, its size and the player's warehouse points go to PlayerData, and
/// the warehouse panel, unless already open, opens on them.
/// </summary>
public class GC_OpenGuildWarehouseHandler
{
    public static void Execute(object msg)
    {
        GC_OpenGuildWarehouse_Ret vMsg = msg as GC_OpenGuildWarehouse_Ret;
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
        playerData.GuildWarehouseSize = vMsg.GuildWarehouseSize;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildMoney);
        if (UIManager.GetUIByUIInfo(UIInfo.GuildWarehousePanel) == null)
        {
            UIManager.ShowUI(UIInfo.GuildWarehousePanel);
        }
    }
}
