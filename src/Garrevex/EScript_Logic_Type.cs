namespace Garrevex
{
    public enum EScript_Logic_Type
    {
        Type_Story = 0,
        Type_KillMonster = 1,
        Type_LootItem = 2,
        Type_CollectItem = 3,
        Type_BuyItem = 4,
        Type_ChuanshuoClass = 5,
        Type_ChuanshuoId = 6,
        Type_Treasure = 7,
        Type_CopyScene = 8,
    }
}
