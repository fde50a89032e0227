using Garrevex;

// ReSharper disable once CheckNamespace

namespace Garrevex
{
    /// <summary>
    /// Holds every Tab_ActivityChickenBase row. Adds nothing to DataInstance.
    /// </summary>
    public class Tab_ActivityChickenBaseProvider : DataInstance<Tab_ActivityChickenBase>
    {
    }
}
