namespace Garrevex
{
    /// <summary>
    /// Holds the loaded Tab_CommonItem rows, with the behaviour inherited from DataInstance.
    /// </summary>
    public class Tab_CommonItemProvider : DataInstance<Tab_CommonItem>
    {
    } // Tab_CommonItemProvider End Class
} // Garrevex end namespace
