/// <summary>
/// Indexes into the item quality colours (ColorManager.ItemQualityColor).
/// </summary>
public enum QualityType
{
    DiKeXing = 0,
}
