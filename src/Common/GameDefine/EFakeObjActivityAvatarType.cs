/*
 * Three avatar types zero to two: UI show, main player, other player.
 */
namespace Games.GlobeDefine
{
    public enum EFakeObjActivityAvatarType
    {
        Type_UIShow = 0,
        Type_MainPlayer = 1,
        Type_OtherPlayer = 2,
    }
}
