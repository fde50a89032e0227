/*
 * Friend update operations 0 to 3: two list updates, then two recent adds.
 */
namespace Garrevex
{
    public enum EFriendUpdateOptType
    {
        FriendUpdate_Opt_RecentList = 0,
        FriendUpdate_Opt_FriendList = 1,
        FriendUpdate_Opt_AddRecent = 2,
        FriendUpdate_Opt_PassiveAddRecent = 3,
    }
}
