namespace Garrevex
{
    public enum EGiftRefreshType
    {
        E_Refresh_Daily = 0,
        E_Refresh_Weekly = 1,
        E_Refresh_Monthly = 2,
        E_Refresh_Never = 3,
        E_Refresh_Lifetime = 4,
        E_Refresh_Other = 5,
    }
}
