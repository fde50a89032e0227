/*
 * Provider type for Tab_ShenZhuangLevelUp rows, adding nothing to DataInstance.
 */
namespace Garrevex
{
    public class Tab_ShenZhuangLevelUpProvider : DataInstance<Tab_ShenZhuangLevelUp>
    {
        public Tab_ShenZhuangLevelUpProvider()
        {
        }
    }
}
