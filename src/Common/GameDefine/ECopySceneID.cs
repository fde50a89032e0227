/*
 * One copy-scene id, ExperienceCS, fixed at 702 rather than counted.
 */
namespace Games.GlobeDefine
{
    public enum ECopySceneID
    {
        ExperienceCS = 702,
    }
}
