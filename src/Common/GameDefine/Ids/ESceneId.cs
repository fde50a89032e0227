/*
 * Three members numbered 0 to 2; MarrySceneId, at 0, is the default value.
 */
namespace Games.GlobeDefine
{
    public enum ESceneId
    {
        MarrySceneId = 0,
        FindAwardMinSceneId = 1,
        FindAwardMaxSceneId = 2,
    }
}
