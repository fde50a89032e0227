/*
 * String table keys 0 to 5 in listed order, without gaps.
 */
namespace Garrevex
{
    public enum EStrTable
    {
        eStr_MissionTypeStep = 0,
        eStr_None_Select_Reward = 1,
        eStr_CanRecieve = 2,
        eStr_CanRecieveUpTo = 3,
        eStr_Point = 4,
        eStr_PointScore_Lack = 5,
    }
}
