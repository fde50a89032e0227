/*
 * Mission flag ids 0 to 26, each used once. EMF_Invalid is 25 and not the highest value, since
 * EMF_ForeverVip follows at 26; EMF_BeginFlag and EMF_EndFlag sit mid-list at 13 and 14.
 */
namespace Garrevex
{
    public enum EMissionFlagId
    {
        EMF_Level2PwdStage = 0,
        EMF_LevelRewardFLag = 1,
        EMF_FirstEnterJingmo = 2,
        EMF_FirstRevertJade = 3,
        EMF_MemoryChallenge_RoundResult1 = 4,
        EMF_MemoryChallenge_RoundResult2 = 5,
        EMF_MemoryChallenge_RoundResult3 = 6,
        EMF_FreeChangeName = 7,
        EMF_TreasureDoubleReward = 8,
        EMF_ExpCSExpLost = 9,
        EMF_OpenFirstPunch_2 = 10,
        EMF_VIPExpires = 11,
        EMF_EquipSuitShowNewIconStart = 12,
        EMF_BeginFlag = 13,
        EMF_EndFlag = 14,
        EMF_RiChangAccept = 15,
        EMF_GetGreetingCardReward_2 = 16,
        EMF_GetGreetingCardReward_3 = 17,
        /// <summary>
        /// Greeting card reward 1 takes 18, after rewards 2 and 3 at 16 and 17.
        /// </summary>
        EMF_GetGreetingCardReward_1 = 18,
        EMF_CompleteGreetingCardMissionFlag = 19,
        EMF_JuBaoPenCanBuy = 20,
        EMF_VipProbationFlag = 21,
        EMF_RandomShopFirstRefresh = 22,
        EMF_TianXingBaoGeBigRewardFlag = 23,
        EMF_CardActivityIsOpen = 24,
        EMF_Invalid = 25,
        EMF_ForeverVip = 26,
    }
}
