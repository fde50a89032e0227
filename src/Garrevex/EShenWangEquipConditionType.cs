/*
 * Two condition types: integral is 0 and item is 1.
 */
namespace Garrevex
{
    public enum EShenWangEquipConditionType
    {
        emEquipConditionIntegral = 0,
        emEquipConditionItem = 1,
    }
}
