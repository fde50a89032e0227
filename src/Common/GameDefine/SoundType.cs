/*
 * Two sounds: Audio_Tab at 0, which is the default, and Audio_Enter at 1.
 */
namespace Games.GlobeDefine
{
    public enum SoundType
    {
        Audio_Tab = 0,
        Audio_Enter = 1,
    }
}
