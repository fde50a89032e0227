/// <summary>
/// The cool-down of one RMB (real money) purchase: the shops add an entry when a purchase goes out,
/// and refuse another purchase of the same RMB id until the server time passes CDTime (ms).
/// </summary>
public class RMBGiftCD
{
    public int RMBId;
    public long CDTime;
}
