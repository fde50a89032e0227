/// <summary>
/// Panel ids (rows of the UI info table); kept apart from the other id holders, from 4001 on, in order
/// of first use.
/// </summary>
public static class UI
{
    public const int God = 4001;
    public const int s_Level2PwdUnLockUIPath = Garrevex.UIInfo.Level2PwdUI;
    public const int s_GuildWarehousePanelUIPath = 4003;
    public const int s_NewAuctionUIControlUIPath = 4004;
    public const int s_UIBagCtrlUIPath = 4005;
    public const int s_ResurgenceBuyVIPUIPath = 4006;
    public const int s_MergePanelUI = 4007;
    public const int s_VIPMainPanelUIPath = 4008;
    public const int s_CellSoulFoldLogicPath = 4009;
    public const int s_BuyMoneyTipUIPath = 4010;
    public const int Utils = 4011;
    public const int BackPack = 4012;
}
