namespace Garrevex
{
    /// <summary>
    /// Ties DataInstance to Tab_CommonItemDataAboutSex rows and declares no members of its own.
    /// </summary>
    public class Tab_CommonItemDataAboutSexProvider : DataInstance<Tab_CommonItemDataAboutSex>
    {
    
    }
}
