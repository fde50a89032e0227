/*
 * Int constants rather than an enum; GameSetUI's 73 equals EUIType.GuaJiSettingUI, and the gift
 * and JieYuan ids run 3 to 7.
 */
namespace Garrevex
{
    public static class EUI
    {
        public const int FunctionSetUI = 860;
        public const int GameSetUI = 73;
        public const int GiftsNumTip = 3;
        public const int GiftsSelectPanel = 4;
        public const int GiftsResultTip = 5;
        public const int JieYuanJingHuaItemTips = 6;
        public const int JieYuanLevelUpSource = 7;
    }
}
