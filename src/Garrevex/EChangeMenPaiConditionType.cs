/*
 * Condition kinds for a change: level, scene, bag size and marriage.
 */
namespace Garrevex
{
    public enum EChangeMenPaiConditionType
    {
        Level = 0,
        Scene = 1,
        BagSize = 2,
        Marry = 3,
    }
}
