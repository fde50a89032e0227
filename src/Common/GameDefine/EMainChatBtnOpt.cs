/*
 * Eight button options zero to seven; prefixes mix Opt and Pot, and the last three are lowercase.
 */
namespace Games.GlobeDefine
{
    public enum EMainChatBtnOpt
    {
        Opt_MainChatBtn = 0,
        Pot_LimitActivity = 1,
        Pot_BossWelfare = 2,
        Opt_ActivyBtn = 3,
        Opt_LuckyBtn = 4,
        menpai = 5,
        jifen = 6,
        activity = 7,
    }
}
