namespace Garrevex
{
    /// <summary>
    /// Derives from DataInstance for Tab_XingHunZhuanJingEffect records, adding no members.
    /// </summary>
    public class Tab_XingHunZhuanJingEffectProvider : DataInstance<Tab_XingHunZhuanJingEffect>
    {
        
    }
}
