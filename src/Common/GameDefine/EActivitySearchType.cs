namespace Games.GlobeDefine
{
    public enum EActivitySearchType
    {
        OpenUI = 0,
        Npc = 1,
        GuildMission = 2,
        BangPai = 3,
        GuildApplica = 4,
        OpenPanel = 5,
        Wolf = 6,
    }
}
