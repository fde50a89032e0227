/*
 * Provider type for Tab_ShenZhiJingBase rows, adding nothing to DataInstance.
 */
namespace Garrevex
{
    public class Tab_ShenZhiJingBaseProvider : DataInstance<Tab_ShenZhiJingBase>
    {
        public Tab_ShenZhiJingBaseProvider()
        {
        }
    }
}
