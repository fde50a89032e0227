/*
 * Two panel states, zero and one, with their names as written (DescPanle, LevelPanel).
 */
namespace Games.GlobeDefine
{
    public enum ArtifactPanelStateEnum
    {
        DescPanle = 0,
        LevelPanel = 1,
    }
}
