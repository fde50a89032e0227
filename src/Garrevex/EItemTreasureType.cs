/*
 * Three treasure types: ten times is 0, once is 1, lucky rune is 2.
 */
namespace Garrevex
{
    public enum EItemTreasureType
    {
        ItemTreasureType_TenTimes = 0,
        ItemTreasureType_Once = 1,
        ItemTreasureType_LuckyRune = 2,
    }
}
