public enum ETipsDisplayType
{
    ItemGotTips = 0,
}
