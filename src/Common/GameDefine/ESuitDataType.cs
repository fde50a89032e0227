namespace Games.GlobeDefine
{
    public enum ESuitDataType
    {
        Suit_Suit = 0,
        Suit_Hair = 1,
        Suit_Cloth = 2,
        Suit_Weapon = 3,
    }
}
