/// <summary>
/// Indexes into ColorManager.UITextColor.
/// </summary>
public enum UIColor
{
    // The first text colour, the plain one the panels use for descriptions and names.
    ColorWhite = 0,
}
