/*
 * Typed provider for Tab_SceneSafeZone rows; every member comes from DataInstance.
 */
namespace Garrevex
{
    public class Tab_SceneSafeZoneProvider : DataInstance<Tab_SceneSafeZone>
    {
    }
}
