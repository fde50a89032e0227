/// <summary>
/// One floating tip waiting in MessageTipManager's queue. Quality -1 marks a plain text tip; an
/// item id marks an item tip; an icon with a quality marks a currency tip.
/// </summary>
public class CacheTipInfo
{
    public int Type;
    public string Message;
    public string ItemIcon;
    public int Quality = -1;
    public int ItemId;
    public long Count;
}
