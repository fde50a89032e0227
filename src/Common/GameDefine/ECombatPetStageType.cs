namespace Games.GlobeDefine
{
    /// <summary>
    /// Combat-pet copy scene chapters, 1 to 3: the enter panel reads reward rows 1, 2, 3 for its three drop
    /// labels and indexes the chapter lists with the type minus one (CombatPetCopySceneEnter, CombatPetData).
    /// </summary>
    public enum ECombatPetStageType
    {
        COMBATPETSTAGE_JUNIOR = 1,
        COMBATPETSTAGE_ADVANCED = 3,
        COMBATPETSTAGE_INTERMIDATE = 2,
    }
}
