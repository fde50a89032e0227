/// <summary>
/// Item ids (Tab_CommonItem) that the client counts in the bag by name.
/// </summary>
public enum CommonItem
{
    SWInevitablyHit = 0,
}
