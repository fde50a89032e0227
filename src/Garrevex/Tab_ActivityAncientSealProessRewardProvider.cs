/*
 * Typed provider class for Tab_ActivityAncientSealProessReward rows, adding no members.
 */
namespace Garrevex
{
    public class Tab_ActivityAncientSealProessRewardProvider : DataInstance<Tab_ActivityAncientSealProessReward>
    {
 
    }
}
