using Garrevex;

/// <summary>
/// Reply to CG_GetBaoLunData (sent when ZhuTianBaoLunUILogic opens): the player's draw counts,
/// money, luck and own notices, and the server-wide notices; the panel redraws its counters.
/// </summary>
public class GC_GetBaoLunData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetBaoLunData vMsg = msg as GC_GetBaoLunData;
        if (vMsg == null)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        if (vMsg.BaoLunData != null)
        {
            playerData.ZhuTianBaoLunDrawUseNum = vMsg.BaoLunData.DrawUseNum;
            playerData.ZhuTianBaoLunMoneyNum = vMsg.BaoLunData.MoneyNum;
            playerData.ZhuTianBaoLunLuckyNum = vMsg.BaoLunData.nLuckyNum;
            playerData.ZhuTianBaoTotalDrawNum = vMsg.BaoLunData.TotalDrawNum;
            playerData.ZhuTianBaoLunPersonNotice = vMsg.BaoLunData.PersonNoticeList;
        }
        if (vMsg.GlobalNoticeList != null)
        {
            playerData.ZhuTianBaoLunAllNotice = vMsg.GlobalNoticeList;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ZhuTianBaoLunUpdateMoneyAndDrawCount);
    }
}
