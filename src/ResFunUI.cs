using Garrevex;

/// <summary>
/// Panels that resource shortfalls open: the store when ingots run short.
/// </summary>
public static class ResFunUI
{
    public const int StorePanel = UIInfo.ShopUI;
}
