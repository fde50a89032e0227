/*
 * Numbers function-open ids 0 to 13 without gaps, with ID_Invalid holding the highest value.
 */
namespace Garrevex
{
    public enum EFunctionOpenID
    {
        ID_ShenBing = 0,
        ID_StarSoul_GanWu = 1,
        ID_StarSoul_XingJue = 2,
        ID_StarSoul_TianGang = 3,
        ID_StarSoul_TianXiang = 4,
        ID_Pet_Btn = 5,
        ID_Avatar_Btn = 6,
        ID_Blood_Btn = 7,
        ID_DestinyBloodBtn = 8,
        ID_ZhuShen = 9,
        ID_StarSoul_Btn = 10,
        ID_FashionShow = 11,
        ID_NewStarSoul = 12,
        /// <summary>
        /// An unset field of this type reads 0, which is ID_ShenBing and not ID_Invalid.
        /// </summary>
        ID_Invalid = 13,
    }
}
