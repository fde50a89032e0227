using Garrevex;

/// <summary>
/// Answers a treasure wheel draw: stores the wheel data (money, draws left, lucky points, the
/// player's own results), appends the new results to the server-wide record, and lets the open
/// wheel spin to the result.
/// </summary>
public class GC_BaoLunLuckyDraw_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BaoLunLuckyDraw packet = msg as GC_BaoLunLuckyDraw;
        if (packet == null)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        WELTATROZhuTianBaoLunData data = packet.BaoLunData;
        if (data != null)
        {
            if (data.MoneyNumSpecified)
            {
                playerData.ZhuTianBaoLunMoneyNum = data.MoneyNum;
            }
            if (data.DrawUseNumSpecified)
            {
                playerData.ZhuTianBaoLunDrawUseNum = data.DrawUseNum;
            }
            if (data.nLuckyNumSpecified)
            {
                playerData.ZhuTianBaoLunLuckyNum = data.nLuckyNum;
            }
            if (data.TotalDrawNumSpecified)
            {
                playerData.ZhuTianBaoTotalDrawNum = data.TotalDrawNum;
            }
            playerData.ZhuTianBaoLunPersonNotice.Clear();
            playerData.ZhuTianBaoLunPersonNotice.AddRange(data.PersonNoticeList);
        }
        playerData.ZhuTianBaoLunAllNotice.AddRange(packet.addGlobalList);

        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ZhuTianBaoLunUpdatePanelAfterBuy, true);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
