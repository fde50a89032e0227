/// <summary>
/// Row ids of Tab_ClientConfig read by the apple-smashing activity.
/// </summary>
public enum CSVCommonCfg
{
    ZaDanPingGuoRemain = 0,
    ZaDanPingGuoFreeResetCost = 1,
    ZaDanPingGuoFreeResetCondition = 2,
    ZaDanPingGuoFreeResetCD = 3,
    ZaDanPingGuoFreeResetCount = 4,
}
