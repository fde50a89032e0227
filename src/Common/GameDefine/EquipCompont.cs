namespace Games.GlobeDefine
{
    /// <summary>
    /// Equip slots by Tab_EquipAttr.Component that carry the player's looks: weapon 0, cloth 1.
    /// </summary>
    public enum EquipCompont
    {
        Equip_Pos_Weapon = 0,
        Equip_Pos_Cloth = 1,
    }
}
