/*
 * Provider type for Tab_ShenYuFengHaoBase rows, adding nothing to DataInstance.
 */
namespace Garrevex
{
    public class Tab_ShenYuFengHaoBaseProvider : DataInstance<Tab_ShenYuFengHaoBase>
    {
        public Tab_ShenYuFengHaoBaseProvider()
        {
        }
    }
}
