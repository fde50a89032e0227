/*
 * Two function types, with OPEN_ACTIVITY_TAIGUYIBAO as the default value 0.
 */
namespace Garrevex
{
    public enum EFunctionType
    {
        OPEN_ACTIVITY_TAIGUYIBAO = 0,
        Way = 1,
    }
}
