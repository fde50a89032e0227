/*
 * Integer ids for tracked client events, kept as int constants so they pass directly wherever an
 * int event id is expected.
 */
namespace Garrevex
{
    public static class DotType
    {
        public const int YunYingHuoDong_DaZhiGou_BtnClick = 1;
        public const int YunYingHuoDong_DaZhiGou_BtnClick_SevenDaysPackage = 2;
        public const int YunYingHuoDong_DaZhiGou_BtnClick_Get = 3;
        public const int YunYingHuoDong_DaZhiGou_BtnClick_SevenDaysPackage_Get = 4;
        public const int YunYingHuoDong_DaZhiGou_BtnClick_KanTu = 5;
        public const int YunYingHuoDong_DaZhiGou_BtnClick_SevenDaysPackage_KanTu = 6;
        /// <summary>
        /// The values run 1 to 8 with no gaps, so a new event takes 9.
        /// </summary>
        public const int event_bigmap = 7;
        public const int event_click_map_equipment = 8;
    }
}
