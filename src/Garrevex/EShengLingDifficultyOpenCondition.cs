/*
 * Three conditions 0 to 2; Level is 0 here but 1 in EShengLingOpenCondition.
 */
namespace Garrevex
{
    public enum EShengLingDifficultyOpenCondition
    {
        Level = 0,
        AllEquipLvl = 1,
        CenterEquipLvl = 2,
    }
}
