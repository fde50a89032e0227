/*
 * Null is 0, the enum's default, so unset fields read as Null.
 */
namespace Garrevex
{
    public enum eCommonLogicTipType
    {
        Null = 0,
    }
}
