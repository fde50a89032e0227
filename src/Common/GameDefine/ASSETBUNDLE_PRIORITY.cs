/*
 * Defines a single priority level, AP_LOWEST, equal to zero.
 */
namespace Games.GlobeDefine
{
    public enum ASSETBUNDLE_PRIORITY
    {
        AP_LOWEST = 0,
    }
}
