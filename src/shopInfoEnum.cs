/// <summary>
/// Seven constants, buybtn through EquipMarks, numbered 0 to 6 in order.
/// </summary>
public enum shopInfoEnum
{
    buybtn = 0,
    noBuy = 1,
    Icon01 = 2,
    IconCost = 3,
    NameLabel = 4,
    CostLabel = 5,
    EquipMarks = 6,
}
