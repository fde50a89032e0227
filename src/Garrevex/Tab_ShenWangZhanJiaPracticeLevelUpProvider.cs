/*
 * Provider type for Tab_ShenWangZhanJiaPracticeLevelUp rows, adding nothing to DataInstance.
 */
namespace Garrevex
{
    public class Tab_ShenWangZhanJiaPracticeLevelUpProvider : DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>
    {
        public Tab_ShenWangZhanJiaPracticeLevelUpProvider()
        {
        }
    }
}
