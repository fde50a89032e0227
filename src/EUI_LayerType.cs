/// <summary>
/// Extra sorting layers past the eight UIPathData.UIType layers; each value indexes
/// UIPathData.LayerName.
/// </summary>
public enum EUI_LayerType
{
    Effect = 8,
}
