/*
 * Five kinds 0 to 4, with each percent kind right after its flat kind.
 */
namespace Garrevex
{
    public enum ESkillDelGainsType
    {
        Hp = 0,
        Hp_Percent = 1,
        Ap = 2,
        Ap_Percent = 3,
        Bind_Gold = 4,
    }
}
