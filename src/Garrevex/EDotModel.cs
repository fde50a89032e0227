/*
 * Int constant ExitPveCopy, 1, for use where an int model id is expected.
 */
namespace Garrevex
{
    public static class EDotModel
    {
        public const int ExitPveCopy = 1;
    }
}
