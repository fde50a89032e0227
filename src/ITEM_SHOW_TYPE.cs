/// <summary>
/// Integer codes for an item's show type, numbered 1 to 3.
/// </summary>
public static class ITEM_SHOW_TYPE
{
    public const int ITST_GUILD_Horn = 1;
    public const int LINGQIADEHAOYOU = 2;
    public const int HANGLONGDACAN = 3;
}
