/*
 * Two shader levels: LODTYPE_VeryHigh at 0, which is the default, and LODTYPE_Low at 1.
 */
namespace Games.GlobeDefine
{
    public enum ShaderLODType
    {
        LODTYPE_VeryHigh = 0,
        LODTYPE_Low = 1,
    }
}
