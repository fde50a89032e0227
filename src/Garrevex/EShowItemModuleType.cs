/*
 * One member, EBT_CardExpandDecom, which is also the default value 0.
 */
namespace Garrevex
{
    public enum EShowItemModuleType
    {
        EBT_CardExpandDecom = 0,
    }
}
