/// <summary>
/// Constants of the reward show panels: effect group names, the effect life time in ms and the
/// sound ids they play (22013 item show, 22003 button click, 22021 light button).
/// </summary>
public static class CConstant
{
    public static class UIDepth
    {
        public const string BG_UI_baoxiang_03 = "BG_UI_baoxiang_03";
    }

    public static class DepthStep
    {
        public const int FxDepthLarge = 5000;
    }

    public static class SoundCommon
    {
        public const int ITEM_SHOW_READY4 = 22013;
        public const int BUTTON_CLICK = 22003;
        public const int BUTTON_HANDLE_IN = 22021;
    }
}
