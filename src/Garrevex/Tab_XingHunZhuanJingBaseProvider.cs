/*
 * Derives from DataInstance for Tab_XingHunZhuanJingBase records, adding no members.
 */
namespace Garrevex
{
    public class Tab_XingHunZhuanJingBaseProvider : DataInstance<Tab_XingHunZhuanJingBase>
    {
        
    }
}
