/*
 * Dictionary ids 0 to 5 with no gaps; EDID_Great, at 5, is the last.
 */
namespace Garrevex
{
    public enum EDictionaryID
    {
        EDID_Tips_NiuDanJi = 0,
        EDID_SYHNiuDanJiTime = 1,
        EDID_NiuDanJiRecord = 2,
        EDID_NiuDanJIAutoClick = 3,
        EDID_NiuDanJiIsAuto = 4,
        EDID_Great = 5,
    }
}
