namespace Garrevex
{
    /// <summary>
    /// Derives from DataInstance for Tab_XingYunExtractBase records, adding no members.
    /// </summary>
    public class Tab_XingYunExtractBaseProvider : DataInstance<Tab_XingYunExtractBase>
    {
        
    }
}
