/*
 * Marry activity missions numbered 0 to 17 without gaps. The 9, 99 and 999 in the flower names are
 * not their values, which are 0, 1 and 2, and the _1 to _3 suffixes likewise differ from the
 * numbers.
 */
namespace Garrevex
{
    public enum EMarryActivityMissionType
    {
        Type_Sendflower_9 = 0,
        Type_Sendflower_99 = 1,
        Type_Sendflower_999 = 2,
        Type_ExpCopyScene = 3,
        Type_MoNengFeiXuCopyScene = 4,
        Type_WorldBoss = 5,
        Type_MarryCopyScene = 6,
        Type_BuyGiftBoxForPartner = 7,
        Type_FinishMarry_1 = 8,
        Type_FinishMarry_2 = 9,
        Type_FinishMarry_3 = 10,
        Type_CostYuanBao_1 = 11,
        Type_CostYuanBao_2 = 12,
        Type_CostYuanBao_3 = 13,
        Type_CostBindYuanBao_1 = 14,
        Type_CostBindYuanBao_2 = 15,
        Type_CostBindYuanBao_3 = 16,
        Type_TreasureSeeking = 17,
    }
}
