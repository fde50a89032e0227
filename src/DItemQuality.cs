/// <summary>
/// Item quality as Tab_CommonItem.Quality holds it (0 white, 1 green, 2 blue, 3 purple, 4 orange).
/// </summary>
public enum DItemQuality
{
    ORANGE = 4,
}
