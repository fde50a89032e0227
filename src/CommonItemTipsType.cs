/// <summary>
/// Tab_CommonItemParamTypeList ids of item tip show types (Utils.GetBitNumOfItemShowTypeList).
/// </summary>
public enum CommonItemTipsType
{
    DestinyItemSpirit = 0,
}
