/*
 * Equip component types; GuanJun, at 0, is the only member.
 */
namespace Garrevex
{
    public enum EEquipComponetType
    {
        GuanJun = 0,
    }
}
