/// <summary>
/// Item show type list ids (Tab_CommonItemParamTypeList) of the destiny windows.
/// </summary>
public enum OpenInterfaceEnum
{
    /// <summary>Destiny essence; the destiny windows show their items with list 11000.</summary>
    天命精华 = 11000,
}
