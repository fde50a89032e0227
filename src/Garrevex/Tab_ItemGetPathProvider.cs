/*
 * Specializes DataInstance for Tab_ItemGetPath rows and adds no members.
 */
namespace Garrevex
{
    public class Tab_ItemGetPathProvider : DataInstance<Tab_ItemGetPath>
    {
        public Tab_ItemGetPathProvider()
        {
        }
    }
}
