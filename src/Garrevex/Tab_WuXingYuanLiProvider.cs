/*
 * Concrete DataInstance subclass for Tab_WuXingYuanLi rows, adding no members of its own.
 */
namespace Garrevex
{
    public class Tab_WuXingYuanLiProvider : DataInstance<Tab_WuXingYuanLi>
    {
        public Tab_WuXingYuanLiProvider()
        {
        }
    }
}
