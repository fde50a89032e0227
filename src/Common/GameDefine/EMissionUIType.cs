/*
 * Six mission UI types numbered zero to five in declaration order.
 */
namespace Games.GlobeDefine
{
    public enum EMissionUIType
    {
        EMUIT_GuaJiTunShi = 0,
        EMUIT_GuaJiCiShu = 1,
        EMUIT_VIPExpires = 2,
        EMUIT_GuaJiYao = 3,
        EMUIT_FindReward = 4,
        EMUIT_ShouhuLose = 5,
    }
}
