/*
 * One member, STARTING_BILLAGE, valued 0, which is also the enum's default.
 */
namespace Games.GlobeDefine
{
    public enum WORLDBOSS_ID
    {
        STARTING_BILLAGE = 0,
    }
}
