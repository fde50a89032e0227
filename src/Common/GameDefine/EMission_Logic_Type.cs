namespace Games.GlobeDefine
{
    public enum EMission_Logic_Type
    {
        Logic_Story = 0,
        Logic_LevelUp = 1,
        Logic_CopySceneMonster = 2,
        Logic_Round = 3,
        Logic_KillMonster = 4,
        Logic_LootItem = 5,
        Logic_CollectItem = 6,
        Logic_UseItem = 7,
        Logic_Guide = 8,
        Logic_Script = 9,
        Logic_EnterArea = 10,
    }
}
