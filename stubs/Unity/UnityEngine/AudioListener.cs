// Stand-in for Unity's engine (UnityEngine): the listener that hears the scene's sound (there is no audio output here).
namespace UnityEngine
{
    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }
}
