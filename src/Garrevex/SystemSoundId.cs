/*
 * Five sound identifiers with explicit consecutive values from 0 to 4.
 */
namespace Garrevex
{
    public enum SystemSoundId
    {
        JieYuanFenJie = 0,
        JieYuanQianghuaFenJie = 1,
        JieYuanCloseUI = 2,
        JieYuanMaskBtn = 3,
        JieYuanItemBtn = 4,
    }
}
