namespace Games.GlobeDefine
{
    /// <summary>
    /// UIInfo ids of the windows the main UI opens, closes or moves. 46 is the realm window whose
    /// change-job tab MissionShortCut opens the same way; 760 the IapGift window (closes 760);
    /// 197 the chat room that Event_ChatWindowControl drives, under the main UI's own id for it;
    /// 234 the offline reward window (closes 234); 258 the guardian renew window SkillBarLogic opens
    /// with the same callback; 142 the activity window, the only one listening for Event_SwitchFind.
    /// UI_FightSummary keeps its first value: nothing fires the fade-in that closes it.
    /// </summary>
    public enum EOpenUIId
    {
        UI_Open_TenJob = 46,
        UI_NewServerGift_Panel = 760,
        UI_FightSummary = 2,
        UI_Chat = 197,
        UI_OfflineOnHook = 234,
        UI_ShouHu_Use = 258,
        UI_Open_Find = 142,
    }
}
