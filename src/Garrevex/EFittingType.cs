namespace Garrevex
{
    public enum EFittingType
    {
        Cloth = 0,
        Weapon = 1,
        Hair = 2,
        Wing = 3,
        Mount = 4,
        TeamShip = 5,
        Max = 6,
    }
}
