/*
 * One permission value fixed at 21, so a default zero matches no member.
 */
namespace Garrevex
{
    public enum GUILD_UIFUNC_PERMISSION
    {
        GUILD_FUNC_PERMISSION_MOD_GUILD_NAME = 21,
    }
}
