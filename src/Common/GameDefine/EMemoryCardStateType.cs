/*
 * Two card states: Type_CanClick zero, Type_Open one.
 */
namespace Games.GlobeDefine
{
    public enum EMemoryCardStateType
    {
        Type_CanClick = 0,
        Type_Open = 1,
    }
}
