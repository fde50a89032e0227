/// <summary>
/// Ids of Tab_CommonItem rows that stand for non-item rewards.
/// </summary>
public enum SpecialItem
{
    Exp = 150000003,
}
