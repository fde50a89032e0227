/// <summary>
/// Seven operation kinds, numbered 0 to 6 in declaration order.
/// </summary>
public enum DreamLandOpt
{
    UnEquiped = 0,
    Equiped = 1,
    AddUnlockCount = 2,
    EquipActive = 3,
    EquipLevelUp = 4,
    FetterLevelUp = 5,
    MemberSkillUp = 6,
}
