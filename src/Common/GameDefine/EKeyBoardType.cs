/*
 * One keyboard type, Type_ChangeToMoney, valued at zero.
 */
namespace Games.GlobeDefine
{
    public enum EKeyBoardType
    {
        Type_ChangeToMoney = 0,
    }
}
