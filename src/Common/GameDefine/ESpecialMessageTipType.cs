/*
 * Two tip types: Type_Mission zero, Type_Invalid one.
 */
namespace Games.GlobeDefine
{
    public enum ESpecialMessageTipType
    {
        Type_Mission = 0,
        Type_Invalid = 1,
    }
}
