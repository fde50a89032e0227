/*
 * Four avatar colour open conditions, zero to three, with default last.
 */
namespace Games.GlobeDefine
{
    public enum EAvatarColorOpenType
    {
        EAvatar_Level = 0,
        EAvatar_Realm = 1,
        EAvatar_Mission = 2,
        EAvatar_Default = 3,
    }
}
