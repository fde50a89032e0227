/*
 * Three print types numbered 0 to 2 in listed order.
 */
namespace Garrevex
{
    public enum EOppoPrintType
    {
        Type_GameActivate = 0,
        Type_PVUV = 1,
        Type_LaunchGameCenter = 2,
    }
}
