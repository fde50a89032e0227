using Garrevex;

/// <summary>
/// A currency (Type, a MONEYTYPE) reached its limit; the type is kept in PlayerData for the money
/// views.
/// </summary>
public class GC_MonetLimitMsgHandler
{
    public static void Execute(object msg)
    {
        GC_MoneyLimitMsg vMsg = msg as GC_MoneyLimitMsg;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.MoneyLimitType = vMsg.Type;
    }
}
