namespace Garrevex
{
    /// <summary>
    /// Derives from DataInstance for Tab_XingYunBlessing records, adding no members.
    /// </summary>
    public class Tab_XingYunBlessingProvider : DataInstance<Tab_XingYunBlessing>
    {
        
    }
}
