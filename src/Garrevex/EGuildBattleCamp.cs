/*
 * Three camps 0 to 2; ESceneCamp puts Neutral at 3, not 2.
 */
namespace Garrevex
{
    public enum EGuildBattleCamp
    {
        Type_Red = 0,
        Type_Blue = 1,
        Type_Neutral = 2,
    }
}
