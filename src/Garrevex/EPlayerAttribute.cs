/*
 * One attribute, PLAYER_ATTR_RoleMinAttack, which is also the default value 0.
 */
namespace Garrevex
{
    public enum EPlayerAttribute
    {
        PLAYER_ATTR_RoleMinAttack = 0,
    }
}
