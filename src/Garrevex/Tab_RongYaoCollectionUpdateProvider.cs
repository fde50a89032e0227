/*
 * Declares a provider type that inherits everything from
 * DataInstance<Tab_RongYaoCollectionUpdate>.
 */
namespace Garrevex
{
    public class Tab_RongYaoCollectionUpdateProvider : DataInstance<Tab_RongYaoCollectionUpdate>
    {
    }
}
