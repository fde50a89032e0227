namespace Games.GlobeDefine
{
    public enum EOpenUIId
    {
        UI_Open_TenJob = 0,
        UI_NewServerGift_Panel = 1,
        UI_FightSummary = 2,
        UI_Chat = 3,
        UI_OfflineOnHook = 4,
        UI_ShouHu_Use = 5,
        UI_Open_Find = 6,
    }
}
