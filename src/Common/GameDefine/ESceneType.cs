/*
 * One scene type, ESCENE_TYPE_MISSION, with value zero.
 */
namespace Games.GlobeDefine
{
    public enum ESceneType
    {
        ESCENE_TYPE_MISSION = 0,
    }
}
