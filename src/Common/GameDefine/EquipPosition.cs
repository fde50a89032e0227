namespace Games.GlobeDefine
{
    /// <summary>
    /// Tab_EquipAttr.Component of a ring (both ring slots take component 8 items).
    /// </summary>
    public enum EquipPosition
    {
        EQUIP_POSITION_RING = 8,
    }
}
