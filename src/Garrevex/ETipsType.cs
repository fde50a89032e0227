/*
 * Three tips types numbered 0 to 2 in listed order.
 */
namespace Garrevex
{
    public enum ETipsType
    {
        Type_CopyScene = 0,
        Type_ZhuQue = 1,
        Type_GuildBattle_Red = 2,
    }
}
