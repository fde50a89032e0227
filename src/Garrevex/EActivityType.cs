namespace Garrevex
{
    public enum EActivityType
    {
        Type_TimeLimit = 0,
        Type_Daily = 1,
        Type_Festival = 2,
        Type_FindReward = 3,
        Type_NoOpen = 4,
        Type_Future = 5,
        Type_CSQXuan = 6,
        Type_CopyScene = 7,
        Type_Exp = 8,
        Type_Dynamic = 9,
        Type_EnterFlyUI = 10,
        Type_CangBaoHui = 11,
        ACTIVITY_CAMPAIGN = 12,
        ACTIVITY_FESTIVAL_CAMPAIGN = 13,
        ACTIVITY_SMALL_CAP = 14,
        AT_TaskReward = 15,
        AT_LimitedGift = 16,
        AT_HotHead = 17,
    }
}
