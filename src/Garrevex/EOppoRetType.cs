/*
 * One result, Type_Success, at 0, which is the default value.
 */
namespace Garrevex
{
    public enum EOppoRetType
    {
        Type_Success = 0,
    }
}
