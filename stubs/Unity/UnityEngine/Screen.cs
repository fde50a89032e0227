// Stand-in for Unity's engine (UnityEngine): the screen; the stand-in's is a landscape window that nothing draws to.
namespace UnityEngine
{
    public enum ScreenOrientation
    {
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        LandscapeRight = 4,
        AutoRotation = 5,
    }

    public struct Resolution
    {
        public int width { get; set; }

        public int height { get; set; }

        public int refreshRate { get; set; }
    }

    /// <summary>Values for Screen.sleepTimeout.</summary>
    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        /// <summary>
        /// This resolution is fixed at 1280×720 and 60 Hz, while Unity reports the real display's
        /// resolution and refresh rate.
        /// </summary>
        private static readonly Resolution s_Display = new Resolution { width = 1280, height = 720, refreshRate = 60 };

        public static int width { get; private set; } = s_Display.width;

        public static int height { get; private set; } = s_Display.height;

        /// <summary>The display's own resolution, which SetResolution does not change.</summary>
        public static Resolution currentResolution
        {
            get { return s_Display; }
        }

        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;

        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;

        public static bool fullScreen { get; set; }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }
}
