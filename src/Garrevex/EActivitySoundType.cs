/*
 * Activity sound triggers; only EAST_OnEnter, at 0, is defined here.
 */
namespace Garrevex
{
    public enum EActivitySoundType
    {
        EAST_OnEnter = 0,
    }
}
