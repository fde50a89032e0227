/*
 * Two flags, 0 and 1; FunctionOpenFlag_Shengling is the default value.
 */
namespace Garrevex
{
    public enum FunctionOpenFlag
    {
        FunctionOpenFlag_Shengling = 0,
        FunctionOpenFlag_ShenglingCopy = 1,
    }
}
