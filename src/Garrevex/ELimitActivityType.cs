/*
 * Three limited activity types numbered 0 to 2 in listed order.
 */
namespace Garrevex
{
    public enum ELimitActivityType
    {
        GuildDanceRankReward = 0,
        ServerMarry = 1,
        EnvironmentCompetition = 2,
    }
}
