namespace Garrevex
{
    /// <summary>
    /// A script mission's sub-type (MissionUnit.Param[11]) as MissionManager compares it with numbers: 103 reads
    /// Param[12] as its scene group point (GetGroupPointId), 102 and 104 count as the kill and loot missions do
    /// (OnMissionParamChange), 109 spawns its random group point and guard (GenGroupPoint), 106 and 107 hand their
    /// item in (OnMissionScriptCompeletedClick; DialogCore searches by class, then by id). Story is 100, the one
    /// whose hand-in text NpcDialogLogic reads from Param[13], which its click leaves free; Buy and CopyScene take
    /// the numbers left between them (110 is the last round's idle spot).
    /// </summary>
    public enum EScript_Logic_Type
    {
        Type_Story = 100,
        Type_KillMonster = 102,
        Type_LootItem = 104,
        Type_CollectItem = 103,
        Type_BuyItem = 105,
        Type_ChuanshuoClass = 106,
        Type_ChuanshuoId = 107,
        Type_Treasure = 109,
        Type_CopyScene = 108,
    }
}
