/*
 * Six quality levels numbered 0 to 5; Cheng, value zero, is the default.
 */
namespace Garrevex
{
    public enum EquipmentQualityLev
    {
        Cheng = 0,
        Hong = 1,
        Jin = 2,
        Pink = 3,
        CaiLow = 4,
        CaiHigh = 5,
    }
}
