namespace Garrevex
{
    /// <summary>
    /// Derives from DataInstance for Tab_XingHunZhuanJingLevelUp records, adding no members.
    /// </summary>
    public class Tab_XingHunZhuanJingLevelUpProvider : DataInstance<Tab_XingHunZhuanJingLevelUp>
    {
        
    }
}
