/*
 * Two adjacent parameter indexes, 106 and 107.
 */
namespace Garrevex
{
    public enum EMissionSpecialParamIndex1
    {
        MissionSpecial1_Pick_Item = 106,
        MissionSpecial1_Pick_Item_ID = 107,
    }
}
