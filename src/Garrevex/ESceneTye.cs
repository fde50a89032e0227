/*
 * One scene type, DreamIslandScene, which is also the default value 0.
 */
namespace Garrevex
{
    public enum ESceneTye
    {
        DreamIslandScene = 0,
    }
}
