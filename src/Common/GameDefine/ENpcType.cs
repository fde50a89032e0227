/*
 * One NPC type, ENT_WORLDBOSS, with value zero.
 */
namespace Games.GlobeDefine
{
    public enum ENpcType
    {
        ENT_WORLDBOSS = 0,
    }
}
