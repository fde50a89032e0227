/*
 * Provider type for Tab_ShenYuPointAddition rows, adding nothing to DataInstance.
 */
namespace Garrevex
{
    public class Tab_ShenYuPointAdditionProvider : DataInstance<Tab_ShenYuPointAddition>
    {
        public Tab_ShenYuPointAdditionProvider()
        {
        }
    }
}
