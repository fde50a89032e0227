/*
 * Holds a single audio id, AUDIO_EFFECT_CAMERA_OPEN, with the value zero.
 */
namespace Games.GlobeDefine
{
    public enum AUDIO_DEFINE_GLOBE
    {
        AUDIO_EFFECT_CAMERA_OPEN = 0,
    }
}
