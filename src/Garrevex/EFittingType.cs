/*
 * Declared out of order; Max is 6, one past the highest slot, TeamShip.
 */
namespace Garrevex
{
    public enum EFittingType
    {
        Cloth = 0,
        Weapon = 1,
        Hair = 4,
        Wing = 2,
        Mount = 3,
        TeamShip = 5,
        Max = 6,
    }
}
