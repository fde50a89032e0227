using Garrevex;

/// <summary>
/// Stores the treasure wheel's money total, draws left and total draws after a recharge added to
/// it, and refreshes the wheel's counters and its red point.
/// </summary>
public class GC_AddBaoLunTotalYuanBaoNum_RetHandler
{
    public static void Execute(object msg)
    {
        GC_AddBaoLunTotalYuanBaoNum packet = msg as GC_AddBaoLunTotalYuanBaoNum;
        if (packet == null)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        if (packet.MoneyNumSpecified)
        {
            playerData.ZhuTianBaoLunMoneyNum = packet.MoneyNum;
        }
        if (packet.DrawUseNumSpecified)
        {
            playerData.ZhuTianBaoLunDrawUseNum = packet.DrawUseNum;
        }
        if (packet.TotalDrawNumSpecified)
        {
            playerData.ZhuTianBaoTotalDrawNum = packet.TotalDrawNum;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ZhuTianBaoLunUpdateMoneyAndDrawCount);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
