/*
 * Combat states; the default 0 is EState_Normal, not EState_None.
 */
namespace Garrevex
{
    public enum ECombatState
    {
        EState_Normal = 0,
        EState_None = 1,
        EState_CombatWithUser = 2,
    }
}
