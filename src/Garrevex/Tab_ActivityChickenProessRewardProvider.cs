using Garrevex;

// ReSharper disable once CheckNamespace

namespace Garrevex
{
    /// <summary>
    /// Holds every Tab_ActivityChickenProessReward row.
    /// </summary>
    public class Tab_ActivityChickenProessRewardProvider : DataInstance<Tab_ActivityChickenProessReward>
    {
    }
}
