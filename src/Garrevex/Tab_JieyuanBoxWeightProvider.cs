/*
 * Specializes DataInstance for Tab_JieyuanBoxWeight rows and adds no members.
 */
namespace Garrevex
{
    public class Tab_JieyuanBoxWeightProvider : DataInstance<Tab_JieyuanBoxWeight>
    {
        public Tab_JieyuanBoxWeightProvider()
        {
        }
    }
}
