/*
 * Three loot sources zero to two: kill monster, shop, auction.
 */
namespace Games.GlobeDefine
{
    public enum EMission_LootItem_Type
    {
        LootItem_KillMonster = 0,
        LootItem_Shop = 1,
        LootItem_Auction = 2,
    }
}
