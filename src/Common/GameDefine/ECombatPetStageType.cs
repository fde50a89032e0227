namespace Games.GlobeDefine
{
    public enum ECombatPetStageType
    {
        COMBATPETSTAGE_JUNIOR = 0,
        COMBATPETSTAGE_ADVANCED = 1,
        COMBATPETSTAGE_INTERMIDATE = 2,
    }
}
