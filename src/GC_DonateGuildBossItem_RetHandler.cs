using Garrevex;

/// <summary>
/// Reply to donating guild boss items (ItemId x ItemCount, echoed): the donated items count into
/// the guild boss's item total that the guild boss view and its red point read, and the guild
/// contribution label refreshes (the contribution itself, GuildMoney, comes with the money sync).
/// </summary>
public class GC_DonateGuildBossItem_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DonateGuildBossItem_Ret vMsg = msg as GC_DonateGuildBossItem_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.ItemCount > 0)
        {
            GameManager.gameManager.PlayerDataPool.GuildBossItemCount += vMsg.ItemCount;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildMoney);
        GameManager.gameManager.UpAndRedPointManager.CheckGuild();
    }
}
