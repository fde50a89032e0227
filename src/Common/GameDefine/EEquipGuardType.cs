/*
 * One guard type, EEquipGuard_XuLian, fixed at four.
 */
namespace Games.GlobeDefine
{
    public enum EEquipGuardType
    {
        EEquipGuard_XuLian = 4,
    }
}
