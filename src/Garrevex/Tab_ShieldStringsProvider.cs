namespace Garrevex
{
    /// <summary>
    /// Typed provider for Tab_ShieldStrings rows; every member comes from DataInstance.
    /// </summary>
    public class Tab_ShieldStringsProvider : DataInstance<Tab_ShieldStrings>
    {
    }
}
