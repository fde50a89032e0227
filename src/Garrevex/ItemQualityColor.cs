namespace Garrevex
{
    /// <summary>
    /// Item quality values as the item tables store them (1 white, 2 green, 3 blue, 4 purple,
    /// 5 orange, 6 gold); the red-gold grades follow gold and count as red gold and above.
    /// </summary>
    public enum ItemQualityColor
    {
        Purple = 4,
        Orange = 5,
        Gold = 6,
        RedGold = 7,
        RedGoldStar = 8,
        RedGoldShareDamage = 9,
        RedGoldDeans = 10,
    }
}
