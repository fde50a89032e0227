namespace Garrevex
{
    public enum EGiftRefreshType
    {
        // Tab_RMB.RefreshType as Utils.CanRMBBuyItemByRefresh reads it: 1 daily, 2 weekly, 3 monthly,
        // 4 and 5 plain counts; a type no case names (a plain pack's 0) never blocks buying.
        E_Refresh_Daily = 1,
        E_Refresh_Weekly = 2,
        E_Refresh_Monthly = 3,
        E_Refresh_Never = 4,
        E_Refresh_Lifetime = 5,
        E_Refresh_Other = 6,
    }
}
