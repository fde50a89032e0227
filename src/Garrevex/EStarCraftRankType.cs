/*
 * Rank types 1 to 3, so 0 has no name.
 */
namespace Garrevex
{
    public enum EStarCraftRankType
    {
        JingSu = 1,
        QuanTu = 2,
        JiFen = 3,
    }
}
