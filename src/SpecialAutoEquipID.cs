/// <summary>
/// Special ids for AutoEquip.AddOtherSpecialId (prompts that are not items).
/// </summary>
public enum SpecialAutoEquipID
{
    Spec_OfflineOnHook = 0,
}
