/*
 * One shout target, ETS_TeamShip, fixed at five.
 */
namespace Games.GlobeDefine
{
    public enum ETeamShoutTargetType
    {
        ETS_TeamShip = 5,
    }
}
