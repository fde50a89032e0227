namespace Garrevex
{
    /// <summary>
    /// Chat channels; the server's message type of a chat message. ChatManager keeps a buffer for
    /// channels 1 to 17 except 8 and 9, the two that it handles apart (private and friend-system
    /// chat), so those two are 8 and 9 and CHANNAL_NUM is 18. The others fill the free numbers in
    /// order of first use. SYSTEM is SYS: broadcasts are filed under SYS (ChatInfo's line without a
    /// sender) and the chat window's system tab, label and sprite read SYSTEM.
    /// </summary>
    public enum EChannalType
    {
        WORLD = 1,
        CURRENT = 2,
        GUILD = 3,
        TEAM = 4,
        INVALID = 0,
        MSG = 5,
        SYS = 6,
        SHOUT = 7,
        PRIVATE = 8,
        FRIENDSYS = 9,
        PERSON = 10,
        SHENYUSYSTEM = 11,
        XIANYUSYSTEM = 12,
        SYSTEM = 6,
        XIANYUSHOUT = 14,
        SHENYUSHOUT = 15,
        OTHER_WORLD = 16,
        CAMP = 17,
        SHENYU = 19,
        FORMTEAM = 20,
        CHANNAL_NUM = 18,
    }
}
