/// <summary>
/// Tab indexes handed to UIManager.AddCacheUIInfo for the page a window opens on.
/// </summary>
public static class CacheUIInfo
{
    public const int VipChargePanel = 0;
}
