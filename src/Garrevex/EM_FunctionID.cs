namespace Garrevex
{
    public enum EM_FunctionID
    {
        EM_RecharGel = 0,
        EM_FirstRecharge = 1,
        EM_NewFirstRecharge = 2,
        BossGaobaoButton = 3,
        EM_ZhanJiaCS = 4,
        EM_MondayLuckDraw = 5,
        EM_FuLi = 6,
        RMBTab = 7,
        EM_TempMainPanel = 8,
        MonopolyGame = 9,
        EM_OffLineReward = 10,
        EM_RenRenBBS = 11,
        EM_OppoBBS = 12,
        Button_CommunityActivity = 13,
        EM_GongFa = 14,
        EM_TuiJianPlayS = 15,
        EM_WelfarePet = 16,
        EM_ShenQiRenZhu = 17,
    }
}
