/*
 * Attack is 0 and defence is 1, so an unset value reads as attack.
 */
namespace Garrevex
{
    public enum EJuLingCsType
    {
        Type_Attack = 0,
        Type_Defence = 1,
    }
}
