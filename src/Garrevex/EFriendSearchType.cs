/*
 * Friend searches: by name is 0, by guid 1, recommendations 2.
 */
namespace Garrevex
{
    public enum EFriendSearchType
    {
        Friend_Search_ByName = 0,
        Friend_Search_ByGuid = 1,
        Friend_Search_Recommend = 2,
    }
}
