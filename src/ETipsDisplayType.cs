/// <summary>Kind of a queued floating tip (CacheTipInfo.Type).</summary>
public enum ETipsDisplayType
{
    NormalTips = 0,
    ItemGotTips = 1,
    MoneyTips = 2,
}
