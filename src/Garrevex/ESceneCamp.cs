/*
 * Four camps 0 to 3; Neutral is 3 here but 2 in EGuildBattleCamp.
 */
namespace Garrevex
{
    public enum ESceneCamp
    {
        Type_Red = 0,
        Type_Blue = 1,
        Type_Yellow = 2,
        Type_Neutral = 3,
    }
}
