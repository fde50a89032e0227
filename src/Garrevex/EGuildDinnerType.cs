/*
 * Two banquet kinds: treat is 0 and auction is 1.
 */
namespace Garrevex
{
    public enum EGuildDinnerType
    {
        GUILD_BANQUET_TREAT = 0,
        GUILD_BANQUET_AUCTION = 1,
    }
}
