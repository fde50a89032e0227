/*
 * Seven scenes 0 to 6, with EC_PK as the default.
 */
namespace Garrevex
{
    public enum EScene
    {
        EC_PK = 0,
        ProphetHome = 1,
        DiBuZhaoYaoLin = 2,
        GuildBattle = 3,
        TaTongMingSheng = 4,
        JianYu = 5,
        LaBa = 6,
    }
}
