namespace Garrevex
{
    public enum EOccupationType
    {
        DuanLang = 0,
        SongHuai = 1,
        XueQiong = 2,
        JinYao = 3,
    }
}
