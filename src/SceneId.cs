/// <summary>
/// Scene ids (Tab_SceneClass.SceneID) of field boss scenes whose minimap opens the plain map panel.
/// </summary>
public enum SceneId
{
    RaidBoss = 0,
    EyeBoss1 = 1,
    EyeBoss2 = 2,
}
