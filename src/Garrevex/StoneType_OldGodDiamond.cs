/*
 * Names two stone kinds with fixed underlying values 0 and 1.
 */
namespace Garrevex
{
    public enum StoneType_OldGodDiamond
    {
        STONE_TYPE_ATT = 0,
        STONE_TYPE_DEF = 1,
    }
}
