/*
 * Two equipment types: TaiGuWeapond is zero, StepUp is one.
 */
namespace Games.GlobeDefine
{
    public enum EEquipType
    {
        TaiGuWeapond = 0,
        StepUp = 1,
    }
}
