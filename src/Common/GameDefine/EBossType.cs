namespace Games.GlobeDefine
{
    public enum EBossType
    {
        EBT_Country = 0,
        EBT_Group = 1,
        EBT_WorldBoss = 2,
        EBT_SceneBoss = 3,
    }
}
