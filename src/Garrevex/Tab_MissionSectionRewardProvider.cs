/*
 * Specializes DataInstance for Tab_MissionSectionReward rows, adding no members of its own.
 */
namespace Garrevex
{
    public class Tab_MissionSectionRewardProvider : DataInstance<Tab_MissionSectionReward>
    {
    }
}
