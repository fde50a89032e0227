/*
 * Provider type for Tab_ShenZhiJingItemLevelUp rows, adding nothing to DataInstance.
 */
namespace Garrevex
{
    public class Tab_ShenZhiJingItemLevelUpProvider : DataInstance<Tab_ShenZhiJingItemLevelUp>
    {
        public Tab_ShenZhiJingItemLevelUpProvider()
        {
        }
    }
}
