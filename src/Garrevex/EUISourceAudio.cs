/*
 * Two sounds: blood is 0 and skill point switch is 1.
 */
namespace Garrevex
{
    public enum EUISourceAudio
    {
        Sound_UIBlood = 0,
        Sound_UISkillPointSwitch = 1,
    }
}
