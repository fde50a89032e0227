namespace Garrevex
{
    /// <summary>
    /// Ties DataInstance to Tab_CommonItemParamTypeList rows and declares no members of its own.
    /// </summary>
    public class Tab_CommonItemParamTypeListProvider : DataInstance<Tab_CommonItemParamTypeList>
    {
    
    }
}
