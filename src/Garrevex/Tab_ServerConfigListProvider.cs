/*
 * Typed provider for Tab_ServerConfigList rows; every member comes from DataInstance.
 */
namespace Garrevex
{
    public class Tab_ServerConfigListProvider : DataInstance<Tab_ServerConfigList>
    {
    }
}
