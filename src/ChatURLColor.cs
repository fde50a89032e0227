/// <summary>
/// Index into ColorManager.ChatURLColor (built from GlobeVar.ChatURLColor) for chat link colours.
/// </summary>
public enum ChatURLColor
{
    WHITE = 0,
    BLUE = 1,
}
