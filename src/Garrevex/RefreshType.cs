/*
 * Holds refresh kinds as int constants 1 to 6 rather than as an enum.
 */
namespace Garrevex
{
    public static class RefreshType
    {
        public const int Daily = 1;
        public const int Weekly = 2;
        public const int Monthly = 3;
        public const int Total = 4;
        public const int GlobalTimes = 5;
        public const int None = 6;
    }
}
