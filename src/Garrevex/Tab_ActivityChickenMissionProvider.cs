using Garrevex;

// ReSharper disable once CheckNamespace

namespace Garrevex
{
    /// <summary>
    /// Holds every Tab_ActivityChickenMission row.
    /// </summary>
    public class Tab_ActivityChickenMissionProvider : DataInstance<Tab_ActivityChickenMission>
    {
    }
}
