/*
 * Two operations: train is 0 and bag is 1.
 */
namespace Garrevex
{
    public enum EShenWangEquipOperationType
    {
        emEquipTrain = 0,
        emEquipBag = 1,
    }
}
