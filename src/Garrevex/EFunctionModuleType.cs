/*
 * Function module types; FMT_ExpAddActivity is 0, the only member.
 */
namespace Garrevex
{
    public enum EFunctionModuleType
    {
        FMT_ExpAddActivity = 0,
    }
}
