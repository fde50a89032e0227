/// <summary>
/// Ten preview kinds, each with an explicit value from 0 to 9.
/// </summary>
public enum TipsPreviewType
{
    Wing = 0,
    Pet = 1,
    StarSoul = 2,
    FitWeapon = 3,
    Weapon = 4,
    Title = 5,
    Fit = 6,
    Hair = 7,
    ShouHu = 8,
    ShenWangDianHero = 9,
}
