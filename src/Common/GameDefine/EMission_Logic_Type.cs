namespace Games.GlobeDefine
{
    /// <summary>
    /// Tab_MissionBase.LogicType as MissionManager compares it with numbers: 3 collect (Tab_MissionCollectItem),
    /// 4 enter area (Tab_MissionEnterArea), 7 level-up (IsLevelLimitMission), 14 script (Param[11] sub-type);
    /// 1 and 5 the counted kill/loot missions.
    /// </summary>
    public enum EMission_Logic_Type
    {
        Logic_Story = 0,
        Logic_LevelUp = 7,
        Logic_CopySceneMonster = 2,
        Logic_Round = 6,
        Logic_KillMonster = 1,
        Logic_LootItem = 5,
        Logic_CollectItem = 3,
        Logic_UseItem = 9,
        Logic_Guide = 8,
        Logic_Script = 14,
        Logic_EnterArea = 4,
    }
}
