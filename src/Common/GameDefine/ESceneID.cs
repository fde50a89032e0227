/*
 * One scene id, DouJiangStairsScene, equal to zero.
 */
namespace Games.GlobeDefine
{
    public enum ESceneID
    {
        DouJiangStairsScene = 0,
    }
}
