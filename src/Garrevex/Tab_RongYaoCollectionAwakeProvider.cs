/*
 * Declares a provider type that inherits everything from DataInstance<Tab_RongYaoCollectionAwake>.
 */
namespace Garrevex
{
    public class Tab_RongYaoCollectionAwakeProvider : DataInstance<Tab_RongYaoCollectionAwake>
    {
    }
}
