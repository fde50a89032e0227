/*
 * Names only class 4, Equip, so an unset value 0 has no name.
 */
namespace Garrevex
{
    public enum EItemClassID
    {
        Equip = 4,
    }
}
