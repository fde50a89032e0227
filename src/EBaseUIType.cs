/// <summary>
/// Cached sub-page ids (UIManager.AddCacheUIInfo) of the base shop and recharge screens.
/// </summary>
public enum EBaseUIType
{
    EBUT_MoneyPurchase = 0,
}
