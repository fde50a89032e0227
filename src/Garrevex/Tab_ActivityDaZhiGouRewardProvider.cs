using Garrevex;

// ReSharper disable once CheckNamespace

namespace Garrevex
{
    /// <summary>
    /// Holds every Tab_ActivityDaZhiGouReward row.
    /// </summary>
    public class Tab_ActivityDaZhiGouRewardProvider : DataInstance<Tab_ActivityDaZhiGouReward>
    {
    }
}
