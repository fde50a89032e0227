/*
 * Seven search types, zero to six, declared out of numeric order.
 */
namespace Games.GlobeDefine
{
    public enum EActivitySearchType
    {
        OpenUI = 0,
        Npc = 1,
        GuildMission = 5,
        BangPai = 6,
        GuildApplica = 2,
        OpenPanel = 3,
        Wolf = 4,
    }
}
