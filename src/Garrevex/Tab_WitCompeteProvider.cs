/*
 * Table container for Tab_WitCompete rows; all behavior comes from the generic DataInstance base.
 */
namespace Garrevex
{
    public class Tab_WitCompeteProvider : DataInstance<Tab_WitCompete>
    {
    }
}
