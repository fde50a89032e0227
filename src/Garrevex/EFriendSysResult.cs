/*
 * Friend-system result codes, numbered 0 to 16 with no gaps.
 */
namespace Garrevex
{
    public enum EFriendSysResult
    {
        FriendSysResult_GoOffline = 0,
        FriendSysResult_GoOnline = 1,
        FriendSysResult_AddFriend = 2,
        FriendSysResult_OtherAddFriend = 3,
        FriendSysResult_SendItem = 4,
        FriendSysResult_ReceiveItem = 5,
        FriendSysResult_ReceiveGift = 6,
        FriendSysResult_OfflineExp = 7,
        /// <summary>
        /// FriedngSysResult_OnlineExp, at 8, keeps this exact spelling, so every reference must
        /// match it.
        /// </summary>
        FriedngSysResult_OnlineExp = 8,
        /// <summary>
        /// Values 9 to 13 are the auction results, AuctionManual through AuctionSoldOut.
        /// </summary>
        FriendSysResult_AuctionManual = 9,
        FriendSysResult_AuctionCommonItem = 10,
        FriendSysResult_AuctionReviewItem = 11,
        FriendSysResult_AuctionRareItem = 12,
        FriendSysResult_AuctionSoldOut = 13,
        FriendSysResult_ChangeName = 14,
        FriendSysResult_ChangeGuildTip = 15,
        FriendSysResult_JoinBangPai = 16,
    }
}
