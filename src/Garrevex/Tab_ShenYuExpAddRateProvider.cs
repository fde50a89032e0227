namespace Garrevex
{
    /// <summary>
    /// Typed provider for Tab_ShenYuExpAddRate rows; every member comes from DataInstance.
    /// </summary>
    public class Tab_ShenYuExpAddRateProvider : DataInstance<Tab_ShenYuExpAddRate>
    {
    }
}
