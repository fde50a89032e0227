/*
 * Declares one result kind, OPRESULT_SUCC, whose value is zero.
 */
namespace Garrevex
{
    public enum OpResultType
    {
        OPRESULT_SUCC = 0,
    }
}
