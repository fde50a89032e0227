namespace Games.GlobeDefine
{
    /// <summary>
    /// Place of an equipped ring as CItemContainer.GetEquipRingIdx gives it: 0 left, 1 right.
    /// </summary>
    public enum EquipRingIdx
    {
        RING_IDX1 = 1,
    }
}
