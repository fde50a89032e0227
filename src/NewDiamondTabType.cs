/// <summary>
/// Tabs of the new diamond window that Event_OnDiamondTabSelect selects.
/// </summary>
public enum NewDiamondTabType
{
    BaGua = 0,
    VIP = 1,
}
