/// <summary>
/// One named value, COMMON_ACTIVITY_PRAY_SYSTEM, equal to 0.
/// </summary>
public enum EBitValue2
{
    COMMON_ACTIVITY_PRAY_SYSTEM = 0,
}
