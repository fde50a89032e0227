using Garrevex;

// ReSharper disable once CheckNamespace

namespace Garrevex
{
    /// <summary>
    /// Holds every Tab_ActivityChickenGift row.
    /// </summary>
    public class Tab_ActivityChickenGiftProvider : DataInstance<Tab_ActivityChickenGift>
    {
    }
}
