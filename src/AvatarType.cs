/// <summary>
/// Tab_PlayerSkinBase.EquipType of avatar skins.
/// </summary>
public enum AvatarType
{
    Dressing = 0,
}
