/*
 * Function ids with fixed, non-sequential numbers; only EM_RecharGel holds 0, so an unset id reads
 * as it, and listed order says nothing about value order.
 */
namespace Garrevex
{
    public enum EM_FunctionID
    {
        EM_RecharGel = 0,
        EM_FirstRecharge = 19,
        EM_NewFirstRecharge = 57,
        BossGaobaoButton = 62,
        EM_ZhanJiaCS = 51,
        EM_MondayLuckDraw = 50,
        EM_FuLi = 2,
        RMBTab = 7,
        EM_TempMainPanel = 8,
        MonopolyGame = 9,
        EM_OffLineReward = 11,
        EM_RenRenBBS = 10,
        EM_OppoBBS = 12,
        Button_CommunityActivity = 13,
        EM_GongFa = 14,
        EM_TuiJianPlayS = 15,
        EM_WelfarePet = 16,
        EM_ShenQiRenZhu = 17,
    }
}
