/// <summary>
/// Kind of a pending prompt in the event bar (EventUnit.EventType). TeamInvite (3) carries
/// TeamDataList, GuildInvite (4) GuildDataList, NPCActivity (6) AcitivityID.
/// </summary>
public enum EventType
{
    MainMenu = 0,
    BackPack = 1,
    Exchange = 2,
    TeamInvite = 3,
    GuildInvite = 4,
    ParnterHelp = 5,
    NPCActivity = 6,
    MagicTreasure = 7,
    Message = 8,
    FriendMarryInviteFuben = 9,
    UpdateReward = 10,
    FriendMarryGiftRequest = 11,
    CoupleFuben = 12,
    FriendMarryGiftHelp = 13,
}
