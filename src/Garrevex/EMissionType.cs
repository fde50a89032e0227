/*
 * Int constants rather than an enum, so MissionType_Item and Loop can both be 5 and compare equal.
 */
namespace Garrevex
{
    public static class EMissionType
    {
        public const int MissionType_Item = 5;
        public const int MissionType_Special = 14;
        public const int Main = 0;
        public const int Branch = 1;
        public const int Loop = 5;
        public const int MissionType_MainCity = 6;
    }
}
