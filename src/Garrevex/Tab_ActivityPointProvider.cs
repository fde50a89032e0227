using Garrevex;

// ReSharper disable once CheckNamespace

namespace Garrevex
{
    /// <summary>
    /// Holds every Tab_ActivityPoint row.
    /// </summary>
    public class Tab_ActivityPointProvider : DataInstance<Tab_ActivityPoint>
    {
    }
}
