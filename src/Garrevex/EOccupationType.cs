/*
 * Occupations 10 to 40 in steps of 10, the same numbers EMenPai uses; 0 has no name.
 */
namespace Garrevex
{
    public enum EOccupationType
    {
        DuanLang = 10,
        SongHuai = 20,
        XueQiong = 30,
        JinYao = 40,
    }
}
