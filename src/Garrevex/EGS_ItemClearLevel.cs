/*
 * Clear levels rise from EICL_None at 0 to EICL_YuanShi at 16, one step per member, so comparing
 * values keeps the listed order.
 */
namespace Garrevex
{
    public enum EGS_ItemClearLevel
    {
        EICL_None = 0,
        EICL_Straw = 1,
        EICL_Caowu = 2,
        EICL_MuXiang = 3,
        EICL_ShiQi = 4,
        EICL_GongLing = 5,
        EICL_GongMing = 6,
        EICL_ZhanQi = 7,
        EICL_ZhanMing = 8,
        EICL_ShenSheng = 9,
        EICL_ShenHui = 10,
        EICL_JiaoLong = 11,
        EICL_WuLun = 12,
        EICL_ChuangShi = 13,
        EICL_KaiDao = 14,
        EICL_HunDun = 15,
        EICL_YuanShi = 16,
    }
}
