/*
 * These are int constants, not an enum, so they compare directly with int columns and two names
 * can share one number.
 */
namespace Garrevex
{
    /// <summary>
    /// Activity kinds and ids, passed as ints (activity type columns, IsCanJoinActivity).
    /// </summary>
    public static class EActivityType
    {
        public const int Type_TimeLimit = 0;
        public const int Type_Daily = 1;
        public const int Type_Festival = 2;
        public const int Type_FindReward = 3;
        public const int Type_NoOpen = 4;
        public const int Type_Future = 5;
        public const int Type_CSQXuan = 6;
        public const int Type_CopyScene = 7;
        /// <summary>
        /// Type_Exp equals Type_CSQXuan (6) and Type_Dynamic equals Type_CopyScene (7), so an int
        /// compare cannot tell either pair apart, and a switch may use only one name of each pair
        /// as a case label.
        /// </summary>
        public const int Type_Exp = 6;
        public const int Type_Dynamic = 7;
        public const int Type_EnterFlyUI = 8;
        /// <summary>
        /// Numbers 9 and 10 are unused; the list resumes at 11.
        /// </summary>
        public const int Type_CangBaoHui = 11;
        public const int ACTIVITY_CAMPAIGN = 12;
        public const int ACTIVITY_FESTIVAL_CAMPAIGN = 13;
        public const int ACTIVITY_SMALL_CAP = 14;
        public const int AT_TaskReward = 15;
        public const int AT_LimitedGift = 16;
        public const int AT_HotHead = 17;
    }
}
