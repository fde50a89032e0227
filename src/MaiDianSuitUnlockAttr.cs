/// <summary>
/// One attribute that a mai dian suit unlocks, with the value summed over the suit's parts.
/// </summary>
public class MaiDianSuitUnlockAttr
{
    public int AttrId;
    public int AttrValue;
}
