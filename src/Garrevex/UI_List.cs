/*
 * Two int constants: UI_Recharge is 1 and UI_ZhuTianBaoLunUI is 2.
 */
namespace Garrevex
{
    public static class UI_List
    {
        public const int UI_Recharge = 1;
        public const int UI_ZhuTianBaoLunUI = 2;
    }
}
