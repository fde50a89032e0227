namespace Garrevex
{
    public enum EChannalType
    {
        WORLD = 0,
        CURRENT = 1,
        GUILD = 2,
        TEAM = 3,
        INVALID = 4,
        MSG = 5,
        SYS = 6,
        SHOUT = 7,
        PRIVATE = 8,
        FRIENDSYS = 9,
        PERSON = 10,
        SHENYUSYSTEM = 11,
        XIANYUSYSTEM = 12,
        SYSTEM = 13,
        XIANYUSHOUT = 14,
        SHENYUSHOUT = 15,
        OTHER_WORLD = 16,
        CAMP = 17,
        SHENYU = 18,
        CHANNAL_NUM = 19,
        FORMTEAM = 20,
    }
}
