/// <summary>
/// Integer codes for how an item tip is shown, run 1 to 7.
/// </summary>
public static class ItemShowType
{
    public const int ITEM_TIP_QUEST_AWARD = 1;
    public const int ART_PROP = 2;
    public const int ItemPackageShow = 3;
    public const int IST_NORMALSHOW = 4;
    public const int ITEM_TIP_BASE_WITHOUT_SPOT = 5;
    public const int BagDetailFromOther = 6;
    public const int TypeMailAttacheMent = 7;
    /// <summary>
    /// This code stands apart from the 1-7 run, so a new code must not reuse its value.
    /// </summary>
    public const int LookTips = 3401;
}
