namespace Games.GlobeDefine
{
    public enum ECombatType
    {
        COMBAT_COPYSCENE = 0,
    }
}
