namespace Garrevex
{
    public enum EStarCraftRankType
    {
        JingSu = 0,
        QuanTu = 1,
        JiFen = 2,
    }
}
