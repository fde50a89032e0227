/*
 * One festival shop sort, EFSS_Lottery, with value zero.
 */
namespace Games.GlobeDefine
{
    public enum EFestivalShopSort
    {
        EFSS_Lottery = 0,
    }
}
