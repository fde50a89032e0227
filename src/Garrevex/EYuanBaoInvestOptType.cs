/*
 * An unassigned value of this enum reads as Buy, since Buy is zero.
 */
namespace Garrevex
{
    public enum EYuanBaoInvestOptType
    {
        Buy = 0,
    }
}
