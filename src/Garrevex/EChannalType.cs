namespace Garrevex
{
    /// <summary>
    /// Chat channels; the server's message type of a chat message. ChatManager keeps a buffer for
    /// channels 1 to 17 except 8 and 9, the two that it handles apart (private and friend-system
    /// chat), so those two are 8 and 9 and CHANNAL_NUM is 18. The others fill the free numbers in
    /// order of first use. SYSTEM is SYS: broadcasts are filed under SYS (ChatInfo's line without a
    /// sender) and the chat window's system tab, label and sprite read SYSTEM. PERSON is MSG in the
    /// same way: item and money gains are filed under MSG and the personal tab reads PERSON.
    /// OTHER_WORLD is 11 (the cross-server tab and EChannelMask_OverSea ask CanReceiveChannalMsg(11)),
    /// CAMP 12 and SHENYU 13 (CanReceiveShenYuMsg for the two divine-realm tabs). Every tab's
    /// channel, FORMTEAM too, lies in 1 to 17, as only those have a buffer.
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
        PERSON = 5,
        SHENYUSYSTEM = 16,
        XIANYUSYSTEM = 17,
        SYSTEM = 6,
        XIANYUSHOUT = 14,
        SHENYUSHOUT = 15,
        OTHER_WORLD = 11,
        CAMP = 12,
        SHENYU = 13,
        FORMTEAM = 10,
        CHANNAL_NUM = 18,
    }
}
