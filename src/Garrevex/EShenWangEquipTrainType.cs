/*
 * Two train types: make is 0 and practice is 1.
 */
namespace Garrevex
{
    public enum EShenWangEquipTrainType
    {
        emEquipMake = 0,
        emEquipPractice = 1,
    }
}
