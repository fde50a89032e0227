/*
 * Three shop UI pages numbered 0 to 2 in listed order.
 */
namespace Garrevex
{
    public enum EHYShopUIType
    {
        GoodFriend = 0,
        Treasure = 1,
        MarryFuben = 2,
    }
}
