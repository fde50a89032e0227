/*
 * One member, THREE_CAMP_BOSS, at 0, which is also the enum's default value.
 */
namespace Games.GlobeDefine
{
    public enum WORLDBOSSCAMP_ATTR_ID
    {
        THREE_CAMP_BOSS = 0,
    }
}
