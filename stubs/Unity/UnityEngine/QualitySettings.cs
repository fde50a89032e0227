// Stand-in for Unity's engine (UnityEngine): quality settings (kept; they change nothing here).
namespace UnityEngine
{
    public enum BlendWeights
    {
        OneBone = 1,
        TwoBones = 2,
        FourBones = 4,
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
        public static int antiAliasing { get; set; }
        public static int masterTextureLimit { get; set; }
        public static BlendWeights blendWeights { get; set; } = BlendWeights.FourBones;
    }
}
