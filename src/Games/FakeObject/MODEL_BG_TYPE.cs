/*
 * Lists model background types; NONE, zero, is the default value.
 */
namespace Games.FakeObject
{
    public enum MODEL_BG_TYPE
    {
        NONE = 0,
        WORLD_BOSS = 1,
        RongYaoBg = 2,
        StarSoulBg = 3,
    }
}
