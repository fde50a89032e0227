namespace Games.GlobeDefine
{
    /// <summary>
    /// Item types of a collect suit as CollectSuitUILogic.IsUnlock reads them (its ItemType): the shared
    /// slots 0 to 3 (mount, wing, head and chat ornaments), then hair 4, clothes 5, weapon 6.
    /// </summary>
    public enum ESuitDataType
    {
        Suit_Suit = 3,
        Suit_Hair = 4,
        Suit_Cloth = 5,
        Suit_Weapon = 6,
    }
}
