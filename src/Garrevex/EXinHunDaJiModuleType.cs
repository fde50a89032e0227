/*
 * Declares a one-member enum whose only value, Consulting, is zero.
 */
namespace Garrevex
{
    public enum EXinHunDaJiModuleType
    {
        Consulting = 0,
    }
}
