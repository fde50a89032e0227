namespace Games.GlobeDefine
{
    /// <summary>
    /// Equip slots by Tab_EquipAttr.Component: the left ring is 8 (the right one 9, which
    /// CItemContainer.GetEquipedItemByComponent also fills from a second 8), the guardian (hook) 10.
    /// </summary>
    public enum EquipComponent
    {
        RingLeft = 8,
        Hook = 10,
    }
}
