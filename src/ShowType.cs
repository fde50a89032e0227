/// <summary>
/// Item show types (bits of an item's show type list).
/// </summary>
public enum ShowType
{
    WorldBoss = 0,
}
