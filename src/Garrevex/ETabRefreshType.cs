/*
 * Refresh types 0 to 5; Daily is 0 here but 1 in EGiftRefreshType.
 */
namespace Garrevex
{
    public enum ETabRefreshType
    {
        Daily = 0,
        Weekly = 1,
        Monthly = 2,
        Never = 3,
        Temporary = 4,
        NoRefresh = 5,
    }
}
