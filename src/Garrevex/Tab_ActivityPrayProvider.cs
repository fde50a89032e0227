using Garrevex;

// ReSharper disable once CheckNamespace

namespace Garrevex
{
    /// <summary>
    /// Holds every Tab_ActivityPray row.
    /// </summary>
    public class Tab_ActivityPrayProvider : DataInstance<Tab_ActivityPray>
    {
    }
}
