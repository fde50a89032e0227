/*
 * Friend groups; Friend_Group_FriendAll, at 0, is the only member.
 */
namespace Garrevex
{
    public enum EFriendGroup
    {
        Friend_Group_FriendAll = 0,
    }
}
