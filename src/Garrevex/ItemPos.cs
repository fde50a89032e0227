/*
 * Item positions with explicit values 12 to 15; no value below 12 is named.
 */
namespace Garrevex
{
    public enum ItemPos
    {
        ShenLingJia = 12,
        Xing_Huan = 13,
        Hu_Fu = 14,
        Hu_Shou = 15,
    }
}
